// Stand-in for the CODESYS runtime of a controller among the generic multicast protocol (FGMC) devices: its PLC shell,
// reached by the IDE stand-in's online device over TCP on loopback (framing of stubs/_3S.CoDeSys.Core/Online.cs: each
// message preceded by its int32 length; request = int32 group, int32 service, int32 tag count, tags (int32 id, int32
// length, bytes); reply = int32 tag count and the tags). Service group 0x11, service 1: tag 0 holds the command line,
// reply tag 0 the shell's text. The network settings are the FGMC device's own (a scan sees the changes after reboot).
// A controller with an IO-Link master also answers its IO-Link services (IoLinkMaster.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScanDeviceStandIn
{
    public class RuntimeShellResponder : IDisposable
    {
        public const int ShellServiceGroup = 0x11;

        readonly TcpListener listener;
        readonly Thread thread;
        readonly object sync = new object();
        volatile bool stopping;
        IPAddress pendingIp, pendingMask, pendingGateway, pendingDns;
        bool pendingDhcp;

        public RuntimeShellResponder(FgmcDevice device, int port)
        {
            Device = device;
            Dns = IPAddress.Any;
            pendingIp = device.Ip; pendingMask = device.Mask; pendingGateway = device.Gateway; pendingDns = Dns; pendingDhcp = device.Dhcp;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            thread = new Thread(Run) { IsBackground = true, Name = "ScanDeviceStandIn runtime shell" };
            thread.Start();
        }

        public FgmcDevice Device { get; }
        public IPAddress Dns { get; private set; }
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;
        /// <summary>The controller's IO-Link master, when it has one (IO-Link services of group 22).</summary>
        public IoLinkMaster IoLink { get; set; }

        /// <summary>The command lines received, in order.</summary>
        public List<string> Commands { get; } = new List<string>();

        /// <summary>The shell's answer to one command line.</summary>
        public string Execute(string line)
        {
            lock (sync)
            {
                Commands.Add(line);
                string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string command = words.Length == 0 ? "" : words[0];
                switch (command)
                {
                    case "getipconfig":
                        return "hostname=" + Device.Name + "\r\nDHCP=" + (Device.Dhcp ? "activated" : "deactivated") + "\r\n"
                            + Config(Device.Ip, Device.Mask, Device.Gateway, Dns) + "\r\nIP config after reboot\r\nDHCP=" + (pendingDhcp ? "activated" : "deactivated") + "\r\n"
                            + Config(pendingIp, pendingMask, pendingGateway, pendingDns);
                    case "getipaddr":
                        return Device.Ip + "\r\n";
                    case "sethostname":
                        if (words.Length != 2) return "usage: sethostname <name>\r\n";
                        Device.Name = words[1];
                        return "hostname set to " + words[1] + "\r\n";
                    case "setipconfig":
                        if (words.Length == 2 && (words[1] == "dhcp" || words[1] == "nodhcp"))
                        {
                            pendingDhcp = words[1] == "dhcp";
                            return "DHCP " + (pendingDhcp ? "activated" : "deactivated") + " after reboot\r\n";
                        }
                        IPAddress ip, mask, gateway, dns;
                        if (words.Length != 5 || !IPAddress.TryParse(words[1], out ip) || !IPAddress.TryParse(words[2], out mask)
                            || !IPAddress.TryParse(words[3], out gateway) || !IPAddress.TryParse(words[4], out dns))
                            return "usage: setipconfig <ip> <subnet mask> <gateway> <dns server> | dhcp | nodhcp\r\n";
                        pendingIp = ip; pendingMask = mask; pendingGateway = gateway; pendingDns = dns;
                        return "IP config set, active after reboot\r\n";
                    case "reboot":
                        Device.Ip = pendingIp; Device.Mask = pendingMask; Device.Gateway = pendingGateway; Dns = pendingDns; Device.Dhcp = pendingDhcp;
                        Device.Reboots++;
                        return "rebooting\r\n";
                    default:
                        return "unknown command: " + command + "\r\n";
                }
            }
        }

        static string Config(IPAddress ip, IPAddress mask, IPAddress gateway, IPAddress dns)
        {
            return "IP=" + ip + "\r\nSubnetmask=" + mask + "\r\nGateway=" + gateway + "\r\nDNS-Server=" + dns + "\r\n";
        }

        void Run()
        {
            while (!stopping)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "ScanDeviceStandIn runtime client" }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                try
                {
                    byte[] length;
                    while (!stopping && (length = ReadExactly(stream, 4)) != null)
                    {
                        var request = new BinaryReader(new MemoryStream(ReadExactly(stream, BitConverter.ToInt32(length, 0)) ?? new byte[0]));
                        int group = request.ReadInt32(), service = request.ReadInt32(), count = request.ReadInt32();
                        byte[] line = null;
                        for (int i = 0; i < count; i++)
                        {
                            int id = request.ReadInt32();
                            byte[] data = request.ReadBytes(request.ReadInt32());
                            if (id == 0) line = data;
                        }
                        var answer = new MemoryStream();
                        var writer = new BinaryWriter(answer);
                        byte[] reply = null;
                        if (group == ShellServiceGroup && service == 1 && line != null)
                            reply = Encoding.ASCII.GetBytes(Execute(Encoding.ASCII.GetString(line).TrimEnd('\0')));
                        else if (group == IoLinkMaster.ServiceGroup && IoLink != null && line != null)
                            reply = IoLink.Answer(service, line);
                        if (reply != null)
                        {
                            writer.Write(1);
                            writer.Write(0);
                            writer.Write(reply.Length);
                            writer.Write(reply);
                        }
                        else
                        {
                            writer.Write(0);
                        }
                        byte[] bytes = answer.ToArray();
                        stream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException) { }
            }
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    if (read == 0) return null;
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            stopping = true;
            listener.Stop();
            thread.Join(2000);
        }
    }
}
