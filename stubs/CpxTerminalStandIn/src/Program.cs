// Stand-in for a CPX terminal (device): console start of the UDP CI service.
using System;
using System.Threading;

namespace CpxTerminalStandIn
{
    public static class Program
    {
        /// <summary>
        /// CpxTerminalStandIn.exe --address 127.0.0.1 [--port 991] [--error module:number]... [--console-port N] [--online-port N] [--cmax]
        /// [--cmax-parameters file] [--cmax-name name] [--cmax-password password]
        /// The address is required and must be a loopback address. --console-port also serves the CI console over TCP;
        /// --online-port serves the CODESYS controller's online services (CI pass-through, diagnosis log) over TCP;
        /// --cmax adds an axis controller module (CMAX) after the default modules; --cmax-parameters gives it the parameters of a
        /// PNU object list (the CMAX plug-in's) it lacks; --cmax-name gives it its device name (PNU 121, empty without),
        /// --cmax-password its user password (none without).
        /// </summary>
        public static int Main(string[] args)
        {
            string address = null;
            int port = UdpTerminalServer.CiPort;
            int consolePort = -1, onlinePort = -1;
            var terminal = Array.IndexOf(args, "--cmax") >= 0 ? CpxTerminal.CreateWithAxisController() : CpxTerminal.CreateDefault();
            args = Array.FindAll(args, a => a != "--cmax");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--console-port": consolePort = int.Parse(args[i + 1]); break;
                    case "--online-port": onlinePort = int.Parse(args[i + 1]); break;
                    case "--address": address = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--cmax-parameters": terminal.LoadCmaxParameters(args[i + 1]); break;
                    case "--cmax-name": terminal.Modules.Find(m => m.IsCmax).PnuTexts[CpxTerminal.PnuKey(1, 121, 1)] = args[i + 1]; break;
                    case "--cmax-password": terminal.Modules.Find(m => m.IsCmax).Password = args[i + 1]; break;
                    case "--error":
                        var p = args[i + 1].Split(':');
                        terminal.SetModuleError(int.Parse(p[0]), int.Parse(p[1]));
                        break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            if (address == null)
            {
                Console.Error.WriteLine("usage: CpxTerminalStandIn --address <loopback address> [--port 991] [--error module:number]");
                return 2;
            }
            UdpTerminalServer server;
            TcpConsoleServer console = null;
            OnlineServiceServer online = null;
            try
            {
                server = new UdpTerminalServer(terminal, address, port);
                if (consolePort >= 0) console = new TcpConsoleServer(terminal, address, consolePort);
                if (onlinePort >= 0) online = new OnlineServiceServer(terminal, address, onlinePort);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is System.Net.Sockets.SocketException)
            {
                Console.Error.WriteLine(e.Message);
                return 2;
            }
            using (server)
            using (console)
            using (online)
            {
                Console.WriteLine("CPX terminal stand-in: {0} modules, CI over UDP on {1}{2}. Ctrl+C stops.", terminal.Modules.Count, server.LocalEndPoint,
                    (console != null ? ", CI console over TCP on " + console.LocalEndPoint : "") + (online != null ? ", controller online services over TCP on " + online.LocalEndPoint : ""));
                var done = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
                done.WaitOne();
            }
            return 0;
        }
    }
}
