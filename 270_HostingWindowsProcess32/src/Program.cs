/*
 * Starts a plugin host: it checks its five arguments, creates an AppDomain rooted at appBase,
 * builds the bootstrapper inside it and runs it with the process name, cultures and host process
 * id; any exception goes to standard error.
 */
using System;

namespace Hosting.Windows.Process32
{
	internal class Program
	{
		[STAThread]
		[LoaderOptimization(LoaderOptimization.MultiDomainHost)]
		private static void Main(string[] args)
		{
			// A wrong argument count prints usage and exits without creating a domain.
			if (args.Length != 5)
			{
				Console.Error.WriteLine("Usage: <PluginProcess name> <appBase> <hostProcessId> <currentCultureString> <currentUICultureString>");
				return;
			}
			try
			{
				string pluginProcessName = args[0];
				string appBase = args[1];
				Console.WriteLine($"Plugin assembly: {appBase}");
				// A parse failure is only logged; TryParse leaves hostProcessId at 0 and the run
				// continues with it.
				if (!int.TryParse(args[2], out var hostProcessId))
				{
					Console.Error.WriteLine("Passed wrong process id: " + args[2]);
				}
				string currentCulture = args[3];
				Console.WriteLine("Current culture: {0}", currentCulture);
				string currentUICulture = args[4];
				Console.WriteLine("Current UI culture: {0}", currentUICulture);
				AppDomain appDomain = CreateAppDomain(appBase);
				Zallevia.Plugin.Hosting.ProcessIsolation.ProcessPluginBootstrapper processPluginBootstrapper = CreateInstanceFrom<Zallevia.Plugin.Hosting.ProcessIsolation.ProcessPluginBootstrapper>(appDomain);
				processPluginBootstrapper.Run(pluginProcessName, currentCulture, currentUICulture, hostProcessId);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
			}
		}

		private static T CreateInstanceFrom<T>(AppDomain appDomain)
		{
			// The assembly is loaded by its file path, so the type is found by location rather
			// than by probing under appBase.
			return (T)appDomain.CreateInstanceFromAndUnwrap(typeof(T).Assembly.Location, typeof(T).FullName);
		}

		private static AppDomain CreateAppDomain(string appBase)
		{
			AppDomainSetup setupInformation = new AppDomainSetup
			{
				ApplicationBase = appBase
			};
			return AppDomain.CreateDomain("PluginDomain", null, setupInformation);
		}
	}
}
