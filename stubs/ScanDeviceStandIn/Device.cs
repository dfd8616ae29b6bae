// Stand-in for scanned field devices (NFS Netscan devices with an FTP file system): state of its own, loopback only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace ScanDeviceStandIn
{
    public class Device
    {
        public byte NetscanVersion { get; set; }
        public PhysicalAddress Mac { get; set; }
        public IPAddress IpAddress { get; set; }
        public IPAddress SubnetMask { get; set; }
        public IPAddress Gateway { get; set; }
        public IPAddress Dns { get; set; }
        public ushort Port { get; set; }
        public byte IpMode { get; set; }
        public uint HardwareTypeId { get; set; }
        public string DeviceType { get; set; }
        public string UserDeviceName { get; set; }
        public string ProductKey { get; set; }
        public uint PartNumber { get; set; }
        public Version Firmware { get; set; }
        public string Password { get; set; } = string.Empty;
        public bool Identifying { get; set; }
        public int NetworkUpdates { get; set; }

        public static List<Device> Load(string file)
        {
            var list = new List<Device>();
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                var f = line.Split(';');
                list.Add(new Device
                {
                    NetscanVersion = byte.Parse(f[0], CultureInfo.InvariantCulture),
                    Mac = PhysicalAddress.Parse(f[1].Replace(':', '-').ToUpperInvariant()),
                    IpAddress = IPAddress.Parse(f[2]),
                    SubnetMask = IPAddress.Parse(f[3]),
                    Gateway = IPAddress.Parse(f[4]),
                    Dns = IPAddress.Parse(f[5]),
                    Port = ushort.Parse(f[6], CultureInfo.InvariantCulture),
                    IpMode = byte.Parse(f[7], CultureInfo.InvariantCulture),
                    HardwareTypeId = uint.Parse(f[8], CultureInfo.InvariantCulture),
                    DeviceType = f[9],
                    UserDeviceName = f[10],
                    ProductKey = f[11],
                    PartNumber = uint.Parse(f[12], CultureInfo.InvariantCulture),
                    Firmware = Version.Parse(f[13])
                });
            }
            return list;
        }

        public override string ToString()
        {
            return string.Format("{0} {1} {2}", DeviceType, Mac, IpAddress);
        }
    }
}
