/*
 * Entry point for a plugin host process: it takes exactly five command-line arguments, echoes some
 * of them, and passes the plugin process name, both culture strings and the host process id to
 * ProcessPluginBootstrapper.Run.
 */
using System;

using Zallevia.Plugin.Hosting.ProcessIsolation;

namespace Hosting.Windows
{
	class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Check command line length
			if (args.Length != 5)
			{
				Console.Error.WriteLine(@"Usage: <PluginProcess name> <appBase> <hostProcessId> <currentCultureString> <currentUICultureString>");
				return;
			}

			try
			{
				// Get command line parameters
				string plgProcName = args[0];
				string appBase = args[1];
				Console.WriteLine(@"Plugin assembly: " + appBase);
				int processId;
				// If args[2] is not an integer, processId stays 0 and Run is still called with
				// that value.
				if (!Int32.TryParse(args[2], out processId))
				{
					Console.Error.WriteLine(@"Passed wrong process id: " + args[2]);
				}

				// Get Culture strings
				string currentCultureString = args[3];
				Console.WriteLine(@"Current culture: {0}", currentCultureString);
				string currentUICultureString = args[4];
				Console.WriteLine(@"Current UI culture: {0}", currentUICultureString);

				// Create plugin bootstrapper and run the plugin
				ProcessPluginBootstrapper pluginBootstrapper = new ProcessPluginBootstrapper();
				pluginBootstrapper.Run(plgProcName, currentCultureString, currentUICultureString, processId);
			}
			catch (Exception ex)
			{
				// Exceptions from Run are caught here, so Main prints them and returns normally.
				Console.Error.WriteLine(ex);
			}
		}
	}
}
