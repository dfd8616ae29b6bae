namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Zallevia.Plugin.Hosting.Portable;
    using Zallevia.Plugin.Hosting.Portable.Logging;

    /// <summary>
    /// Factory for creating <see cref="PluginStore"/> instances.
    /// </summary>
    public static class PluginStoreFactory
    {
        /// <summary>
        /// Registered once per domain, before any store is created, so generated assemblies can be
        /// resolved.
        /// </summary>
        static PluginStoreFactory()
        {
            AppDomain.CurrentDomain.AssemblyResolve += GeneratedClassResolver;
        }

        public static PluginStore CreatePluginStore(ILogger logger)
        {
            return new PluginStore(new NativeWindowsServices(), logger);
        }

        public static PluginStore CreatePluginStore()
        {
            return new PluginStore(new NativeWindowsServices(), null);
        }

        /// <summary>
        /// Resolves generated assemblies only to ones already loaded in this domain; it never loads
        /// from disk.
        /// </summary>
        private static Assembly GeneratedClassResolver(object sender, ResolveEventArgs args)
        {
            // do not use the LogHelper.... here!
            // can recursively lock itself up!
            if (!(args.Name.Contains(PluginSegmentNames.GeneratedAssemblyPostfix)))
            {
                return null;
            }

            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == args.Name);
        }
    }
}
