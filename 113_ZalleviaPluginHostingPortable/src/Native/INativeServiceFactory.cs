/*
 * Gathers the platform services the host uses in one place. The assembly loader, type scanner,
 * file system access and host process are properties, and methods return the plugin activators and
 * create startup-info and error-reporter objects.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    using System.Collections.Generic;

    internal interface INativeServiceFactory
    {
        IAssemblyLoader AssemblyLoader { get; }
        IAssemblyTypeScanner AssemblyTypeScanner { get; }
        IFileSystemAccess FileSystemAccess { get; }
        IProcess HostProcess { get; }

        IEnumerable<IPluginActivator> GetPluginActivators();
        IPluginStartupInfo CreateStartupInfoInstance();
        INotifyingErrorReporter CreateErrorReporterInstance();
    }
}
