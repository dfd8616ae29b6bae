/*
 * Describes one firmware file beyond the common file data: the device type it targets, its load
 * state, last error and release notes, plus a release date setter.
 */
using Zallevia.Scan.Communication;


namespace Zallevia.Scan.Firmware
{
    public interface IFirmwareInformation : IFileInformationBase
    {
        string LastError { get; }
        IDeviceType DeviceType { get; }
        FirmwareLoadState FirmwareFileLoadState { get; }

        string LongReleaseNotes { get; }
        string ShortReleaseNotes { get; }

        void SetReleaseDate(System.DateTime date);
    }
}
