using System.Collections.Generic;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// One device description file a tool ships: its file name, the device variants and firmware versions it
    /// describes and the interpreter version it is written for (the tools' generated FileMetaInfos lists).
    /// </summary>
    public class FileMetaInfo
    {
        public FileMetaInfo(string fileName, IReadOnlyList<string> interpreterSupportedDeviceNames, IReadOnlyList<string> interpreterContainedFirmwareVersions, string interpreterVersion)
        {
            FileName = fileName;
            InterpreterSupportedDeviceNames = interpreterSupportedDeviceNames;
            InterpreterContainedFirmwareVersions = interpreterContainedFirmwareVersions;
            InterpreterVersion = interpreterVersion;
        }

        public string FileName { get; }

        public IReadOnlyList<string> InterpreterSupportedDeviceNames { get; }

        public IReadOnlyList<string> InterpreterContainedFirmwareVersions { get; }

        public string InterpreterVersion { get; }
    }
}
