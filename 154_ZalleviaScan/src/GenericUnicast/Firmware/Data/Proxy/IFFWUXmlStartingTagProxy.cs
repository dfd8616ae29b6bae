/*
 * Exposes version, hardware type id, release date, firmware version and per-language release
 * notes, a subset of IFirmwareRoot without the environment and detail methods.
 */
using System;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    public interface IFFWUXmlStartingTagProxy
    {
        string Version { get; }
        uint HardwareTypeId { get; }
        DateTime ReleaseDate { get; }
        string FirmwareVersion { get; }

        string GetReleaseNote(string language);
    }
}
