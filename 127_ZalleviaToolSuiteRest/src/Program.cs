/*
 * Chooses the address for a self-hosted OWIN Web API from command-line switches and app settings,
 * lets only one instance serve at a time, and runs the server until a key is pressed or a close
 * event is signaled. Main first scans the filtered switches to set the base address, the port, the
 * product code and the disable flag. It then waits on a named system-wide mutex. When the process
 * has no console window, it starts a sibling executable with the same arguments and returns.
 * Otherwise the instance that holds the mutex starts the server, prints the address and starts the
 * mobile hotspot, while any other instance keeps waiting.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Zallevia.Common.Commandline;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Utils;
using Zallevia.ToolSuite.Rest.Utils;
using Microsoft.Owin.Hosting;

namespace Zallevia.ToolSuite.Rest
{
    public class Program
    {
        private static readonly Log _logger = new Log("REST-API");
        /// <summary>
        /// Win32 show-window command that activates the window and shows it at its current size and
        /// position.
        /// </summary>
        private const int SW_SHOW = 5;

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetConsoleWindow();

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool AllocConsole();

        [DllImport("kernel32.dll")]
        private static extern uint GetLastError();

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool AttachConsole(int dwProcessId);


        /// <summary>
        /// Chosen from app settings by the address switches and then given the requested port. It
        /// is passed to WebApp.Start, and the later "+" replacements happen after the server has
        /// started, so they change only the printed address and what other code reads from this
        /// public field.
        /// </summary>
        public static string BaseAddress;

        /// <summary>
        /// Named system-wide, so every process that uses this name shares one mutex, and only the
        /// holder runs the server.
        /// </summary>
        private static Mutex _mutex = new Mutex(false, "{1E0836EB-CE63-4492-8B46-1040178D0968}");
        /// <summary>
        /// Set outside Main. The wait loop polls it, stops the server when it is signaled and turns
        /// the hotspot off first.
        /// </summary>
        internal static ManualResetEvent OnCloseEvent = new ManualResetEvent(false);
        private static readonly string local = "localhost";
        private static string _serverIp = "";

        [STAThread]
        private static void Main(string[] args)
        {
            // The first predicate picks which switches this loop handles. The second one marks the
            // port switches. The port branch below expects the port number to arrive as the next
            // filtered item.
            var filteredArgs = CommandLineUtils.Filter(ref args, a => a.Equals("/http") || a.ToLower().Equals("-https")
                                                                     || a.ToLower().Equals("-http")
                                                                     || a.ToLower().Equals("/https")
                                                                     || a.ToLower().Equals("-localhost")
                                                                     || a.ToLower().Equals("/localhost")
                                                                     || a.ToLower().Equals("/Remote")
                                                                     || a.ToLower().Equals("-Remote")
                                                                     || a.ToLower().Equals("-remote")
                                                                     || a.ToLower().Equals("/remote")
                                                                     || a.ToLower().Equals("-port")
                                                                     || a.ToLower().Equals("/port")
                                                                     || a.ToLower().Contains("/codesys")
                                                                     || a.ToLower().Contains("-codesys")
                                                                     || a.ToLower().Contains("-disable-codesys")
                                                                     || a.ToLower().Contains("/disable-codesys"),
                a => a.ToLower().Equals("-port") || a.ToLower().Equals("/port"));
            // The port has three states: -1 means none requested, 0 means a port switch was just
            // seen and the number should come next, and a value above 0 means that port is written
            // into the address.
            int port = -1;
            bool portCommandFound = false;
            Guid productCode;
            foreach (var command in filteredArgs)
            {
                // StartsWith lets "/codesys:guid" take this branch; for a bare "/codesys", which
                // has no colon, IndexOf gives -1 + 1 = 0 and nothing is removed.
                if (command.Remove(0, 1).ToLower().StartsWith("codesys"))
                {
                    // For example, "/codesys:<guid>" gives test1 = "codesys:<guid>", index = 8,
                    // and Remove(0, 8) leaves "<guid>".
                    var test1 = command.Remove(0, 1).ToLower();
                    var index = test1.IndexOf(":") + 1;

                    Guid.TryParse(test1.Remove(0, index).ToLower(), out productCode);
                    // The parse result is ignored, so the property is assigned whatever TryParse
                    // wrote, whether or not the parse succeeded.
                    BootstrapperBase.CodesysProductCode = productCode;
                }
                else if (command.Remove(0, 1).ToLower().Equals("port"))
                {
                    port = 0;
                }
                else if (port == 0)
                {
                    // This is reached only for the item right after a port switch. A value that is
                    // not a number resets the port to -1, so the address is left unchanged.
                    if (!int.TryParse(command, out port))
                    {
                        port = -1;
                    }
                }
                else if (command.Remove(0, 1).ToLower().Equals("http"))
                {
                    BaseAddress = ConfigurationManager.AppSettings["HostAddress"];
                    // Here the flag means that an address switch set BaseAddress, so the default
                    // on the next check is skipped.
                    portCommandFound = true;
                }
                else if (command.Remove(0, 1).ToLower().Equals("https"))
                {
                    BaseAddress = ConfigurationManager.AppSettings["HostAddressSecure"];
                    portCommandFound = true;
                }
                else
                {
                    // Both halves reduce to "equals localhost"; the comparison ignores case
                    // after the prefix character is removed.
                    if (command.Remove(0, 1).ToLower().Equals("localhost") && !command.Remove(0, 1).Equals("remote") ||
                        command.Remove(0, 1).ToLower().Equals("localhost") && !command.Remove(0, 1).Equals("Remote"))
                    {
                        BaseAddress = ConfigurationManager.AppSettings["LocalHostAddress"];
                        portCommandFound = true;
                    }

                    // This is tested separately from the localhost check, so it runs for every
                    // argument that reaches the else branch.
                    if (command.Remove(0, 1).ToLower().Contains("disable-codesys"))
                    {
                        //turn off codesys
                        CodesysManager.DisableCodesys = true;

                    }
                }
            }

            if (!portCommandFound)
            {
                // With no address switch, the server uses the local-host setting.
                BaseAddress = ConfigurationManager.AppSettings["LocalHostAddress"];
            }

            if (port > 0)
            {
                var urlSchemaIndex = BaseAddress.IndexOf(':');

                //has scheme
                if (urlSchemaIndex > -1 && BaseAddress.Length > urlSchemaIndex + 1)
                {
                    var portIndex = BaseAddress.Substring(urlSchemaIndex + 1).IndexOf(':');
                    //has port number
                    if (portIndex > -1)
                    {
                        portIndex += urlSchemaIndex + 1;

                        // A value of -2 means the port colon is the last character and -1 means
                        // there is no path after the port. Both give an empty query.
                        int queryIndex = BaseAddress.Length > portIndex + 1 ? BaseAddress.Substring(portIndex + 1).IndexOf('/') : -2;
                        string query = queryIndex < 0 ? string.Empty : BaseAddress.Substring(queryIndex + portIndex + 1);
                        BaseAddress = $"{BaseAddress.Substring(0, portIndex + 1)}{port}{query}";
                    }
                }
            }

            bool weAreTheFirst = false;
            // The loop ends only after this process has held the mutex and the server has stopped,
            // or after the relaunch branch returns.
            while (!weAreTheFirst)
            {
                try
                {
                    // Waits up to one second. A false result means another process holds the
                    // mutex, so this pass prints the waiting message and the loop tries again.
                    weAreTheFirst = _mutex.WaitOne(1000);
                }
                catch (AbandonedMutexException)
                {
                    _logger.Debug("Initial mutex abandoned");
                    // The handle is reopened by name. weAreTheFirst stays false, so the next pass
                    // waits again.
                    Mutex.TryOpenExisting("{1E0836EB-CE63-4492-8B46-1040178D0968}", out _mutex);
                }

                IntPtr hWnd = GetConsoleWindow();
                // With no console window, the process hands off to the sibling executable and
                // exits instead of hosting the server.
                if (hWnd == IntPtr.Zero)
                {
                    // GetDirectoryName turns the CodeBase URI into a path that starts with
                    // "file:\". Substring(6) removes that prefix to leave a file-system path.
                    string folderPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Substring(6), "SyraVo.exe");

                    FluentProcess process = FluentProcess.Create()
                       .WithFileName(folderPath)
                       .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory);

                    var arguments = Environment.GetCommandLineArgs().Skip(1).ToArray();
                    // The original arguments are joined with single spaces. The length check is
                    // needed because Aggregate throws on an empty sequence.
                    string arg = arguments.Length > 0 ? arguments.Aggregate((s, s1) => s + " " + s1) : "";

                    if (!string.IsNullOrWhiteSpace(arg)) 
                    {
                        process.WithArgument(arg);
                    }

                    process.Start(null, false);

                    // Released only if this pass acquired the mutex.
                    if (weAreTheFirst)
                    {
                        _mutex.ReleaseMutex();
                    }
                    return;
                }

                ShowWindow(hWnd, SW_SHOW);
                if (weAreTheFirst)
                {
                    // The server listens only while this using block runs, on the address
                    // BaseAddress has at this call.
                    using (WebApp.Start(BaseAddress, builder =>
                    {
                        new Startup(args).Configuration(builder);
                    }))
                    {
                        // Any remote switch turns on IP handling for the arguments left in args
                        // after filtering.
                        filteredArgs = CommandLineUtils.Filter(ref args, a =>
                                a.Equals("/Remote") || a.Equals("-Remote") || a.Equals("-remote") || a.Equals("/remote"),
                            a => false);

                        if (filteredArgs.Any())
                        {
                            foreach (var arg in args)
                            {
                                // Each remaining argument, with its first character removed, is
                                // tested as an IP. A valid one becomes _serverIp, and a message is
                                // printed for each argument.
                                if (NetworkUtils.DetermineValidIp(arg.Remove(0, 1)))
                                {
                                    _serverIp = arg.Remove(0, 1);
                                }

                                if (!string.IsNullOrWhiteSpace(_serverIp) && NetworkUtils.CheckIPAddress(_serverIp))
                                {
                                    Console.ForegroundColor = ConsoleColor.Yellow;
                                    Console.WriteLine("Your passed Ip Address was: {0}", _serverIp);
                                    Console.ForegroundColor = ConsoleColor.White;
                                }
                                else
                                {
                                    Console.ForegroundColor = ConsoleColor.Red;
                                    Console.WriteLine("The passed Ip address is not valid.");
                                    Console.ForegroundColor = ConsoleColor.White;
                                }
                            }

                            // Puts the server IP in place of the "+" host wildcard.
                            BaseAddress = BaseAddress.Replace("+", _serverIp);
                        }

                        filteredArgs = CommandLineUtils.Filter(ref args, a => a.Equals("/Local") || a.Equals("-Local"),
                            a => false);

                        if (filteredArgs.Any())
                        {
                            BaseAddress = BaseAddress.Replace("+", local);
                        }

                        // With or without the /Local switch, any "+" that is still present becomes
                        // localhost.
                        if (filteredArgs == null || filteredArgs.Length == 0)
                        {
                            BaseAddress = BaseAddress.Replace("+", local);
                        }

                        Console.WriteLine($"Server is up and running at {BaseAddress}. \nZallevia Tool Suite Version {BootstrapperBase.SettingsManager.AppVersion}");

                        MobileHotspotUtil.StartAndConfigureMobileHotspot(args);

                        Console.WriteLine("Press a key to stop the server...\r\n                                            (Please, note that the server cannot be stopped before the Codesys library gets initialized!)");
                        bool exit;
                        do
                        {
                            // Polls every 100 ms, so a key press or the close event is noticed
                            // within about a tenth of a second.
                            exit = OnCloseEvent.WaitOne(100);
                            if (exit)
                            {
                                MobileHotspotUtil.TurnHotSpotOff();
                            }
                        } while (!exit && !Console.KeyAvailable);
                        // Released before the WebApp is disposed, so a waiting instance can take
                        // over. weAreTheFirst is true, so the outer loop then ends.
                        _mutex.ReleaseMutex();
                    }
                }
                else
                {
                    // No mutex was obtained on this pass, so the loop waits again.
                    Console.WriteLine($"An instance of the RestAPI is already running. Waiting until it stops... ");
                }
            }
        }
    }
}
