/*
 * Converts an IApDevice into a terminal-control Module built from its image bytes, order code,
 * part number, description and AP address; a name that is null, empty or whitespace becomes null.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.UI.Controls.Terminal;

namespace Zallevia.Plugin.CPX_AP.UI
{
    public static class DeviceExtensions
    {
        public static Module ToModule(this IApDevice device)
        {
            string deviceName = null;
            if (!string.IsNullOrWhiteSpace(device.Name))
            { 
                deviceName = device.Name;
            }

            return new Module(device.DeviceImageBytes, device.OrderCode, device.PartNumber, device.Description, deviceName, device.ApAddress);
        }
    }
}
