using System;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// Serializable so that it is copied by value into the isolated domain or process.
    /// </summary>
    [Serializable]
    internal class PluginStartupInfo : IPluginStartupInfo
    {
        public string ManifestBaseDirectory { get; set; }

        public string PluginAssemblyPath { get; set; }

        public string HostBasePath { get; set; }

        public int HostProcessId { get; set; }

        public IsolationType IsolationType { get; set; }

        public string PluginInterfaceFullName { get; set; }

        public string InterfaceAssemblyQualifiedName { get; set; }
    }
}
