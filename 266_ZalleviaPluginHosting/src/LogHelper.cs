namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Reflection;
    using log4net;
    using log4net.Config;

    /// <summary>
    /// Lazily configures log4net from Hosting.log4net beside this assembly and hands out the
    /// "Hosting" logger.
    /// </summary>
    internal static class LogHelper
    {
        private static readonly ArrayList _recursionAssemblies = new ArrayList();

        private static ILog _log;
        private static bool _recursionLock;

        internal static ILog Log
        {
            get
            {
                // The check is not locked, so two first callers may both configure; the logger
                // returned is the same either way.
                if (_log == null)
                {
                    EnsureConfiguredRepo();
                    _log = LogManager.GetLogger("Hosting");
                }

                return _log;
            }
        }

        /// <summary>
        /// The factory runs only when the level is enabled, so costly messages are never built
        /// otherwise.
        /// </summary>
        internal static void Info(Func<object> createLogObj)
        {
            if (Log.IsInfoEnabled)
            {
                Log.Info(createLogObj());
            }
        }

        internal static void Debug(Func<object> createLogObj)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(createLogObj());
            }
        }

        private static void EnsureConfiguredRepo()
        {
            // Only the first use configures; a repository another component set up is left as it
            // is.
            if (!LogManager.GetRepository().Configured)
            {
                // Set before configuring so that patterns using %property{ComponentName} resolve
                // to the folder name of the domain base directory.
                GlobalContext.Properties["ComponentName"] = Path.GetFileName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));

                var components = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                if (string.IsNullOrEmpty(components)) throw new FileNotFoundException("Could not determine the local path for the application.");
                var hostingLog = Path.Combine(components, "Hosting.log4net");
                // With no config file the repository stays unconfigured and the check repeats on
                // the next first access.
                if (File.Exists(hostingLog))
                {
                    XmlConfigurator.Configure(new FileInfo(hostingLog));
                }
            }
        }
    }
}
