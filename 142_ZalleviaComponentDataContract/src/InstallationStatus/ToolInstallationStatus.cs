/*
 * Id and version of one installed tool, both kept as strings.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.InstallationStatus
{
    [Serializable]
    [IgnoreType]
    public class ToolInstallationStatus
    {
        public string Id { get; set; }
        public string Version { get; set; }
    }
}
