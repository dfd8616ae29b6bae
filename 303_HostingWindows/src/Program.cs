using System;
using Zallevia.Plugin.Hosting.ProcessIsolation;

namespace Hosting.Windows
{
    class Program
    {
        /// <summary>
        /// MultiDomainHost lets the plug-in domain share strong-named assemblies with the default
        /// domain instead of loading them again.
        /// </summary>
        [STAThread]
        [LoaderOptimization(LoaderOptimization.MultiDomainHost)]
        static void Main(string[] args)
        {
            // Exactly five arguments are required; otherwise nothing starts.
            if (args.Length != 5)
            {
                Console.Error.WriteLine("Usage: <PluginProcess name> <appBase> <hostProcessId> <currentCultureString> <currentUICultureString>");
                return;
            }
            try
            {
                var hostProcessIpcName = args[0];
                var appBase = args[1];

                Console.WriteLine("Plugin assembly: " + appBase);

                // A failed parse only writes an error; hostProcessId stays 0 and the plug-in still
                // starts with that value.
                if (!Int32.TryParse(args[2], out int hostProcessId))
                {
                    Console.Error.WriteLine("Passed wrong process id: " + args[2]);
                }

                var currentCultureString = args[3];
                Console.WriteLine("Current culture: {0}", currentCultureString);

                var currentUICulturestring = args[4];
                Console.WriteLine("Current UI culture: {0}", currentUICulturestring);


                var bootstrapper = CreateInstanceFrom<ProcessPluginBootstrapper>(CreateAppDomain(appBase));
                bootstrapper.Run(hostProcessIpcName, currentCultureString, currentUICulturestring, hostProcessId);
            }
            catch (Exception ex)
            {
                // Any failure is only logged, and the process then ends.
                Console.Error.WriteLine(ex);
            }
        }

        /// <summary>
        /// Creates an instance in the given appdomain.
        /// </summary>
        /// <typeparam name="T">The type of the instance to create.</typeparam>
        /// <param name="appDomain">The app domain to create the instance in.</param>
        /// <returns>The created instance.</returns>
        static T CreateInstanceFrom<T>(AppDomain appDomain)
        {
            // The type is created from this assembly's file path, so the new domain loads that
            // same file rather than searching its own application base for it.
            return (T)appDomain.CreateInstanceFromAndUnwrap(typeof(T).Assembly.Location, typeof(T).FullName);
        }

        /// <summary>
        /// Creates an appdomain with a given application base.
        /// </summary>
        /// <param name="appBase">The directory where the appdomain resides.</param>
        /// <returns>The created appdomain.</returns>
        static AppDomain CreateAppDomain(string appBase)
        {
            // The plug-in folder becomes the probing root, so the plug-in's dependencies resolve
            // from there.
            var setup = new AppDomainSetup { ApplicationBase = appBase };
            return AppDomain.CreateDomain("PluginDomain", null, setup);
        }
    }
}
