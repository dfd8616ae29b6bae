using System;
using System.IO;
using System.Linq;
using CpxTerminalStandIn;
using Xunit;
using Zallevia.CPX.CI;

namespace Cpx.Tests
{
    /// <summary>Tests that bind the terminal stand-in's CI port run one after the other.</summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class TerminalCollection
    {
        public const string Name = "CPX terminal stand-in on loopback";
    }

    /// <summary>A fresh stand-in terminal on the address from StandIn.settings and a UDP CI connection to it.</summary>
    public sealed class TerminalSession : IDisposable
    {
        public CpxTerminal Terminal { get; private set; }
        public UdpCIConnection Connection { get; private set; }
        readonly UdpTerminalServer server;

        public TerminalSession()
        {
            Terminal = CpxTerminal.CreateDefault();
            // the CI port is fixed (991): wait a while if another test run holds it
            for (int attempt = 0; server == null; attempt++)
            {
                try { server = new UdpTerminalServer(Terminal, Address, UdpTerminalServer.CiPort); }
                catch (System.Net.Sockets.SocketException) when (attempt < 100) { System.Threading.Thread.Sleep(100); }
            }
            Connection = new UdpCIConnection(Address);
        }

        public static string Address
        {
            get
            {
                string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TerminalSession).Assembly.CodeBase).LocalPath), "StandIn.settings");
                return File.ReadAllLines(file).Select(l => l.Split('=')).First(p => p[0].Trim() == "address")[1].Trim();
            }
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }
}
