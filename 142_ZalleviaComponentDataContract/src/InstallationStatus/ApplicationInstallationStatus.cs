/*
 * Version and revision of the application, both kept as free-form strings.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.InstallationStatus
{
    [Serializable]
    [IgnoreType]
    public class ApplicationInstallationStatus
    {
        public string Version { get; set; }
        public string Revision { get; set; }
    }
}
