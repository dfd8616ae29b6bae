/*
 * Event data that hands handlers the selected device types as a read-only collection they cannot
 * modify.
 */
using System;
using System.Collections.ObjectModel;
namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    public class DeviceTypeSelectionEventArgs : EventArgs
    {
        public ReadOnlyCollection<IDeviceType> Devices {get; private set;}

        public DeviceTypeSelectionEventArgs(ReadOnlyCollection<IDeviceType> devices)
        {
            Devices = devices;
        }
    }
}
