namespace Zallevia.Plugin.Hosting
{
    using System.Collections.Generic;
    using AppDomainIsolation;
    using HostRuntime.Plugin;
    using Portable.Native;
    using ProcessIsolation;

    /// <summary>
    /// Windows implementations of the portable native services that PluginStore needs.
    /// </summary>
    internal class NativeWindowsServices : INativeServiceFactory
    {
        public NativeWindowsServices()
        {
            this.AssemblyLoader = new WindowsAssemblyLoader();
            this.FileSystemAccess = new WindowsFileSystemAccess();
            this.HostProcess = new WindowsProcess();
        }

        /// <summary>
        /// Unlike the other services this returns a new scanner on every read.
        /// </summary>
        public IAssemblyTypeScanner AssemblyTypeScanner => new WindowsAssemblyTypeScanner();

        public IAssemblyLoader AssemblyLoader { get; }

        public IFileSystemAccess FileSystemAccess { get; }

        public IProcess HostProcess { get; }

        public IEnumerable<IPluginActivator> GetPluginActivators()
        {
            // The order gives process isolation first and AppDomain isolation second to callers
            // that walk the list.
            // Yielded one by one, so a caller that stops at the first match never creates the
            // AppDomain activator (which needs WPF) when process isolation is asked for.
            yield return ProcessActivator.Instance;
            yield return AppDomainActivator.Instance;
        }

        public IPluginStartupInfo CreateStartupInfoInstance()
        {
            return new PluginStartupInfo();
        }

        public INotifyingErrorReporter CreateErrorReporterInstance()
        {
            return new ErrorReporter();
        }
    }
}
