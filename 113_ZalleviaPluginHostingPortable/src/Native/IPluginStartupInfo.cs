/*
 * Holds the settable values that activators and loaders take to start a plugin: the manifest,
 * assembly and host paths, the host process id, the isolation type and the interface names.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    internal interface IPluginStartupInfo
    {
        string ManifestBaseDirectory { get; set; }
        string PluginAssemblyPath { get; set; }
        string HostBasePath { get; set; }
        int HostProcessId { get; set; }
        IsolationType IsolationType { get; set; }
        string PluginInterfaceFullName { get; set; }
        string InterfaceAssemblyQualifiedName { get; set; }
    }
}
