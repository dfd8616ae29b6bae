using CpxTerminalStandIn;
using Xunit;
using Zallevia.Firmware.CPX;

namespace Firmware.Tests
{
    /// <summary>
    /// 278's CI access to a CPX terminal over UDP port 991, against the CPX terminal stand-in.
    /// </summary>
    public class CpxCiConnectionTests
    {
        [Fact]
        public void Ci_connection_reads_module_count_master_index_and_module_info()
        {
            var terminal = CpxTerminal.CreateDefault();
            // this project's terminal has a loopback address of its own (StandIn.settings)
            string address = System.IO.File.ReadAllLines(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "StandIn.settings"))[0].Split('=')[1].Trim();
            UdpTerminalServer server = null;
            // The CI port is fixed (991); another test run may hold it for a moment.
            for (var attempt = 0; server == null; attempt++)
            {
                try { server = new UdpTerminalServer(terminal, address, UdpTerminalServer.CiPort); }
                catch (System.Net.Sockets.SocketException) when (attempt < 100) { System.Threading.Thread.Sleep(100); }
            }
            using (server)
            using (var connection = new UdpCIConnection(address))
            {
                Assert.True(connection.GetModuleCount(out var count), connection.LastError);
                Assert.Equal(terminal.Modules.Count, count);
                Assert.True(connection.GetMasterIndex(out var master), connection.LastError);
                Assert.True(master >= 0);

                Assert.True(connection.GetModuleInfo(1, out var module), connection.LastError);
                Assert.Equal(1, module.Index);
                Assert.Equal((uint)terminal.Modules[1].Code, module.Code);
                Assert.Equal(terminal.Modules[1].ShortText, module.ShortName);

                Assert.True(connection.Send("DM", out var answer));
                Assert.Equal(count.ToString(), answer);

                // This terminal answers DV in the CI format of the older terminals (no "SW:"/"HW:" fields).
                Assert.False(connection.GetFirmwareVersion(out var version));
                Assert.Null(version);
                Assert.False(string.IsNullOrEmpty(connection.LastError));
            }
        }
    }
}
