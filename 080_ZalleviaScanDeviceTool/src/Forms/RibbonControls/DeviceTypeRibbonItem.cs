/*
 * Ribbon item bound to one device type, using the type's ToString as its title; a null device type
 * leaves both Title and DeviceType unset.
 */
using Zallevia.Common.Translation;

namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    public class DeviceTypeRibbonItem : ZalleviaRibbonItem
    {
        public IDeviceType DeviceType {get; set; }

        public DeviceTypeRibbonItem(IDeviceType deviceType)
        {
            if (deviceType != null)
            {
                Title = deviceType.ToString();
                DeviceType = deviceType;
            }
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
