/*
 * Location, version and profile of a CODESYS installation, all kept as plain strings.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.InstallationStatus
{
    [Serializable]
    [IgnoreType]
    public class CodesysInstallationStatus
    {
        public string Location { get; set; }
        public string Version { get; set; }
        public string Profile { get; set; }
    }
}
