/*
 * Declares read-only metadata for a firmware release, with every value exposed as a string.
 */
namespace Zallevia.Scan.Firmware
{
    public interface IFirmwareInformationBase
    {
        string FirmwareFile { get; }
        string ReleaseDescription { get; }
        string ReleaseDate { get; }
        string Version { get; }
        string Size { get; }
        string MD5 { get; }
    }
}
