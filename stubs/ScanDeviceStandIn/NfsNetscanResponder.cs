// Stand-in for NFS Netscan devices: answers GetDeviceData, IdentifyDeviceOn/Off and UpdateNetworksettings (V1/V2)
// on a UDP port of 127.0.0.1 from the device list it was given; changes of network settings stay in that list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScanDeviceStandIn
{
    public class NfsNetscanResponder : IDisposable
    {
        private const string Identifier = "NFSNetscan..";
        private const byte GetDeviceData = 2, IdentifyOn = 1, IdentifyOff = 3, UpdateNetworksettings = 4;

        private readonly UdpClient udp;
        private readonly Thread thread;
        private readonly List<Device> devices;
        private volatile bool stop;

        public NfsNetscanResponder(List<Device> devices, int port)
        {
            this.devices = devices;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            thread = new Thread(Run) { IsBackground = true, Name = "NfsNetscanResponder" };
            thread.Start();
        }

        public int Port { get; private set; }

        public int RequestCount { get; private set; }

        private void Run()
        {
            while (!stop)
            {
                try
                {
                    var remote = new IPEndPoint(IPAddress.Any, 0);
                    var data = udp.Receive(ref remote);
                    RequestCount++;
                    foreach (var reply in Handle(data))
                        udp.Send(reply, reply.Length, remote);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("NFS Netscan stand-in: bad request: " + ex.Message);
                }
            }
        }

        private IEnumerable<byte[]> Handle(byte[] data)
        {
            var replies = new List<byte[]>();
            using (var reader = new BinaryReader(new MemoryStream(data)))
            {
                var id = Encoding.ASCII.GetString(reader.ReadBytes(12)).TrimEnd('\0');
                if (id != Identifier)
                    return replies;
                var version = reader.ReadByte();
                var service = reader.ReadByte();
                var messageId = reader.ReadUInt32();
                var macField = reader.ReadBytes(8);
                reader.ReadBytes(6);
                // The request carries the MAC as 8 bytes: 6 address bytes reversed, then 2 zero bytes; all 0xFF addresses every device.
                var broadcast = macField.All(b => b == 0xFF);
                var mac = broadcast ? null : new PhysicalAddress(macField.Take(6).Reverse().ToArray());
                lock (devices)
                {
                    foreach (var device in devices.Where(d => broadcast || d.Mac.Equals(mac)))
                    {
                        switch (service)
                        {
                            case GetDeviceData:
                                replies.Add(DeviceData(device, messageId));
                                break;
                            case IdentifyOn:
                                device.Identifying = true;
                                break;
                            case IdentifyOff:
                                device.Identifying = false;
                                break;
                            case UpdateNetworksettings:
                                replies.Add(UpdateSettings(device, version, messageId, reader));
                                break;
                        }
                    }
                }
            }
            return replies;
        }

        private static void WriteHeader(BinaryWriter w, Device device, byte service, uint messageId)
        {
            w.Write(Encoding.ASCII.GetBytes(Identifier.PadRight(12, '\0')));
            w.Write(device.NetscanVersion);
            w.Write((byte)(service + 128));
            w.Write(messageId);
            w.Write(device.Mac.GetAddressBytes().Reverse().ToArray());
            w.Write(new byte[8]);
        }

        private static byte[] Reverse(IPAddress address)
        {
            return address.GetAddressBytes().Reverse().ToArray();
        }

        private static byte[] Fixed(string text, int length)
        {
            var bytes = new byte[length];
            var src = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(src, bytes, Math.Min(src.Length, length));
            return bytes;
        }

        private static byte[] DeviceData(Device d, uint messageId)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                WriteHeader(w, d, GetDeviceData, messageId);
                w.Write(Reverse(d.IpAddress));
                w.Write(Reverse(d.SubnetMask));
                w.Write(Reverse(d.Gateway));
                w.Write(d.Port);
                w.Write(d.IpMode);
                w.Write((byte)0);
                w.Write(d.HardwareTypeId);
                w.Write(new byte[13]);   // add. status 0..3, offsets (MAC, IP, mask, gateway, port(2), mode, sw error, password)
                w.Write(new byte[46]);
                w.Write(Fixed(d.DeviceType, 32));
                w.Write(Fixed(d.UserDeviceName, 32));
                if (d.NetscanVersion == 1)
                {
                    w.Write(Fixed(d.ProductKey, 11));
                    w.Write(new byte[5]);
                    w.Write((uint)(string.IsNullOrEmpty(d.Password) ? 0 : 1));
                    WriteVersion(w, d.Firmware);
                    w.Write(new byte[52]);
                }
                else
                {
                    w.Write(Fixed(d.ProductKey, 12));
                    w.Write(d.PartNumber);
                    w.Write((uint)(string.IsNullOrEmpty(d.Password) ? 0 : 1));
                    WriteVersion(w, d.Firmware);
                    w.Write(new byte[16]);
                    w.Write(Reverse(d.Dns));
                    w.Write(new byte[32]);
                }
            }
            return ms.ToArray();
        }

        private static void WriteVersion(BinaryWriter w, Version v)
        {
            w.Write((ushort)v.Major);
            w.Write((ushort)Math.Max(0, v.Minor));
            w.Write((ushort)Math.Max(0, v.Build));
            w.Write((ushort)Math.Max(0, v.Revision));
        }

        /// <summary>
        /// Applies the new settings when the password matches (acknowledge 0); a wrong password is refused (acknowledge 1).
        /// </summary>
        private static byte[] UpdateSettings(Device d, byte version, uint messageId, BinaryReader r)
        {
            var ip = new IPAddress(r.ReadBytes(4).Reverse().ToArray());
            var mask = new IPAddress(r.ReadBytes(4).Reverse().ToArray());
            var gateway = new IPAddress(r.ReadBytes(4).Reverse().ToArray());
            var port = r.ReadUInt16();
            var mode = r.ReadByte();
            r.ReadByte();
            var password = Encoding.ASCII.GetString(r.ReadBytes(16)).TrimEnd('\0');
            r.ReadBytes(16);
            IPAddress dns = null;
            string name = null;
            if (version >= 2)
            {
                dns = new IPAddress(r.ReadBytes(4).Reverse().ToArray());
                name = Encoding.ASCII.GetString(r.ReadBytes(32)).TrimEnd('\0');
            }

            byte ack = 0;
            if (!string.IsNullOrEmpty(d.Password) && password != d.Password)
                ack = 1;
            else
            {
                d.IpMode = mode;
                d.Port = port;
                d.IpAddress = ip;
                d.SubnetMask = mask;
                d.Gateway = gateway;
                if (dns != null) d.Dns = dns;
                if (name != null) d.UserDeviceName = name;
                d.NetworkUpdates++;
            }

            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                WriteHeader(w, d, UpdateNetworksettings, messageId);
                w.Write(Reverse(d.IpAddress));
                w.Write(Reverse(d.SubnetMask));
                w.Write(Reverse(d.Gateway));
                w.Write(d.Port);
                w.Write(d.IpMode);
                w.Write(ack);
                w.Write(new byte[32]);
                w.Write(new byte[176]);
            }
            return ms.ToArray();
        }

        public void Dispose()
        {
            stop = true;
            udp.Close();
        }
    }
}
