namespace Zallevia.Plugin.Hosting.HostRuntime.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.Plugin.Hosting.Portable.Native;

    /// <summary>
    /// Scans assemblies in a separate AppDomain, so the scanned assemblies are unloaded again when
    /// the scanner is disposed. The domain is created on the first scan.
    /// </summary>
    internal class WindowsAssemblyTypeScanner : IAssemblyTypeScanner
    {
        private AppDomain _scanDomain;
        private AssemblyTypeScanner _scanner;

        public IEnumerable<Type> FilterImplementedInterfaces(IEnumerable<Type> interfaceTypes, IEnumerable<IFileSearchPattern> assemblySearchPatterns)
        {
            if (_scanner == null)
            {
                var hostingAssemblyPath = new Uri(typeof(AssemblyTypeScanner).Assembly.CodeBase).LocalPath;
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory };
                _scanDomain = AppDomain.CreateDomain("AssemblyTypeScanner", null, setup);
                _scanner = (AssemblyTypeScanner)_scanDomain.CreateInstanceFromAndUnwrap(hostingAssemblyPath, typeof(AssemblyTypeScanner).FullName);
            }

            var patterns = assemblySearchPatterns.Select(pattern => new RemotingFileSearchPattern(pattern)).ToArray();
            return _scanner.FilterImplementedTypes(interfaceTypes.ToArray(), patterns);
        }

        public void Dispose()
        {
            _scanner = null;
            if (_scanDomain != null)
            {
                AppDomain.Unload(_scanDomain);
                _scanDomain = null;
            }
        }
    }
}
