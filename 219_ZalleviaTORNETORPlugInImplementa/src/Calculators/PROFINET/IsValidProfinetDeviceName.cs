using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.PROFINET
{
    /// <summary>
    /// Formula function that checks a PROFINET station name and returns false on any rule violation
    /// or any exception. An empty name counts as valid.
    /// </summary>
    internal class IsValidProfinetDeviceName : FunctionCalc
    {
        #region Fields
        // Field for Unicode to Punycode conversion 
        private static readonly IdnMapping idnMapper = new IdnMapping();

        // regular expressions
        /// <summary>
        /// This constant describes the regular expression for an invalid first label.
        /// </summary>
        private static readonly Regex invalidFirstLabelExpression = new Regex("^port-\\d\\d\\d$|^port-\\d\\d\\d-\\d\\d\\d\\d\\d$", RegexOptions.Compiled);

        /// <summary>
        /// This constant describes the regular expression for an invalid station name.
        /// </summary>
        private static readonly Regex invalidStationNameExpression = new Regex(@"^(\d{1,3}\.){3}\d{1,3}$", RegexOptions.Compiled);

        /// <summary>
        /// This constant describes the regular expression for a valid label.
        /// </summary>
        private static readonly Regex validLabelExpression = new Regex("^([a-z0-9-]{1,63})$", RegexOptions.Compiled);
        #endregion

        #region Methods
        protected override Variant Calculate()
        {
            string deviceName = Operands[0].Var.Value.StringValue;

            return Validate(deviceName);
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
                return "IsValidProfinetDeviceName";
            }
        }

        // Method to validate a device name
        private static bool Validate(string deviceName)
        {
            bool ret = true;
            try
            {
                // remove all trailing null characters
                deviceName = deviceName.TrimEnd(new char[] { '\0' });

                // an empty device name is allowed
                if (deviceName.Equals(string.Empty))
                {
                    return true;
                }

                // check max. length of 240 chars 
                // check beginning and ending on "."
                if (deviceName.Length > 240 || deviceName.StartsWith(".") || deviceName.EndsWith("."))
                {
                    return false;
                }

                // may not match the format of an IP Address
                Match m = invalidStationNameExpression.Match(deviceName);
                if (m.Success)
                {
                    return false;
                }

                // split the device name into its labels
                // allowed separators is only the '.'
                string[] labels = deviceName.Split(new char[] { '.' });

                // check the first label for invalid formats
                // the first label must be different from "port-xxx" and "port-xxx-xxxxx"
                // as these labels refer to interconnect ports
                m = invalidFirstLabelExpression.Match(labels[0]);
                if (m.Success)
                {
                    return false;
                }

                // check every label of the device name
                foreach (string s in labels)
                {
                    // max label length = 63
                    // min label length = 1
                    // check label beginning and ending on "-"
                    // labels must not begin with the reserved prefix "xn--"
                    if (s.Length > 63 || s.Length < 1 || s.StartsWith("-") || s.EndsWith("-") || s.StartsWith("xn--"))
                    {
                        return false;
                    }

                    // convert the Unicode label to a Punycode encoding
                    m = validLabelExpression.Match(idnMapper.GetAscii(s));
                    if (!m.Success)
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return ret;
        }
        #endregion
    }
}
