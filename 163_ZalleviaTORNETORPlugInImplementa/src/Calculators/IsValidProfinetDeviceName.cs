namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using EditorSDK.Data;

    /// <summary>
    /// Checks if the given profinet device name is valid.
    /// </summary>
    public class IsValidProfinetDeviceName : FunctionCalc
    {
        /// <summary>
        /// This is the idn mapper for IDN conversions. It is static, thus it shall not be created every time.
        /// </summary>
        private static readonly IdnMapping IdnMapper = new IdnMapping();

        /// <summary>
        /// This is the regular expression for validating an entire ascii label.
        /// </summary>
        private static readonly Regex ValidLabelExpression = new Regex(@"^([a-z0-9-]{1,63})$", RegexOptions.Compiled);

        /// <summary>
        /// This is the regular expression for verifying that a station name does not contain an ip address.
        /// </summary>
        private static readonly Regex InvalidStationNameExpression = new Regex(@"^(\d{1,3}\.){3}\d{1,3}$", RegexOptions.Compiled);

        /// <summary>
        /// This is the regular expression for verifying that a DNS label does not start with port-xyz or port-xyz-1234 per 4.2.3.3.
        /// </summary>
        private static readonly Regex InvalidFirstLabelExpression = new Regex(@"^port-\d\d\d$|^port-\d\d\d-\d\d\d\d\d$", RegexOptions.Compiled);

        protected override Variant Calculate()
        {
            string deviceName = this.Operands[0].Var.Value.StringValue;
            // Any exception during validation yields false instead of propagating.
            return (bool)Validate(deviceName);
        }

        private static bool Validate(string deviceName)
        {
            try
            {
                // Trailing NUL padding is removed first, so a name made only of NULs counts as
                // empty and is accepted.
                deviceName = deviceName.TrimEnd('\0');

                //// The empty name is allowed, so it can be assigned to devices with no other name
                if (deviceName.Equals(string.Empty))
                {
                    return true;
                }

                ////4.2.3.2 Station names shall be restricted to valid DNS names per IETF RFC 1035[RFC1035].
                ////Stricter requirements (e.g. IETF RFC 1123[RFC1123]) are not part of this requirement
                ////specification at this time. The remainder of this paragraph is for informational purposes only.
                ////As specified by IETF RFC 819[RFC819], an unbounded set of labels may be used to form a domain name. 
                ////Each label shall be separated by a dot. Each label can contain up to 63 characters and the full 
                ////domain name (including dots) may not exceed 255 characters. This provides a theoretical upper limit
                ////of 240 characters for the actual name of a Device (beyond the 255 character limit of IETF RFC 1035[RFC1035].
                ////If IP addresses are to be used as part of a station name, they are only permitted in a
                ////trailing label in order to prevent any ambiguity with normal IP addresses of a device.
                if (!(deviceName.Length <= 240 && !deviceName.StartsWith(".")) || deviceName.EndsWith("."))
                {
                    return false;
                }

                //// Check to make sure deviceName does not contain an ip address; this is not allowed.
                Match match = InvalidStationNameExpression.Match(deviceName);
                if (match.Success)
                {
                    return false;
                }

                // Break into subdomains ("labels")
                string[] labels = deviceName.Split('.');

                //// 4.2.3.3 The zeroth label (starting from the left) shall not start with “port-xyz” or
                //// “port-xyz-1234” where x, y, z are digits from 0 to 9. This restriction is required in order to avoid
                //// ambiguity with names set via DCP.  Any use of this name format (“port-xyz” or “port-xyz-1234”) is
                //// out of scope of this requirement specification.
                match = InvalidFirstLabelExpression.Match(labels[0]);
                // Only the first label is checked for the port-xyz forms; other labels may use
                // them.
                if (match.Success)
                {
                    return false;
                }

                // Splitting after the dot checks means empty labels can only come from consecutive
                // dots, and the length check below rejects them.
                foreach (string label in labels)
                {
                    //// Check to make sure a valid character count exists for each label (nonzero and 63 chars or less).
                    //// And check to make sure the label does not begin or end with a hyphen and 
                    //// does not begin with xn--  (this is a prerequisite for puny code) 
                    if (!(label.Length <= 63 && label.Length >= 1 && !label.StartsWith("-") &&
                          !label.EndsWith("-")) || label.StartsWith("xn--"))
                    {
                        return false;
                    }

                    //// 4.2.3.2 IDNA compliant non-ASCII characters shall be represented using
                    //// the Punycode encoding version 0.9.5 or later as described in The Punycode Specification
                    //// (http://ietf.org/internet-drafts/draft-ietf-idn-punycode-spec-00.txt).
                    ////
                    //// 4.2.3.2 Furthermore, use of upper case characters is prohibited as it cannot be assumed that the
                    //// underlying network components will perform case-insensitive checks.
                    //// A normal string is converted per the IDNA algorithim from Unicode characters and then
                    //// converted again into ASCII equivalent characters.  If upper case characters are in 
                    //// the given name, they will become lower case characters afterwards.
                    match = ValidLabelExpression.Match(IdnMapper.GetAscii(label));
                    if (!match.Success)
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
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
            get { return "IsValidProfinetDeviceName"; }
        }
    }
}
