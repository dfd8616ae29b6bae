// The symbolic name of a USB device: the USB interface settings list the drives attached by their vendor and product ids
// and show the serial number of the one in use.
using System;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.USB
{
    /// <summary>
    /// The parts of a USB device's symbolic name (\\?\usb#vid_XXXX&amp;pid_YYYY#serial#{class guid}): vendor id, product id
    /// (hexadecimal in the name) and serial number.
    /// </summary>
    public class UsbSymbolicName
    {
        public int Vid { get; private set; }

        public int Pid { get; private set; }

        public string SerialNumber { get; private set; }

        public static UsbSymbolicName Parse(string symbolicName)
        {
            var name = new UsbSymbolicName { SerialNumber = string.Empty };
            if (string.IsNullOrEmpty(symbolicName)) return name;
            string[] parts = symbolicName.Split('#');
            if (parts.Length > 1)
            {
                foreach (string id in parts[1].Split('&'))
                {
                    string lower = id.ToLowerInvariant();
                    if (lower.StartsWith("vid_", StringComparison.Ordinal)) name.Vid = ParseHex(lower.Substring(4));
                    else if (lower.StartsWith("pid_", StringComparison.Ordinal)) name.Pid = ParseHex(lower.Substring(4));
                }
            }
            if (parts.Length > 2) name.SerialNumber = parts[2];
            return name;
        }

        private static int ParseHex(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
