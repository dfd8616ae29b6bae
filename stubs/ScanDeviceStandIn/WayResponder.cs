// Stand-in for devices answering the "where are you" search as the native search library stand-in (stubs/ZalleviaWAY) asks it:
// "WAY?" -> one "WAY!|mac|ip|mask|driver|kernel|project|cpu|hardware" per device; "SETIP|mac or hardware id|ip|mask" changes that device.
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
    public class WayDevice
    {
        public string[] Fields;   // mac, ip, mask, driver, kernel, project, cpu, hardware

        public string Mac => Fields[0];
        public string Ip { get { return Fields[1]; } set { Fields[1] = value; } }
        public string Mask { get { return Fields[2]; } set { Fields[2] = value; } }

        public static List<WayDevice> Load(string file)
        {
            return File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"))
                .Select(l => new WayDevice { Fields = l.Split('|') }).ToList();
        }

        public override string ToString() => string.Join(" ", Fields.Take(4));
    }

    public class WayResponder : IDisposable
    {
        private readonly UdpClient udp;
        private readonly List<WayDevice> devices;
        private volatile bool stop;

        public WayResponder(List<WayDevice> devices, int port)
        {
            this.devices = devices;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            new Thread(Run) { IsBackground = true, Name = "WayResponder" }.Start();
        }

        public int Port { get; private set; }

        private void Send(string text, IPEndPoint remote)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            udp.Send(bytes, bytes.Length, remote);
        }

        private void Run()
        {
            while (!stop)
            {
                try
                {
                    var remote = new IPEndPoint(IPAddress.Any, 0);
                    var text = Encoding.ASCII.GetString(udp.Receive(ref remote));
                    if (text == "WAY?")
                    {
                        List<WayDevice> copy;
                        lock (devices) copy = devices.ToList();
                        foreach (var d in copy)
                            Send("WAY!|" + string.Join("|", d.Fields), remote);
                    }
                    else if (text.StartsWith("SETIP|"))
                    {
                        var f = text.Split('|');
                        WayDevice device;
                        lock (devices)
                        {
                            // addressed by MAC (with or without separators) or by the hardware id the device reports
                            device = devices.FirstOrDefault(d => string.Equals(d.Mac.Replace(":", ""), f[1].Replace(":", "").Replace("-", ""), StringComparison.OrdinalIgnoreCase)
                                || string.Equals(d.Fields[7], f[1], StringComparison.OrdinalIgnoreCase));
                            IPAddress ip, mask;
                            if (device != null && f.Length == 4 && IPAddress.TryParse(f[2], out ip) && IPAddress.TryParse(f[3], out mask))
                            {
                                device.Ip = ip.ToString();
                                device.Mask = mask.ToString();
                            }
                            else
                                device = null;
                        }
                        Send(device != null ? "OK" : "ERR", remote);
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { return; }
            }
        }

        public void Dispose()
        {
            stop = true;
            udp.Close();
        }
    }
}
