// Stand-in for the TORNETOR host program (not in the checkout): it does the host's part for a plug-in and no more.
// It loads the plug-in class named on the command line, initialises and opens it, loads a device project (the
// plug-in's saved variables) when one is given, shows the plug-in's main control in a window, and on request goes
// online and runs the plug-in's online part. Every step is written to the console, so a test can follow it.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace TornetorHostExample
{
    public static class Program
    {
        private const string Usage =
            "TornetorHostExample <plug-in assembly> <plug-in class> [--device-path <folder>] [--project <file>] [--device <host>:<port>] [--online] [--exit]\n" +
            "  --device-path  the folder of the device's files in the host's project (created if missing; its name is the device's)\n" +
            "  --project  loads the device project (the plug-in's variables) from the file, if it exists\n" +
            "  --device   the drive's address (written into the plug-in's interface settings)\n" +
            "  --online   goes online after the window has opened and runs the plug-in's online part\n" +
            "  --exit     closes the window and the plug-in when all steps are done (otherwise the user closes it)";

        [STAThread]
        public static int Main(string[] args)
        {
            HostOptions options = HostOptions.Parse(args);
            if (options == null)
            {
                Console.WriteLine(Usage);
                return 2;
            }

            PlugIn plugin;
            try
            {
                plugin = CreatePlugIn(options.AssemblyPath, options.ClassName);
            }
            catch (Exception e)
            {
                Console.WriteLine("Plug-in not loaded: " + e.Message);
                return 1;
            }

            Application.EnableVisualStyles();
            var host = new Host(plugin, options);
            return host.Run();
        }

        /// <summary>Creates the plug-in from its assembly (a path) and its class name, as the host does.</summary>
        public static PlugIn CreatePlugIn(string assemblyPath, string className)
        {
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(assemblyPath));
            Type type = assembly.GetType(className, true);
            if (!typeof(PlugIn).IsAssignableFrom(type))
            {
                throw new ArgumentException(className + " is no TORNETOR plug-in.");
            }
            return (PlugIn)Activator.CreateInstance(type);
        }
    }

    /// <summary>The command line of the example host.</summary>
    public class HostOptions
    {
        public string AssemblyPath { get; private set; }
        public string ClassName { get; private set; }
        public string DevicePath { get; private set; }
        public string ProjectFile { get; private set; }
        public string DeviceHost { get; private set; }
        public int DevicePort { get; private set; }
        public bool Online { get; private set; }
        public bool Exit { get; private set; }

        public static HostOptions Parse(string[] args)
        {
            if (args.Length < 2) return null;
            var options = new HostOptions { AssemblyPath = args[0], ClassName = args[1] };
            for (int i = 2; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--device-path":
                        if (++i >= args.Length) return null;
                        options.DevicePath = args[i];
                        break;
                    case "--project":
                        if (++i >= args.Length) return null;
                        options.ProjectFile = args[i];
                        break;
                    case "--device":
                        if (++i >= args.Length) return null;
                        int colon = args[i].LastIndexOf(':');
                        int port;
                        if (colon <= 0 || !int.TryParse(args[i].Substring(colon + 1), out port)) return null;
                        options.DeviceHost = args[i].Substring(0, colon);
                        options.DevicePort = port;
                        break;
                    case "--online":
                        options.Online = true;
                        break;
                    case "--exit":
                        options.Exit = true;
                        break;
                    default:
                        return null;
                }
            }
            return options;
        }
    }
}
