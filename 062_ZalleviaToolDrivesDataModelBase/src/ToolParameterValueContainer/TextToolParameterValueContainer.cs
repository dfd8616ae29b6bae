using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    /// <summary>
    /// Represents a text parameter consisting of a concrete value,
    /// a physical unit interpretable name
    /// </summary>
    public class TextToolParameterValueContainer : GenericToolParameterValueContainer<string>
    {
        private readonly Encoding _characterEncoding = Encoding.UTF8;

        /// <summary>
        /// Constructor
        /// </summary>
        public TextToolParameterValueContainer(IParameterInfo<string> parameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition) :
            base(parameter, selectedPhysicalUnitDefinition)
        {
        }


        /// <summary>
        /// Derived from the current Value, so it must be raised again whenever Value changes;
        /// AfterValueChanged does that.
        /// </summary>
        public uint MaxCharactersLength => (uint) GetMaxCharactersLength(Value);

        public override uint? MaxStringLengthWithTerminationSign => ParameterInfo?.MaxLengthWithTerminationSign;

        /// <summary>
        /// Returns the length excluding the termination sign, one less than
        /// MaxStringLengthWithTerminationSign.
        /// </summary>
        public override uint? MaxStringLength => ParameterInfo?.MaxLengthWithTerminationSign - 1u;

        /// <summary>
        /// Returns the max amount of supported characters for a given encoding and text
        /// </summary>
        public int GetMaxCharactersLength(string text)
        {

            //Byte-Länge des Textes
            int byteCountOfText = _characterEncoding.GetByteCount(text);

            // -1 Platzhalter für Terminierungszeichen, es könnte aber auch sein,
            // dass die Aufrundung schon ausreicht.
            // Berechnung mit der Maximalen Charcount-Länge ist sicher.

            int m = _characterEncoding.GetMaxCharCount(text.Length) - 1;



            // Text already at or above the byte limit: count how many leading characters fit.
            // Example with limit 5: "aaäb" costs 1, 2, 4, 5 bytes, so all 4 fit; one more "a"
            // reaches 6 and stops at 4.
            if ((int) MaxStringLength.Value <= byteCountOfText)
            {
                int n = 0;
                int byteLength = 0;
                foreach (char c in text)
                {
                    // Each char is encoded on its own, so half of a surrogate pair is counted as a
                    // replacement character rather than its real share.
                    byteLength += _characterEncoding.GetByteCount(c.ToString());
                    if (byteLength > MaxStringLength)
                    {
                        return n;
                    }

                    n++;
                }


                return n;
            }


            // Berechnung der Zusätzlich Länge
            int additionLength = _characterEncoding.GetMaxCharCount((int) MaxStringLength - byteCountOfText) - 1;


            // Below the limit, the result comes from UTF8 GetMaxCharCount (n + 1) and
            // overestimates, so it is only an upper bound and not an exact count.
            return
                _characterEncoding.GetMaxCharCount(m + additionLength) - 1;
        }


        protected override void AfterValueChanged()
        {
            base.AfterValueChanged();
            // Tells bindings that the allowed character count may differ for the new text.
            OnPropertyChanged("MaxCharactersLength");
        }

        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        protected override bool TryParse(string text, ref string returnValue)
        {
            bool returnBool = Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);

            // Text with more characters than fit into the device byte limit is rejected even if
            // Knowledge parsed it.
            if (GetMaxCharactersLength(text) < text.Length)
            {
                returnBool = false;
            }

            return returnBool;
        }

        protected override string ValueToString(string value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }
    }

}
