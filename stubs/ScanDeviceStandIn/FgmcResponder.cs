// Stand-in for devices of the generic multicast protocol ("FGMC" header, see 159 Packet/Generic/Header.cs): answers requests
// sent to its UDP port on 127.0.0.1 for every device of its list the request addresses (broadcast, family broadcast or MAC);
// the same packets also over TCP connections to that port number (ExecutionProtocol.Tcp), answered on the connection.
// Each device keeps its own network data, identify flag, reboot count, environment variables, files and diagnosis messages.
// A device with a boot loader shell (FirmwareShellResponder) takes the firmware download command: it answers, restarts into
// its boot loader and stays silent here until the boot loader starts the firmware in its flash again.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScanDeviceStandIn
{
    public class FgmcDevice
    {
        public uint HardwareTypeId;
        public byte[] Mac;
        public IPAddress Ip, Mask, Gateway;
        public bool Dhcp;
        public string Name, OrderCode, SerialNumber, FirmwareVersion;
        public bool Identifying;
        public bool TestMode;
        public int Reboots;
        public FirmwareShellDevice BootLoader;
        public volatile bool InBootLoader;
        public readonly Dictionary<string, string> EnvVars = new Dictionary<string, string>();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<DiagMessage> Diagnosis = new List<DiagMessage>();

        public string MacText => BitConverter.ToString(Mac).Replace('-', ':');

        public static List<FgmcDevice> Load(string file)
        {
            var list = new List<FgmcDevice>();
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var f = line.Split(';');
                var d = new FgmcDevice
                {
                    HardwareTypeId = uint.Parse(f[0], CultureInfo.InvariantCulture),
                    Mac = f[1].Split(':').Select(x => Convert.ToByte(x, 16)).ToArray(),
                    Ip = IPAddress.Parse(f[2]), Mask = IPAddress.Parse(f[3]), Gateway = IPAddress.Parse(f[4]),
                    Dhcp = f[5] == "1", Name = f[6], OrderCode = f[7], SerialNumber = f[8], FirmwareVersion = f[9]
                };
                d.EnvVars["hostname"] = d.Name;
                d.Files["/etc/info.txt"] = Encoding.ASCII.GetBytes(d.Name + " " + d.FirmwareVersion);
                d.Diagnosis.Add(new DiagMessage { Id = 1, ErrorNumber = 0x1001, Classification = 4, Active = true, UpTime = 120, Application = "Bus", Text = "Module missing" });
                d.Diagnosis.Add(new DiagMessage { Id = 2, ErrorNumber = 0x2002, Classification = 2, Active = false, UpTime = 60, Application = "Power", Text = "Undervoltage" });
                list.Add(d);
            }
            return list;
        }

        public override string ToString() => string.Format("{0} {1} {2}", Name, MacText, Ip);
    }

    public class DiagMessage
    {
        public uint Id, Related, ErrorNumber, UpTime;
        public byte Classification;
        public bool Active;
        public string Application, Text;
    }

    public class FgmcResponder : IDisposable
    {
        private const int HeaderLength = 48;
        private const int MaxSegment = 1400;
        private readonly UdpClient udp;
        private readonly TcpListener tcp;
        private readonly List<FgmcDevice> devices;
        private volatile bool stop;

        public FgmcResponder(List<FgmcDevice> devices, int port)
        {
            this.devices = devices;
            // port 0: a free UDP port whose number is free for TCP too
            while (true)
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
                Port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                tcp = new TcpListener(IPAddress.Loopback, Port);
                try
                {
                    tcp.Start();
                    break;
                }
                catch (SocketException) when (port == 0)
                {
                    udp.Close();
                }
            }
            new Thread(Run) { IsBackground = true, Name = "FgmcResponder" }.Start();
            new Thread(Accept) { IsBackground = true, Name = "FgmcResponder.Tcp" }.Start();
        }

        public int Port { get; private set; }

        /// <summary>
        /// The SBOx devices answering "SBOX" requests on the same port (none when null).
        /// </summary>
        public SboxResponder Sbox { get; set; }

        private void Run()
        {
            while (!stop)
            {
                try
                {
                    var remote = new IPEndPoint(IPAddress.Any, 0);
                    var data = udp.Receive(ref remote);
                    if (data.Length >= HeaderLength && Encoding.ASCII.GetString(data, 0, 4) == "SBOX" && Sbox != null)
                    {
                        Sbox.Handle(udp, data, remote);
                        continue;
                    }
                    if (data.Length < HeaderLength || Encoding.ASCII.GetString(data, 0, 4) != "FGMC")
                        continue;
                    Handle(data, bytes => udp.Send(bytes, bytes.Length, remote));
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { return; }
                catch (Exception ex) { Console.Error.WriteLine("FGMC stand-in: " + ex.Message); }
            }
        }

        private void Accept()
        {
            while (!stop)
            {
                try
                {
                    var client = tcp.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true, Name = "FgmcResponder.Connection" }.Start();
                }
                catch (SocketException) { if (stop) return; }
                catch (ObjectDisposedException) { return; }
            }
        }

        /// <summary>
        /// One TCP connection: each request is a header and the data length it gives; answers go back on the connection.
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    for (;;)
                    {
                        var header = ReadExactly(stream, HeaderLength);
                        if (header == null || Encoding.ASCII.GetString(header, 0, 4) != "FGMC")
                            return;
                        var data = ReadExactly(stream, (int)BitConverter.ToUInt32(header, 40));
                        if (data == null)
                            return;
                        Handle(header.Concat(data).ToArray(), bytes => { lock (client) stream.Write(bytes, 0, bytes.Length); });
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        private static byte[] ReadExactly(Stream stream, int length)
        {
            var buffer = new byte[length];
            for (int read = 0, n; read < length; read += n)
                if ((n = stream.Read(buffer, read, length - read)) <= 0)
                    return null;
            return buffer;
        }

        private void Handle(byte[] packet, Action<byte[]> send)
        {
            var r = new BinaryReader(new MemoryStream(packet));
            r.ReadBytes(4);
            var id = r.ReadUInt32();
            var hw = r.ReadUInt32();
            var dest = r.ReadBytes(16);
            var cmd = r.ReadInt16();
            var version = r.ReadUInt16();
            r.ReadInt16();
            var segIndex = r.ReadUInt16();
            var segCount = r.ReadUInt16();
            r.ReadUInt16();
            var length = r.ReadUInt32();
            r.ReadUInt32();
            var payload = r.ReadBytes((int)Math.Min(length, (uint)(packet.Length - HeaderLength)));
            if (segCount > 1)
                return; // multi-segment requests are not accepted by these devices
            var directed = dest.Any(b => b != 0) && !dest.Take(6).All(b => b == 0xFF);
            List<FgmcDevice> targets;
            lock (devices)
                targets = devices.Where(d => !d.InBootLoader).Where(d => directed ? d.Mac.SequenceEqual(dest.Take(6)) && (hw == 0 || hw == d.HardwareTypeId) : hw == 0 || hw == d.HardwareTypeId).ToList();
            foreach (var d in targets)
            {
                short error = 0;
                byte[] answer;
                lock (devices)
                    answer = Execute(d, cmd, payload, ref error);
                Reply(send, id, d, cmd, version, error, answer);
            }
        }

        private static byte[] Fixed(string text, int length)
        {
            var bytes = new byte[length];
            var src = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(src, bytes, Math.Min(length, src.Length));
            return bytes;
        }

        private static byte[] NetInformation(FgmcDevice d)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(d.Mac);
            w.Write((byte)(d.Dhcp ? 1 : 0));
            w.Write((byte)0);
            w.Write(d.Ip.GetAddressBytes());
            w.Write(d.Mask.GetAddressBytes());
            w.Write(d.Gateway.GetAddressBytes());
            w.Write(Fixed(d.Name, 32));
            w.Write(Fixed(d.OrderCode, 32));
            w.Write(Fixed(d.SerialNumber, 16));
            w.Write(Fixed(d.FirmwareVersion, 16));
            w.Write(new byte[] { 0xAA, 14, 3 });  // generic information: valid, hardware revision, software revision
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

        private byte[] Execute(FgmcDevice d, short cmd, byte[] payload, ref short error)
        {
            switch (cmd)
            {
                case 1: // UploadNetInformation
                    return NetInformation(d);
                case 2: // DownloadNetInformation
                case 3: // ... with reboot
                    {
                        if (payload.Length < 20) { error = -20; return ErrorRecord(20, "Net information structure corrupt"); }
                        d.Dhcp = payload[6] != 0;
                        d.Ip = new IPAddress(payload.Skip(8).Take(4).ToArray());
                        d.Mask = new IPAddress(payload.Skip(12).Take(4).ToArray());
                        d.Gateway = new IPAddress(payload.Skip(16).Take(4).ToArray());
                        if (payload.Length >= 52)
                        {
                            var name = Encoding.ASCII.GetString(payload, 20, 32).TrimEnd('\0');
                            if (name.Length > 0) d.Name = name;
                        }
                        if (cmd == 3) d.Reboots++;
                        return new byte[0];
                    }
                case 4: d.Reboots++; return new byte[0];
                case 5:
                    if (d.BootLoader == null) { error = -1; return ErrorRecord(1, "Command unknown"); }
                    d.InBootLoader = true;
                    return new byte[0];
                case 6: d.Identifying = payload.Length == 0 || payload[0] != 2; return new byte[0]; // 0 default, 1 on, 2 off
                case 7: return Encoding.ASCII.GetBytes(d.FirmwareVersion + ";Firmware;V1.0.3;Bootloader;");
                case 8:
                    {
                        var name = Encoding.ASCII.GetString(payload).TrimEnd('\0');
                        byte[] content;
                        if (!d.Files.TryGetValue(name, out content)) { error = -3; return ErrorRecord(3, "File not found: " + name); }
                        return content;
                    }
                case 9: return Encoding.ASCII.GetBytes(d.FirmwareVersion);
                case 10:
                    {
                        var ms = new MemoryStream();
                        var w = new BinaryWriter(ms);
                        foreach (var c in new short[] { 1, 2, 3, 4, 6, 7, 8, 9, 10, 11, 12, 13, 14, 16, 17 })
                        {
                            w.Write(c);
                            w.Write((ushort)(c == 7 || c == 12 || c == 17 ? 1 : 0)); // version: GetVersions, DiagnoseDetail, SetEnvVar 1, others 0
                        }
                        return ms.ToArray();
                    }
                case 11:
                    {
                        var ms = new MemoryStream();
                        var w = new BinaryWriter(ms);
                        foreach (var active in new[] { true, false })
                            foreach (var cls in new byte[] { 4, 2, 1 })
                                w.Write((ushort)d.Diagnosis.Count(m => m.Active == active && m.Classification == cls));
                        w.Write((uint)300);
                        return ms.ToArray();
                    }
                case 12:
                    {
                        var ms = new MemoryStream();
                        var w = new BinaryWriter(ms);
                        foreach (var m in d.Diagnosis)
                        {
                            w.Write(m.Id); w.Write(m.Related); w.Write(m.ErrorNumber);
                            w.Write(m.Classification); w.Write((byte)(m.Active ? 1 : 0)); w.Write((ushort)0);
                            w.Write(m.UpTime); w.Write(Fixed(m.Application, 32)); w.Write(Fixed(m.Text, 128));
                        }
                        return ms.ToArray();
                    }
                case 13: d.TestMode = payload.Length == 0 || payload[0] != 0; return new byte[0];
                case 14: d.Diagnosis.RemoveAll(m => !m.Active); return new byte[0];
                case 16:
                    {
                        var name = Encoding.ASCII.GetString(payload).TrimEnd('\0');
                        string value;
                        if (!d.EnvVars.TryGetValue(name, out value)) { error = -3; return ErrorRecord(3, "Unknown variable " + name); }
                        return Encoding.ASCII.GetBytes(value);
                    }
                case 17:
                    {
                        var text = Encoding.ASCII.GetString(payload).TrimEnd('\0');
                        var eq = text.IndexOf('=');
                        if (eq <= 0) { error = -3; return ErrorRecord(3, "Expected name=value"); }
                        d.EnvVars[text.Substring(0, eq)] = text.Substring(eq + 1);
                        return new byte[0];
                    }
                default:
                    error = -1;
                    return ErrorRecord(1, "Command unknown");
            }
        }

        private void Reply(Action<byte[]> send, uint id, FgmcDevice d, short cmd, ushort version, short error, byte[] data)
        {
            var count = Math.Max(1, (data.Length + MaxSegment - 1) / MaxSegment);
            for (int i = 0; i < count; i++)
            {
                var part = data.Skip(i * MaxSegment).Take(MaxSegment).ToArray();
                var ms = new MemoryStream();
                var w = new BinaryWriter(ms);
                w.Write(Encoding.ASCII.GetBytes("FGMC"));
                w.Write(id | 0x80000000);
                w.Write(d.HardwareTypeId);
                var dest = new byte[16];
                Array.Copy(d.Mac, dest, 6);
                w.Write(dest);
                w.Write(cmd);
                w.Write(version);
                w.Write(error);
                w.Write((ushort)i);
                w.Write((ushort)count);
                w.Write((ushort)0);
                w.Write((uint)part.Length);
                w.Write(0u);
                w.Write(part);
                var bytes = ms.ToArray();
                send(bytes);
            }
        }

        public void Dispose()
        {
            stop = true;
            udp.Close();
            tcp.Stop();
        }
    }
}
