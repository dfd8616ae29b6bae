// Example of the Burn engine's part: starts the suite's bootstrapper application with a command.
// Usage: BurnEngineExample <stateFolder> <bundleVersion> install|uninstall|repair [quiet] [bootstrapper arguments...]
using System;
using System.IO;
using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SuiteBootstrapper;

namespace BurnEngineExample
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: BurnEngineExample <stateFolder> <bundleVersion> install|uninstall|repair [quiet] [arguments...]");
                return 2;
            }

            Directory.CreateDirectory(args[0]);
            var action = args[2] == "uninstall" ? LaunchAction.Uninstall : args[2] == "repair" ? LaunchAction.Repair : LaunchAction.Install;
            var quiet = args.Length > 3 && args[3] == "quiet";
            var application = new SuiteBootstrapperApplication();
            var engine = new ExampleEngine(application, args[0], args[1]);
            application.Engine = engine;
            application.Command = new Command(action, quiet ? Display.None : Display.Full, RelationType.None, args.Skip(quiet ? 4 : 3).ToArray());
            ((IBootstrapperApplication)application).Run();
            return engine.ExitCode ?? 0;
        }
    }
}
