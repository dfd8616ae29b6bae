// Stand-in for a CPX terminal (device): the CI service over UDP, loopback only.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CpxTerminalStandIn
{
    /// <summary>
    /// Receives "!49" + command datagrams and sends back "=" + reply, as the terminal's CI service
    /// (UDP port 991) does. Binds only to a loopback address.
    /// </summary>
    public class UdpTerminalServer : IDisposable
    {
        public const int CiPort = 991;
        public const string Prefix = "!49";

        readonly CpxTerminal terminal;
        readonly UdpClient udp;
        readonly Thread thread;
        volatile bool stopping;

        public UdpTerminalServer(CpxTerminal terminal, string address, int port)
        {
            IPAddress ip = IPAddress.Parse(address);
            if (!IPAddress.IsLoopback(ip)) throw new ArgumentException("The stand-in listens on a loopback address only: " + address);
            this.terminal = terminal;
            udp = new UdpClient(new IPEndPoint(ip, port));
            thread = new Thread(Run) { IsBackground = true, Name = "CpxTerminalStandIn" };
            thread.Start();
        }

        public IPEndPoint LocalEndPoint { get { return (IPEndPoint)udp.Client.LocalEndPoint; } }

        void Run()
        {
            while (!stopping)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = udp.Receive(ref remote); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                string text = Encoding.ASCII.GetString(data);
                if (!text.StartsWith(Prefix)) continue;
                string reply = terminal.Answer(text.Substring(Prefix.Length));
                if (reply == null) continue;
                byte[] answer = Encoding.ASCII.GetBytes("=" + reply);
                try { udp.Send(answer, answer.Length, remote); }
                catch (SocketException) { }
                catch (ObjectDisposedException) { return; }
            }
        }

        public void Dispose()
        {
            stopping = true;
            udp.Close();
            thread.Join(2000);
        }
    }
}
