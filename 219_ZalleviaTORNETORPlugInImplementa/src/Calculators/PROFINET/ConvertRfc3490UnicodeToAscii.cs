using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.PROFINET
{
    /// <summary>
    /// Formula function that encodes each Unicode label of a dotted name to Punycode ASCII and
    /// joins the results with dots.
    /// </summary>
    internal class ConvertRfc3490UnicodeToAscii : FunctionCalc
    {
        #region Fields
        private static readonly IdnMapping idnMapper = new IdnMapping();
        #endregion

        #region Methods
        protected override Variant Calculate()
        {
            string unicodeDeviceName = Operands[0].Var.Value.StringValue;

            // remove all trailing null characters
            unicodeDeviceName = unicodeDeviceName.TrimEnd(new char[] { '\0' });
            // The name is lowercased before encoding, so "Abc" and "abc" give the same ASCII name.
            // ToLowerInvariant does not depend on the current culture.
            unicodeDeviceName = unicodeDeviceName.ToLowerInvariant();

            StringBuilder ret = new StringBuilder();

            // split the device name into its labels. 
            // allowed separators is only the '.'
            string[] labels = unicodeDeviceName.Split(new char[] { '.' });

            // encode every label in the deviceName
            foreach (string s in labels)
            {
                // Empty labels from doubled or outer dots are skipped instead of being passed to
                // GetAscii.
                if (s.Length == 0) 
                {
                    continue;
                }

                try
                {
                    ret.AppendFormat("{0}.", idnMapper.GetAscii(s));                                      
                }
                catch (Exception)
                {
                    // couldn't convert label
                }
            }

            // remove the last '.'
            if (ret.Length > 0)
            {
                // Removes the separator that follows the last encoded label. Nothing is removed
                // when every label was skipped.
                ret.Remove(ret.Length - 1, 1);
            }

            return ret.ToString();
        }

        protected override int RequiredOperands
        {
            get 
            {
                return 1;
            }
        }

        protected override int MaxOperands
        {
            get 
            {
                return RequiredOperands;
            }
        }

        protected override string Operation
        {
            get 
            {
                return "ConvertRfc3490UnicodeToAscii";
            }
        }
        #endregion
    }
}
