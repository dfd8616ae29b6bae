/*
 * Presents a FirmwareUpdateInfo for display, passing device name, order code and address through,
 * and adding a "v" prefix to firmware strings that parse as versions.
 */
using System;

namespace Zallevia.FunctionTool.DeviceServices.ViewModels
{
    public class FirmwareUpdateInfoViewModel
    {
        private readonly FirmwareUpdateInfo _info;

        public FirmwareUpdateInfoViewModel(FirmwareUpdateInfo info)
        {
            _info = info;

            // "1.2" becomes "v1.2", but "1" fails Version.TryParse and is shown unchanged; null
            // stays null.
            if (Version.TryParse(info.OldFirmware, out _))
            {
                OldFirmware = "v" + info.OldFirmware;
            }
            else
            {
                OldFirmware = info.OldFirmware;
            }

            if (Version.TryParse(info.NewFirmware, out _))
            {
                NewFirmware = "v" + info.NewFirmware;
            }
            else
            {
                NewFirmware = info.NewFirmware;
            }
        }

        public string DeviceName => _info.Device.Name;

        public string DeviceType => _info.Device.OrderCode;

        public string Address => _info.Address;

        public string OldFirmware { get; }

        public string NewFirmware { get; }
    }
}
