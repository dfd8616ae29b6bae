/*
 * Loads firmware from a DataReader through Load with a headerOnly flag, and FileLoaded and
 * LastError report the result. The getters give release notes by two-letter language code, release
 * date, version and environment entries.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces
{
    internal interface IFirmwareLoader
    {
        string LastError { get; }
        DataReader Firmware { get; }
        bool FileLoaded { get; }
        string GetReleaseNotes(string twoLetterIsoLanguage);
        DateTime GetReleaseDate();
        string GetVersion();
        Dictionary<string, string> GetEnvironment();
        bool Load(DataReader fwData, bool headerOnly);
    }
}
