// Stand-in for SBOx devices of the multicast protocol ("SBOX" header, see 159 Packet/SBOx): the requests arrive on the FGMC stand-in's
// UDP port on 127.0.0.1 (one port for both headers). Each device of its list keeps its own network data, password and reboot count:
// 1 upload net information, 2/3 download net information (record + password char[16]; 3 also reboots), 4 reboot.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ScanDeviceStandIn
{
    public class SboxDevice
    {
        public uint ApplicationType;
        public byte[] Mac;
        public IPAddress Ip, Mask, Gateway;
        public bool Dhcp;
        public string Name, DisplayVersion, SerialNumber, Password;
        public int Reboots;

        public string MacText => BitConverter.ToString(Mac).Replace('-', ':');

        /// <summary>
        /// Lines "applicationType;mac;ip;mask;gateway;dhcp(0/1);name;displayVersion;serialNumber;password" ('#' comments).
        /// </summary>
        public static List<SboxDevice> Load(string file)
        {
            var list = new List<SboxDevice>();
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var f = line.Split(';');
                list.Add(new SboxDevice
                {
                    ApplicationType = uint.Parse(f[0], CultureInfo.InvariantCulture),
                    Mac = f[1].Split(':').Select(x => Convert.ToByte(x, 16)).ToArray(),
                    Ip = IPAddress.Parse(f[2]), Mask = IPAddress.Parse(f[3]), Gateway = IPAddress.Parse(f[4]),
                    Dhcp = f[5] == "1", Name = f[6], DisplayVersion = f[7], SerialNumber = f[8], Password = f.Length > 9 ? f[9] : string.Empty
                });
            }
            return list;
        }

        public override string ToString() => string.Format("{0} {1} {2}", Name, MacText, Ip);
    }

    public class SboxResponder
    {
        private const int HeaderLength = 48;
        private const int RecordLength = 92;
        private readonly List<SboxDevice> devices;

        public SboxResponder(List<SboxDevice> devices)
        {
            this.devices = devices;
        }

        public List<SboxDevice> Devices => devices;

        /// <summary>
        /// One request with an "SBOX" header: every device it addresses (broadcast, family broadcast or MAC) answers.
        /// </summary>
        public void Handle(UdpClient udp, byte[] packet, IPEndPoint remote)
        {
            var r = new BinaryReader(new MemoryStream(packet));
            r.ReadBytes(4);
            var id = r.ReadUInt32();
            var hw = r.ReadUInt32();
            var dest = r.ReadBytes(16);
            var cmd = r.ReadInt16();
            var version = r.ReadUInt16();
            r.ReadBytes(8); // error, segment index, segment count, flow control
            var length = r.ReadUInt32();
            r.ReadUInt32();
            var payload = r.ReadBytes((int)Math.Min(length, (uint)(packet.Length - HeaderLength)));
            var directed = dest.Any(b => b != 0) && !dest.Take(6).All(b => b == 0xFF);
            List<SboxDevice> targets;
            lock (devices)
                targets = devices.Where(d => (hw == 0 || hw == d.ApplicationType) && (!directed || d.Mac.SequenceEqual(dest.Take(6)))).ToList();
            foreach (var d in targets)
            {
                short error = 0;
                byte[] answer;
                lock (devices)
                    answer = Execute(d, cmd, payload, ref error);
                Reply(udp, remote, id, d, cmd, version, error, answer);
            }
        }

        private static byte[] Fixed(string text, int length)
        {
            var bytes = new byte[length];
            var src = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(src, bytes, Math.Min(length - 1, src.Length));
            return bytes;
        }

        private static string Text(byte[] data, int offset, int length)
        {
            return Encoding.ASCII.GetString(data, offset, length).TrimEnd('\0');
        }

        private static byte[] Record(SboxDevice d)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(d.ApplicationType);
            w.Write((byte)(d.Dhcp ? 1 : 0));
            w.Write(new byte[3]);
            w.Write(d.Mac);
            w.Write(new byte[2]);
            w.Write(d.Ip.GetAddressBytes());
            w.Write(d.Mask.GetAddressBytes());
            w.Write(d.Gateway.GetAddressBytes());
            w.Write(Fixed(d.Name, 32));
            w.Write(Fixed(d.DisplayVersion, 16));
            w.Write(Fixed(d.SerialNumber, 16));
            return ms.ToArray();
        }

        private static byte[] ErrorRecord(uint code, string text)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(code);
            w.Write(Fixed(text, 128));
            return ms.ToArray();
        }

        private static byte[] Execute(SboxDevice d, short cmd, byte[] payload, ref short error)
        {
            switch (cmd)
            {
                case 1: // UploadNetInformation
                    return Record(d);
                case 2: // DownloadNetInformation
                case 3: // ... with reboot
                    {
                        if (payload.Length < RecordLength) { error = -5; return ErrorRecord(5, "Net information record too short"); }
                        var password = payload.Length >= RecordLength + 16 ? Text(payload, RecordLength, 16) : string.Empty;
                        if (!string.IsNullOrEmpty(d.Password) && password != d.Password) { error = -20; return ErrorRecord(20, "Wrong password"); }
                        d.Dhcp = payload[4] != 0;
                        d.Ip = new IPAddress(payload.Skip(16).Take(4).ToArray());
                        d.Mask = new IPAddress(payload.Skip(20).Take(4).ToArray());
                        d.Gateway = new IPAddress(payload.Skip(24).Take(4).ToArray());
                        var name = Text(payload, 28, 32);
                        if (name.Length > 0) d.Name = name;
                        if (cmd == 3) d.Reboots++;
                        return new byte[0];
                    }
                case 4: // ReBoot
                    d.Reboots++;
                    return new byte[0];
                default:
                    error = -2;
                    return ErrorRecord(2, "Command unknown");
            }
        }

        private static void Reply(UdpClient udp, IPEndPoint remote, uint id, SboxDevice d, short cmd, ushort version, short error, byte[] data)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("SBOX"));
            w.Write(id | 0x80000000);
            w.Write(d.ApplicationType);
            var dest = new byte[16];
            Array.Copy(d.Mac, dest, 6);
            w.Write(dest);
            w.Write(cmd);
            w.Write(version);
            w.Write(error);
            w.Write((ushort)0);
            w.Write((ushort)1);
            w.Write((ushort)0);
            w.Write((uint)data.Length);
            w.Write(0u);
            w.Write(data);
            var bytes = ms.ToArray();
            udp.Send(bytes, bytes.Length, remote);
        }
    }
}
