/*
 * Splits a semicolon-separated device identification of the form type;id;version into its three
 * parts. The id field is required. The type is optional and comes back null if it is not an
 * integer. The version keeps every field after the id, including any further separators.
 */
using System;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Codesys
{
    public static class CodesysHelper
    {
        public static readonly char CodesysDeviceIdentificationParameterSeparator = ';';

        public static bool TryParseCodesysDeviceIdentification(string deviceIdentification, out int? type, out string id, out string version)
        {
            type = default;
            id = default;
            version = default;

            if (string.IsNullOrEmpty(deviceIdentification))
                return false;

            var split = deviceIdentification.Split(CodesysDeviceIdentificationParameterSeparator);
            if (split.Length < 3)
                return false;

            if (string.IsNullOrWhiteSpace(split[1]))
                return false;
            id = split[1];

            // A non-numeric or empty type field leaves type null, but the parse still succeeds
            // because only the id is required.
            if (int.TryParse(split[0], out var outType))
                type = outType;

            if (split.Length == 3)
                version = split[2];
            else
            {
                // With more than three fields, the first two are dropped and the rest are
                // rejoined, so "4096;abc;1.2;3" yields version "1.2;3".
                var l = split.ToList();
                l.RemoveRange(0, 2);
                version = string.Join(CodesysDeviceIdentificationParameterSeparator.ToString(), l);
            }

            return true;
        }
    }
}
