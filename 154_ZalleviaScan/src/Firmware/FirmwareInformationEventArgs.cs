using System;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Carries a firmware file between the firmware download dialogs and their managers; the manager
    /// writes back the load state, an error and whether the file was already listed.
    /// </summary>
    public class FirmwareInformationEventArgs : EventArgs
    {
        public FirmwareInformationEventArgs(string firmwareFile)
        {
            FirmwareFile = firmwareFile;
            State = FirmwareLoadState.FirmwareFileNotLoaded;
        }

        public string FirmwareFile { get; private set; }

        public IFirmwareInformation FirmwareInformation { get; set; }

        public FirmwareLoadState State { get; set; }

        public bool Error { get; set; }

        public string ErrorMessage { get; set; }

        public bool Exists { get; set; }

        /// <summary>
        /// The device type the file was registered for (set by the internet update manager, read by its dialog).
        /// </summary>
        public IDeviceType DeviceType { get; private set; }

        public void SetDeviceType(IDeviceType deviceType)
        {
            DeviceType = deviceType;
        }
    }
}
