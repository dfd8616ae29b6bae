// Stand-in for a CPX terminal (device): its CI console line (the serial CI terminal, here over TCP, loopback only).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CpxTerminalStandIn
{
    /// <summary>
    /// The CI console: a command ends with CR; the terminal echoes it, adds "=" and the reply when there is one, then the
    /// prompt "\r\n>" and XON (0x11), each character one byte (Latin-1). A leading "!49" (the CPX routing prefix) is
    /// echoed and not passed on. Ctrl+T alone (the CI mode) is answered at once.
    /// </summary>
    public class TcpConsoleServer : IDisposable
    {
        public const string Prompt = "\r\n>\x11";

        /// <summary>A character is a byte both ways (the file transfer's blocks carry bytes up to 0xFF).</summary>
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        readonly CpxTerminal terminal;
        readonly TcpListener listener;
        readonly Thread thread;
        volatile bool stopping;

        public TcpConsoleServer(CpxTerminal terminal, string address, int port)
        {
            IPAddress ip = IPAddress.Parse(address);
            if (!IPAddress.IsLoopback(ip)) throw new ArgumentException("The stand-in listens on a loopback address only: " + address);
            this.terminal = terminal;
            listener = new TcpListener(ip, port);
            listener.Start();
            thread = new Thread(Run) { IsBackground = true, Name = "CpxTerminalStandIn console" };
            thread.Start();
        }

        public IPEndPoint LocalEndPoint { get { return (IPEndPoint)listener.LocalEndpoint; } }

        void Run()
        {
            while (!stopping)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                using (client)
                {
                    var stream = client.GetStream();
                    var line = new StringBuilder();
                    var buffer = new byte[1024];
                    try
                    {
                        int n;
                        while (!stopping && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            for (int i = 0; i < n; i++)
                            {
                                char c = (char)buffer[i];
                                if (c == '\n') continue;
                                if (c == '\x14' && line.Length == 0) line.Append(c);   // Ctrl+T (CI mode) is a command of its own
                                else if (c != '\r') { line.Append(c); continue; }
                                string command = line.ToString();
                                line.Clear();
                                string routed = command.StartsWith(UdpTerminalServer.Prefix) ? command.Substring(UdpTerminalServer.Prefix.Length) : command;
                                string reply = terminal.Answer(routed);
                                if (reply == null) continue;
                                byte[] answer = Latin1.GetBytes(command + (reply.Length > 0 ? "=" + reply : string.Empty) + Prompt);
                                stream.Write(answer, 0, answer.Length);
                            }
                        }
                    }
                    catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException) { }
                }
            }
        }

        public void Dispose()
        {
            stopping = true;
            listener.Stop();
            thread.Join(2000);
        }
    }
}
