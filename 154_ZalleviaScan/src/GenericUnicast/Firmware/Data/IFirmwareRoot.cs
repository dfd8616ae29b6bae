/*
 * Describes a parsed firmware package by hardware type id, version, release date and firmware
 * version. It also gives release notes by language, a global whitelist environment as string
 * pairs, and a detail map.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    public interface IFirmwareRoot : IDisposable
    {
        uint HardwareTypeId { get; }
        string Version { get; }
        DateTime ReleaseDate { get; }
        string FirmwareVersion { get; }

        string GetReleaseNote(string language);
        Dictionary<string, string> GetGlobalWhitelistEnvironment();

        /// <summary>
        /// Returns the detail map for the given language and also hands back the release date and
        /// short and long release texts through out parameters.
        /// </summary>
        Dictionary<string, object> GetDetailInformation(out DateTime releaseDate,
                                                        out string shortReleaseInformation,
                                                        out string longReleaseInformation,
                                                        string language);
    }
}
