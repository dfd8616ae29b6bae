/*
 * Converts one string operand, an ASCII-encoded dotted name, into Unicode label by label with
 * IdnMapping.GetUnicode. Trailing null characters are trimmed, the name is split at dots and empty
 * labels are skipped. Each decoded label is appended with a trailing dot, and the final dot is
 * removed at the end. A label that GetUnicode rejects is dropped without notice, so the result can
 * hold fewer labels than the input.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.PROFINET
{
    internal class ConvertRfc3490AsciiToUnicode : FunctionCalc
    {
        #region Fields
        /// <summary>
        /// A single static IdnMapping is shared by every instance of this calculator and is used
        /// only for decoding.
        /// </summary>
        private static readonly IdnMapping idnMapper = new IdnMapping();
        #endregion

        #region Methods
        protected override Variant Calculate()
        {
            string asciiDeviceName = Operands[0].Var.Value.StringValue;

            // remove all trailing null characters
            asciiDeviceName = asciiDeviceName.TrimEnd(new char[] { '\0' });

            StringBuilder ret = new StringBuilder();

            // split the device name into its labels. 
            // allowed separators is only the '.'
            string[] labels = asciiDeviceName.Split(new char[] { '.' });

            // decode every label in the deviceName
            foreach (string s in labels)
            {
                // Empty labels come from leading, trailing or doubled dots. Skipping them turns
                // "a..b" into "a.b".
                if (s.Length == 0)
                {
                    continue;
                }

                try
                {
                    ret.AppendFormat("{0}.", idnMapper.GetUnicode(s));
                }
                catch (Exception)
                {
                    // couldn't convert label
                }
            }

            // remove the last '.'
            if (ret.Length > 0)
            {
                // This runs only when at least one label was appended. An input with no
                // convertible labels therefore returns an empty string.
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
                return "ConvertRfc3490AsciiToUnicode";
            }
        }
        #endregion
    }
}
