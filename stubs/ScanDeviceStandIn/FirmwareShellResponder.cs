// Stand-in for the boot loader shell of a generic multicast protocol device (RedBoot style, "EShell" packets of 097
// Shell/Packet.cs: 2 ASCII command, 16 byte device id, 16 bit big endian length, data), spoken over UDP on loopback
// addresses only. The device keeps its own flash (table of named blocks, 64 KiB sectors that must be unlocked and
// erased before "fis write"), RAM, EEPROM and FRAM, and answers the shell commands the firmware communicator sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScanDeviceStandIn
{
    public class FlashEntry
    {
        public string Name;
        public uint Address;
        public uint Length;
    }

    /// <summary>The memories of one device in its boot loader.</summary>
    public class FirmwareShellDevice
    {
        public const uint FlashBase = 0x50000000, FlashSize = 0x80000, SectorSize = 0x10000;
        public const uint RamBase = 0x00100000, RamSize = 0x80000;
        public const string BlockSignature1 = "FCB1";

        public readonly FgmcDevice Device;
        public readonly byte[] Flash = Enumerable.Repeat((byte)0xFF, (int)FlashSize).ToArray();
        public readonly byte[] Ram = new byte[RamSize];
        public readonly byte[] Eeprom = new byte[0x2000];
        public readonly byte[] Fram = new byte[0x2000];
        public readonly bool[] Unlocked = new bool[FlashSize / SectorSize];
        public readonly List<FlashEntry> Table = new List<FlashEntry>();
        public uint HardwareRevision = 1;
        public int ApplicationType = 1;

        public FirmwareShellDevice(FgmcDevice device)
        {
            Device = device;
            device.BootLoader = this;
            // each image in erase blocks of its own, as the boot loader's image directory keeps them
            Table.Add(new FlashEntry { Name = "RedBoot", Address = FlashBase, Length = 0x20000 });
            Table.Add(new FlashEntry { Name = "ZALLEVIA CONFIG 0", Address = FlashBase + 0x20000, Length = 0x1000 });
            Table.Add(new FlashEntry { Name = "ZALLEVIA CONFIG 1", Address = FlashBase + 0x30000, Length = 0x1000 });
            Table.Add(new FlashEntry { Name = "APPLICATION", Address = FlashBase + 0x40000, Length = 0x40000 });
            WriteConfigBlocks();
        }

        /// <summary>16 byte id of the device in the shell packets: its MAC, then zeros.</summary>
        public byte[] DeviceId
        {
            get
            {
                var id = new byte[16];
                Device.Mac.CopyTo(id, 0);
                return id;
            }
        }

        public FlashEntry Entry(string name) => Table.First(e => e.Name == name);

        public byte[] ReadFlash(string name, int length)
        {
            var result = new byte[length];
            Array.Copy(Flash, Entry(name).Address - FlashBase, result, 0, length);
            return result;
        }

        /// <summary>
        /// The device leaves its boot loader and starts the firmware in its flash, which reports the version CONFIG 0 holds.
        /// </summary>
        public void StartFirmware()
        {
            var config0 = ReadFlash("ZALLEVIA CONFIG 0", 12);
            var version = Enumerable.Range(0, 4).Select(i => BitConverter.ToUInt16(config0, 4 + 2 * i)).ToList();
            if (version[3] == 0)
                version.RemoveAt(3);
            Device.FirmwareVersion = "V" + string.Join(".", version);
            Device.Reboots++;
            Device.InBootLoader = false;
            Console.WriteLine("{0} starts its firmware {1}", Device.Name, Device.FirmwareVersion);
        }

        /// <summary>
        /// CONFIG 0: signature, version major/minor/build/revision (uint16 each), MAC (6), 2 reserved, host name (32).
        /// CONFIG 1: "FCB1", hardware type id, hardware revision (uint32), application type (int32), 16 reserved.
        /// </summary>
        private void WriteConfigBlocks()
        {
            var version = Device.FirmwareVersion.TrimStart('V', 'v').Split('.').Select(ushort.Parse).Concat(new ushort[4]).Take(4).ToArray();
            var config0 = new List<byte>(Encoding.ASCII.GetBytes("FCB0"));
            foreach (var part in version)
                config0.AddRange(BitConverter.GetBytes(part));
            config0.AddRange(Device.Mac);
            config0.AddRange(new byte[2]);
            var host = new byte[32];
            Encoding.ASCII.GetBytes(Device.Name).CopyTo(host, 0);
            config0.AddRange(host);
            config0.CopyTo(Flash, (int)(Entry("ZALLEVIA CONFIG 0").Address - FlashBase));

            var config1 = new List<byte>(Encoding.ASCII.GetBytes(BlockSignature1));
            config1.AddRange(BitConverter.GetBytes(Device.HardwareTypeId));
            config1.AddRange(BitConverter.GetBytes(HardwareRevision));
            config1.AddRange(BitConverter.GetBytes(ApplicationType));
            config1.AddRange(new byte[16]);
            config1.CopyTo(Flash, (int)(Entry("ZALLEVIA CONFIG 1").Address - FlashBase));
        }
    }

    /// <summary>
    /// The device side of the shell: while the device is in its boot loader (the generic multicast protocol's firmware
    /// download command puts it there) and no shell has taken it, it sends boot requests ("BQ") to the host endpoint every
    /// 100 ms; a "BY" with its id is acknowledged with "BC" and the prompt; "DI" input is run as a command line (mem_write
    /// carries its data and a CRC-32 after the '\r'), echoed and answered in "DO" packets that end with the prompt; "DC"
    /// ends the session and the device starts the firmware in its flash.
    /// </summary>
    public sealed class FirmwareShellResponder : IDisposable
    {
        public const string Prompt = "RedBoot@Zallevia> ";
        private const int MaxPayload = 1024;

        private readonly UdpClient socket;
        private readonly IPEndPoint host;
        private readonly Thread receiver, bootRequester;
        private volatile bool running = true, taken;

        public FirmwareShellResponder(FirmwareShellDevice device, IPEndPoint local, IPEndPoint host)
        {
            if (!IPAddress.IsLoopback(local.Address) || !IPAddress.IsLoopback(host.Address))
                throw new ArgumentException("The firmware shell stand-in works on loopback addresses only.");
            Device = device;
            this.host = host;
            socket = new UdpClient(local);
            receiver = new Thread(Receive) { IsBackground = true, Name = "FirmwareShellResponder" };
            bootRequester = new Thread(RequestBoot) { IsBackground = true, Name = "FirmwareShellResponder BQ" };
            receiver.Start();
            bootRequester.Start();
        }

        public FirmwareShellDevice Device { get; }

        /// <summary>Command lines received, in order.</summary>
        public List<string> Commands { get; } = new List<string>();

        public void Dispose()
        {
            running = false;
            socket.Close();
        }

        private void RequestBoot()
        {
            while (running)
            {
                if (!taken && Device.Device.InBootLoader)
                    Send("BQ", new byte[0]);
                Thread.Sleep(100);
            }
        }

        private void Receive()
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            while (running)
            {
                byte[] datagram;
                try
                {
                    datagram = socket.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                if (datagram.Length < 20 || !datagram.Skip(2).Take(16).SequenceEqual(Device.DeviceId))
                    continue;
                var command = Encoding.ASCII.GetString(datagram, 0, 2);
                var length = (datagram[18] << 8) + datagram[19];
                var data = datagram.Skip(20).Take(length).ToArray();
                switch (command)
                {
                    case "BY":
                        taken = true;
                        Send("BC", new byte[0]);
                        Send("DO", Encoding.ASCII.GetBytes(Prompt));
                        break;
                    case "DI":
                        if (taken)
                            Output(Run(data));
                        break;
                    case "DC":
                        if (taken)
                            Device.StartFirmware();
                        taken = false;
                        break;
                }
            }
        }

        private void Send(string command, byte[] data)
        {
            var packet = new byte[20 + data.Length];
            Encoding.ASCII.GetBytes(command).CopyTo(packet, 0);
            Device.DeviceId.CopyTo(packet, 2);
            packet[18] = (byte)(data.Length >> 8);
            packet[19] = (byte)data.Length;
            data.CopyTo(packet, 20);
            try
            {
                socket.Send(packet, packet.Length, host);
            }
            catch (Exception)
            {
                // host not listening (yet); the next boot request tries again
            }
        }

        private void Output(IEnumerable<byte[]> parts)
        {
            foreach (var part in parts)
                for (int offset = 0; offset < part.Length; offset += MaxPayload)
                    Send("DO", part.Skip(offset).Take(MaxPayload).ToArray());
        }

        private static byte[] Text(string text) => Encoding.ASCII.GetBytes(text);

        /// <summary>Runs one command line; returns the echo, the answer parts and the prompt.</summary>
        private IEnumerable<byte[]> Run(byte[] input)
        {
            int end = Array.IndexOf(input, (byte)'\r');
            if (end < 0) end = input.Length;
            var line = Encoding.ASCII.GetString(input, 0, end);
            var payload = input.Skip(end + 1).ToArray();
            lock (Commands)
                Commands.Add(line);

            var parts = new List<byte[]> { Text(line + "\r\n") };
            string answer;
            try
            {
                answer = Execute(line, payload, parts);
            }
            catch (Exception ex)
            {
                answer = "Error: " + ex.Message + "\r\n";
            }
            if (answer != null)
                parts.Add(Text(answer));
            parts.Add(Text(Prompt));
            return parts;
        }

        private static Dictionary<string, uint> Options(string[] words)
        {
            var options = new Dictionary<string, uint>();
            for (int i = 0; i + 1 < words.Length; i++)
                if (words[i].StartsWith("-") && words[i + 1].StartsWith("0X", StringComparison.OrdinalIgnoreCase))
                    options[words[i]] = uint.Parse(words[i + 1].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return options;
        }

        private string Execute(string line, byte[] payload, List<byte[]> parts)
        {
            var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var o = Options(words);
            var d = Device;
            switch (words.Length == 0 ? "" : words[0])
            {
                case "version":
                    return "\r\nRedBoot(tm) bootstrap and debug environment, " + d.Device.Name + " " + d.Device.FirmwareVersion + "\r\n";
                case "fis" when words.Length > 1 && words[1] == "list":
                    var table = new StringBuilder("Name              FLASH addr  Mem addr    Length      Entry point\r\n");
                    foreach (var e in d.Table)
                        table.AppendFormat(CultureInfo.InvariantCulture, "{0,-18}0x{1:X8}  0x{1:X8}  0x{2:X8}  0x{3:X8}\r\n", e.Name, e.Address, e.Length, 0);
                    return table.ToString();
                case "fis" when words.Length > 1 && words[1] == "unlock":
                    return Sectors(o["-f"], o["-l"], parts, s => d.Unlocked[s] = true);
                case "fis" when words.Length > 1 && words[1] == "erase":
                    return Sectors(o["-f"], o["-l"], parts, s =>
                    {
                        if (!d.Unlocked[s]) throw new InvalidOperationException("flash sector locked");
                        for (uint i = 0; i < FirmwareShellDevice.SectorSize; i++) d.Flash[s * FirmwareShellDevice.SectorSize + i] = 0xFF;
                    });
                case "fis" when words.Length > 1 && words[1] == "write":
                    {
                        uint flash = FlashOffset(o["-f"], o["-l"]), ram = RamOffset(o["-b"], o["-l"]);
                        for (uint i = 0; i < o["-l"]; i++)
                            if (!d.Unlocked[(flash + i) / FirmwareShellDevice.SectorSize]) throw new InvalidOperationException("flash sector locked");
                        parts.Add(Text(new string('.', (int)Math.Max(1, o["-l"] / FirmwareShellDevice.SectorSize))));
                        // NOR flash: a write only clears bits, so an unerased sector keeps its old ones
                        for (uint i = 0; i < o["-l"]; i++) d.Flash[flash + i] &= d.Ram[ram + i];
                        return "\r\nOK\r\n";
                    }
                case "mem_read":
                    {
                        var data = new byte[o["-l"]];
                        if (o["-b"] >= FirmwareShellDevice.FlashBase)
                            Array.Copy(d.Flash, FlashOffset(o["-b"], o["-l"]), data, 0, data.Length);
                        else
                            Array.Copy(d.Ram, RamOffset(o["-b"], o["-l"]), data, 0, data.Length);
                        parts.Add(data.Concat(BitConverter.GetBytes(Crc32(data))).ToArray());
                        return null;
                    }
                case "mem_write":
                    {
                        var length = (int)o["-l"];
                        if (payload.Length != length + 4 || BitConverter.ToUInt32(payload, length) != Crc32(payload.Take(length).ToArray()))
                            throw new InvalidOperationException("CRC check of the data failed");
                        Array.Copy(payload, 0, d.Ram, RamOffset(o["-b"], o["-l"]), length);
                        return "\r\nOK\r\n";
                    }
                case "eeprom_write":
                case "fram_write":
                    Array.Copy(d.Ram, RamOffset(o["-b"], o["-l"]), words[0] == "eeprom_write" ? d.Eeprom : d.Fram, o["-f"], o["-l"]);
                    return "\r\nOK\r\n";
                case "eeprom_read":
                case "fram_read":
                    Array.Copy(words[0] == "eeprom_read" ? d.Eeprom : d.Fram, o["-f"], d.Ram, RamOffset(o["-b"], o["-l"]), o["-l"]);
                    return "\r\nOK\r\n";
                default:
                    return "** Error: Illegal command: \"" + line + "\"\r\n";
            }
        }

        /// <summary>Runs the action on every 64 KiB sector of the range, one '.' each, then "OK".</summary>
        private string Sectors(uint address, uint length, List<byte[]> parts, Action<uint> action)
        {
            uint first = FlashOffset(address, length) / FirmwareShellDevice.SectorSize;
            uint last = (FlashOffset(address, length) + length - 1) / FirmwareShellDevice.SectorSize;
            for (uint s = first; s <= last; s++)
                action(s);
            parts.Add(Text(new string('.', (int)(last - first + 1))));
            return "\r\nOK\r\n";
        }

        private static uint FlashOffset(uint address, uint length)
        {
            if (address < FirmwareShellDevice.FlashBase || address - FirmwareShellDevice.FlashBase + length > FirmwareShellDevice.FlashSize)
                throw new ArgumentOutOfRangeException(nameof(address), "address outside the flash");
            return address - FirmwareShellDevice.FlashBase;
        }

        private static uint RamOffset(uint address, uint length)
        {
            if (address < FirmwareShellDevice.RamBase || address - FirmwareShellDevice.RamBase + length > FirmwareShellDevice.RamSize)
                throw new ArgumentOutOfRangeException(nameof(address), "address outside the RAM");
            return address - FirmwareShellDevice.RamBase;
        }

        /// <summary>CRC-32 (IEEE 802.3, reflected, init and final xor 0xFFFFFFFF), as the boot loader checks data.</summary>
        public static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }
    }
}
