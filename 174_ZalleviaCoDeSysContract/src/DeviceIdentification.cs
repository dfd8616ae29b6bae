/*
 * Identifies a device by an integer type, an id string and an optional version, read from text
 * shaped "type;id" or "type;id;version". Parse wraps TryParse and throws FormatException where
 * TryParse returns false.
 */
using System;

namespace Zallevia.CoDeSys.Contract
{
    [Serializable]
    public struct DeviceIdentification
    {
        public static DeviceIdentification Parse(string input)
        {
            if (TryParse(input, out DeviceIdentification result) == false)
                throw new FormatException($"Unable to parse device identification from '{input}'");
            return result;
        }

        public static bool TryParse(string input, out DeviceIdentification deviceIdentification)
        {
            // A null input throws here, in TryParse as well, instead of returning false.
            var split = input.Split(';');
            // For example, "12;X;1.0" gives Type 12, Id "X" and Version "1.0", while "12;X" gives
            // a null Version. "12", "a;X" and four fields all fail.
            if (split.Length >= 2 && split.Length <= 3 && int.TryParse(split[0], out int type))
            {
                var id = split[1];
                // A blank or whitespace id fails, but "12;X;" passes with an empty Version.
                if (!string.IsNullOrWhiteSpace(id))
                {
                    var version = split.Length == 3 ? split[2] : null;

                    deviceIdentification = new DeviceIdentification(type, id, version);
                    return true;
                }
            }

            // On failure the out value is the zero struct: Type 0, Id and Version null.
            deviceIdentification = default(DeviceIdentification);
            return false;
        }

        public DeviceIdentification(int type, string id, string version)
        {
            Type = type;
            Id = id;
            Version = version;
        }

        public int Type { get; private set; }

        public string Id { get; }

        public string Version { get; }
    }
}
