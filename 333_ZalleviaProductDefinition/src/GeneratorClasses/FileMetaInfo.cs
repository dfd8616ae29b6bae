/*
 * Holds one file's name together with the device names, firmware versions and interpreter version
 * given for it, all in get-only properties. The constructor stores each argument unchanged, so the
 * lists are the caller's own instances and may be null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.GeneratorClasses
{
    public class FileMetaInfo
    {
        public string FileName { get; }

        public IReadOnlyList<string> InterpreterSupportedDeviceNames { get; }

        public IReadOnlyList<string> InterpreterContainedFirmwareVersions { get; }

        public string InterpreterVersion { get; }

        public FileMetaInfo(string fileName, IReadOnlyList<string> interpreterSupportedDeviceNames, IReadOnlyList<string> interpreterContainedFirmwareVersions, string interpreterVersion)
        {
            this.FileName = fileName;
            InterpreterSupportedDeviceNames = interpreterSupportedDeviceNames;
            InterpreterContainedFirmwareVersions = interpreterContainedFirmwareVersions;
            InterpreterVersion = interpreterVersion;
        }
    }
}
