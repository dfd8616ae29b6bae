/*
 * Common view of full and header-only packages: head metadata and localized notes.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    public interface IFirmwareHeader
    {
        Head Head { get;  }
        string ReleaseNotes(string twoLetterIsoLanguage);
    }
}
