// Stand-in for Talteto controllers answering the Talteto multicast scan protocol as 140 (MulticastCommunicationWrapper) speaks it:
// UDP datagrams "TALTETO/1 <COMMAND> key=value;...". "SCAN" -> one "PLC cpu=..;device=..;package=..;serial=..;mac=..;ip=..;state=.."
// per device; sent to a device's own address: "GETIP" -> "IP name=..;ip=..;subnet=..;gateway=..;dhcp=0/1", "SETIP name=..;ip=..;
// subnet=..;gateway=..;dhcp=0/1" -> "OK" (or "ERROR ..." for a bad or non-loopback address), "REBOOT" -> "OK" (a new address set by
// SETIP takes effect then). Every device lives on a loopback address (127.x.x.x) of its own; the responder listens on 127.0.0.1
// and on each device address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScanDeviceStandIn
{
    public class TaltetoDevice
    {
        public string Cpu, Device, Package, Serial, Mac, Name, State;
        public IPAddress Ip, Subnet, Gateway, NewIp;
        public bool Dhcp;
        public int Reboots;

        /// <summary>
        /// Lines "cpu;device;package;serial;mac;ip;subnet;gateway;dhcp(0/1);name;state" ('#' comments); ip must be a loopback address.
        /// </summary>
        public static List<TaltetoDevice> Load(string file)
        {
            var list = new List<TaltetoDevice>();
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var f = line.Split(';');
                var device = new TaltetoDevice
                {
                    Cpu = f[0], Device = f[1], Package = f[2], Serial = f[3], Mac = f[4],
                    Ip = IPAddress.Parse(f[5]), Subnet = IPAddress.Parse(f[6]), Gateway = IPAddress.Parse(f[7]),
                    Dhcp = f[8] == "1", Name = f[9], State = f[10]
                };
                if (!IPAddress.IsLoopback(device.Ip))
                    throw new InvalidDataException("Talteto stand-in device " + device.Name + ": " + device.Ip + " is no loopback address");
                list.Add(device);
            }
            return list;
        }

        public override string ToString() => string.Format("{0} {1} {2} {3}", Cpu, Name, Mac, Ip);
    }

    public class TaltetoResponder : IDisposable
    {
        private const string Prefix = "TALTETO/1 ";
        private readonly List<TaltetoDevice> devices;
        private readonly List<UdpClient> sockets = new List<UdpClient>();
        private volatile bool stop;

        public TaltetoResponder(List<TaltetoDevice> devices, int port)
        {
            this.devices = devices;
            var first = Open(new IPEndPoint(IPAddress.Loopback, port));
            Port = ((IPEndPoint)first.Client.LocalEndPoint).Port;
            Listen(first);
            foreach (var device in devices)
                Bind(device.Ip);
        }

        private void Listen(UdpClient socket)
        {
            sockets.Add(socket);
            new Thread(() => Run(socket)) { IsBackground = true, Name = "TaltetoResponder" }.Start();
        }

        /// <summary>Listens on a device address (loopback only) unless already listening there.</summary>
        private void Bind(IPAddress ip)
        {
            if (sockets.Any(s => ((IPEndPoint)s.Client.LocalEndPoint).Address.Equals(ip))) return;
            Listen(Open(new IPEndPoint(ip, Port)));
        }

        /// <summary>
        /// Binds without SO_REUSEADDR (Mono sets it on every socket): with it, another process's socket bound to port 0 on the
        /// same address may be given this port and then takes the requests sent to it.
        /// </summary>
        private static UdpClient Open(IPEndPoint local)
        {
            var udp = new UdpClient(AddressFamily.InterNetwork);
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            udp.Client.Bind(local);
            return udp;
        }

        public int Port { get; private set; }

        public List<TaltetoDevice> Devices => devices;

        private static void Send(UdpClient udp, string text, IPEndPoint remote)
        {
            var bytes = Encoding.ASCII.GetBytes(Prefix + text);
            udp.Send(bytes, bytes.Length, remote);
        }

        private static Dictionary<string, string> Values(string text)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0) values[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim();
            }
            return values;
        }

        private void Run(UdpClient udp)
        {
            var local = ((IPEndPoint)udp.Client.LocalEndPoint).Address;
            while (!stop)
            {
                try
                {
                    var remote = new IPEndPoint(IPAddress.Any, 0);
                    var text = Encoding.ASCII.GetString(udp.Receive(ref remote));
                    if (!text.StartsWith(Prefix, StringComparison.Ordinal)) continue;
                    text = text.Substring(Prefix.Length);
                    int space = text.IndexOf(' ');
                    string command = space < 0 ? text : text.Substring(0, space);
                    var values = Values(space < 0 ? string.Empty : text.Substring(space + 1));
                    lock (devices)
                    {
                        if (command == "SCAN")
                        {
                            foreach (var d in devices)
                                Send(udp, string.Format("PLC cpu={0};device={1};package={2};serial={3};mac={4};ip={5};state={6}",
                                    d.Cpu, d.Device, d.Package, d.Serial, d.Mac, d.Ip, d.State), remote);
                            continue;
                        }
                        // a directed request: the device at the address it was sent to answers
                        var device = devices.FirstOrDefault(d => d.Ip.Equals(local));
                        if (device == null) continue;
                        switch (command)
                        {
                            case "GETIP":
                                Send(udp, string.Format("IP name={0};ip={1};subnet={2};gateway={3};dhcp={4}",
                                    device.Name, device.NewIp ?? device.Ip, device.Subnet, device.Gateway, device.Dhcp ? 1 : 0), remote);
                                break;
                            case "SETIP":
                                IPAddress ip, subnet, gateway;
                                bool dhcp = values.ContainsKey("dhcp") && values["dhcp"] == "1";
                                if (!dhcp && !(values.ContainsKey("ip") && IPAddress.TryParse(values["ip"], out ip) && values.ContainsKey("subnet")
                                    && IPAddress.TryParse(values["subnet"], out subnet) && values.ContainsKey("gateway") && IPAddress.TryParse(values["gateway"], out gateway)))
                                {
                                    Send(udp, "ERROR invalid address", remote);
                                    break;
                                }
                                if (!dhcp && !IPAddress.IsLoopback(IPAddress.Parse(values["ip"])))
                                {
                                    Send(udp, "ERROR the stand-in only takes loopback addresses", remote);
                                    break;
                                }
                                device.Dhcp = dhcp;
                                if (values.ContainsKey("name") && values["name"].Length > 0) device.Name = values["name"];
                                if (!dhcp)
                                {
                                    device.NewIp = IPAddress.Parse(values["ip"]);
                                    device.Subnet = IPAddress.Parse(values["subnet"]);
                                    device.Gateway = IPAddress.Parse(values["gateway"]);
                                }
                                Send(udp, "OK", remote);
                                break;
                            case "REBOOT":
                                if (device.NewIp != null)
                                {
                                    device.Ip = device.NewIp;
                                    device.NewIp = null;
                                    Bind(device.Ip);
                                }
                                device.Reboots++;
                                Send(udp, "OK", remote);
                                break;
                        }
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { return; }
            }
        }

        public void Dispose()
        {
            stop = true;
            lock (devices)
                foreach (var socket in sockets) socket.Close();
        }
    }
}
