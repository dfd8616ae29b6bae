// Stand-in for a CMXR controller: its answer to the PLC network scan and IP configuration, in the plain text form
// the NetConfig stand-in (stubs/NetConfigStandIn) sends over UDP on loopback:
//   "SEARCH"                                  -> "PLC|name|ip|device|mac|package|serial|state", then "END"
//   "GETIP|mac"                               -> "OK|name|ip|subnet|gateway|multireply|dhcp" or "ERR"
//   "SETIP|mac|name|ip|subnet|gateway|multireply|dhcp" -> "OK" or "ERR"
//   "TIME|mac|seconds since 1970" ("" = all)  -> "OK" or "ERR"
//   "REBOOT|mac"                              -> "OK" or "ERR"
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CmxrControllerStandIn
{
    public sealed class ScanResponder : IDisposable
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private readonly UdpClient udp;
        private readonly ControllerState state;
        private readonly object sync;
        private volatile bool stopped;

        public ScanResponder(IPAddress address, int port, ControllerState state, object sync)
        {
            this.state = state;
            this.sync = sync;
            udp = new UdpClient(new IPEndPoint(address, port));
            Subnet = "255.0.0.0";
            Gateway = "0.0.0.0";
            new Thread(Loop) { IsBackground = true, Name = "NetConfig responder" }.Start();
        }

        public int Port { get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; } }

        /// <summary>The address the controller reports (its network settings, changed by SETIP).</summary>
        public string Ip { get; set; }
        public string Subnet { get; set; }
        public string Gateway { get; set; }
        public bool Multireply { get; set; }
        public bool Dhcp { get; set; }

        private void Loop()
        {
            while (!stopped)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] datagram;
                try
                {
                    datagram = udp.Receive(ref from);
                }
                catch (Exception)
                {
                    return;
                }
                string[] parts = Encoding.ASCII.GetString(datagram).Split('|');
                lock (sync)
                {
                    foreach (string answer in Answer(parts))
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(answer);
                        try
                        {
                            udp.Send(bytes, bytes.Length, from);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        private string[] Answer(string[] parts)
        {
            bool mine = parts.Length > 1 && (parts[1].Length == 0 || string.Equals(parts[1], state.Mac, StringComparison.OrdinalIgnoreCase));
            switch (parts[0])
            {
                case "SEARCH":
                    string state1 = state.SystemState.ToString().Replace("eSysSm_SystemState", string.Empty);
                    return new[]
                    {
                        string.Join("|", "PLC", state.Name, Ip, state.Device, state.Mac, state.Properties["SoftwareVersion"], state.SerialNumber.ToString(), state1),
                        "END"
                    };
                case "GETIP":
                    if (!mine || parts[1].Length == 0)
                        return new[] { "ERR" };
                    return new[] { string.Join("|", "OK", state.Name, Ip, Subnet, Gateway, Multireply ? "1" : "0", Dhcp ? "1" : "0") };
                case "SETIP":
                    IPAddress parsed;
                    if (!mine || parts.Length != 8 || parts[1].Length == 0 || !IPAddress.TryParse(parts[3], out parsed)
                        || !IPAddress.TryParse(parts[4], out parsed) || !IPAddress.TryParse(parts[5], out parsed))
                        return new[] { "ERR" };
                    state.Name = parts[2];
                    Ip = parts[3];
                    Subnet = parts[4];
                    Gateway = parts[5];
                    Multireply = parts[6] == "1";
                    Dhcp = parts[7] == "1";
                    return new[] { "OK" };
                case "TIME":
                    uint seconds;
                    if (!mine || parts.Length != 3 || !uint.TryParse(parts[2], out seconds))
                        return new[] { "ERR" };
                    state.SetClock(UnixEpoch.AddSeconds(seconds).ToLocalTime());
                    return new[] { "OK" };
                case "REBOOT":
                    if (!mine || parts[1].Length == 0)
                        return new[] { "ERR" };
                    state.SystemCommand(Evvario.Communication.Sdr.TSysSmSystemCmd.eSysSm_SystemCmdReStart);
                    return new[] { "OK" };
                default:
                    return new string[0];
            }
        }

        public void Dispose()
        {
            stopped = true;
            udp.Close();
        }
    }
}
