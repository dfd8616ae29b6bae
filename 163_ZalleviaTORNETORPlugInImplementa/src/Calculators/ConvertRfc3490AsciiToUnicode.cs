namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    using System;
    using System.Globalization;
    using System.Text;
    using EditorSDK.Data;

    /// <summary>
    /// Converts a ASCII punycode representation of an RFC 3490 IDN to Unicode and returns the result.
    /// </summary>
    public class ConvertRfc3490AsciiToUnicode : FunctionCalc
    {
        /// <summary>
        /// This is the idn mapper for IDN conversions. It is static, thus it shall not be created every time.
        /// </summary>
        private static readonly IdnMapping IdnMapper = new IdnMapping();

        /// <summary>
        /// Each dot-separated label is converted on its own; trailing NUL characters are cut off
        /// before splitting.
        /// </summary>
        protected override Variant Calculate()
        {
            // Implementation according to "RFC 3490 - Internationalizing Domain Names in Applications (IDNA)"
            string idn = this.Operands[0].Var.Value.StringValue;
            // Trailing NUL padding would otherwise become part of the last label.
            idn = idn.TrimEnd('\0');
            // IDN: US-ASCII label separator sequence U+002E.
            StringBuilder convIdn = new StringBuilder();
            string[] idnLabels = idn.Split('.');
            foreach (string label in idnLabels)
            {
                //// EMPTY: There MUST be at least one character in the label part
                if (label.Length == 0)
                {
                    // Empty labels, as in "a..b" or a trailing dot, are dropped, so those dots do
                    // not appear in the output.
                    continue;
                }
                // A label that fails conversion is skipped without any error, so the result can
                // have fewer labels than the input.
                try
                {
                    //// ACE: prefixed by the ACE prefix, xn---
                    //// ACE: followed by the ASCII-compatible encoding of the label
                    convIdn.AppendFormat("{0}.", IdnMapper.GetUnicode(label));
                }
                catch (Exception)
                {
                }
           }
           // remove last label separator sequence, if necessary
           if (convIdn.Length > 0)
           {
               // Removes the dot appended after the last label; an empty builder means no label
               // converted.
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
            get { return "ConvertRfc3490AsciiToUnicode"; }
        }
    }
}
