namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    using System;
    using System.Globalization;
    using System.Text;
    using EditorSDK.Data;

    /// <summary>
    /// Converts the given Internationalized Domain Name (IDN) [RFC 3490] from Unicode to ASCII as described in RFC 3490.
    /// This way it can be used on the DNS network.
    /// </summary>
    public class ConvertRfc3490UnicodeToAscii : FunctionCalc
    {
        /// <summary>
        /// This is the idn mapper for IDN conversions. It is static, thus it shall not be created every time.
        /// </summary>
        private static readonly IdnMapping IdnMapper = new IdnMapping();

        /// <summary>
        /// Lower-cases the name, then converts each label to its ASCII form; labels that fail
        /// conversion are dropped.
        /// </summary>
        protected override Variant Calculate()
        {
            // Implementation according to "RFC 3490 - Internationalizing Domain Names in Applications (IDNA)"
            string idn = this.Operands[0].Var.Value.StringValue;
            // IDN: US-ASCII label separator sequence U+002E.
            idn = idn.TrimEnd('\0');
            // ToLowerInvariant uses the invariant culture, so the result does not depend on the user's
            // locale.
            idn = idn.ToLowerInvariant();
            StringBuilder convIdn = new StringBuilder();
            string[] idnLabels = idn.Split('.');
            foreach (string label in idnLabels)
            {
                //// EMPTY: There MUST be at least one character in the label part
                if (label.Length == 0)
                {
                    // Empty labels are skipped, so consecutive or trailing dots disappear from the
                    // output.
                    continue;
                }
                // An exception from GetAscii drops only that label and the remaining labels are
                // still converted.
                try
                {
                    //// ACE: prefixed by the ACE prefix, xn---
                    //// ACE: followed by the ASCII-compatible encoding of the label
                    convIdn.AppendFormat("{0}.", IdnMapper.GetAscii(label));
                }
                catch (Exception)
                {
                }
            }
            // remove last label separator sequence, if necessary
            if (convIdn.Length > 0)
            {
                // Removes the trailing separator after the last converted label.
                convIdn.Remove(convIdn.Length - 1, 1);
            }
            return convIdn.ToString();
        }

        /// <summary>
        /// Calc required number of operands
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Calc max number of operands (in case of a variable operand-count)
        /// </summary>
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        /// <summary>
        /// [calc syntax operator name (case insensitive)]
        /// </summary>
        protected override string Operation
        {
            get { return "ConvertRfc3490UnicodeToAscii"; }
        }
    }
}
