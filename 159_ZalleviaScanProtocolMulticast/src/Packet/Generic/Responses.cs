// Written by the scan helper: response records of the generic protocol that 159 (CommandList, DiagnosisDetailList, IHeader,
// GenericFB36DeviceInfo/GenericVEMDDeviceInfo) and 148/154 use and no file declares. Layouts are little endian.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    /// <summary>
    /// Device-specific information block of an upload; derived classes read their own fields from it.
    /// </summary>
    public class GenericDeviceInformation
    {
        protected readonly byte[] genericInformation;

        public GenericDeviceInformation(byte[] genericInformation)
        {
            this.genericInformation = genericInformation;
        }

        public byte[] Data => genericInformation;
    }

    public class SupportedCommandsResponse
    {
        public SupportedCommandsResponse(int command, ushort commandVersion)
        {
            Command = command;
            CommandVersion = commandVersion;
        }

        public int Command { get; private set; }

        public ushort CommandVersion { get; private set; }
    }

    /// <summary>The same bits as the scan library's diagnose selection (the scan device tool prints a class through it).</summary>
    public enum DiagnosisClassification : byte
    {
        Information = 1,
        Warning = 2,
        Error = 4
    }

    /// <summary>
    /// One diagnosis message: messageId u32, relatedMessageId u32, errorNumber u32, classification u8, active u8, reserved u16,
    /// upTime u32, application char[32], message char[128] (ASCII, zero padded) = 180 bytes.
    /// </summary>
    public class DiagnosisDetailResponse
    {
        public const int RecordLength = 180;

        public uint MessageId { get; set; }

        public uint RelatedMessageId { get; set; }

        public uint ErrorNumber { get; set; }

        public DiagnosisClassification Classification { get; set; }

        public bool Active { get; set; }

        public uint UpTime { get; set; }

        public string Application { get; set; }

        public string DiagnoseMessage { get; set; }

        public bool IsActiveError => Active && Classification == DiagnosisClassification.Error;

        public bool IsActiveWarning => Active && Classification == DiagnosisClassification.Warning;

        public bool IsActiveInformation => Active && Classification == DiagnosisClassification.Information;

        public bool IsInActiveError => !Active && Classification == DiagnosisClassification.Error;

        public bool IsInActiveWarning => !Active && Classification == DiagnosisClassification.Warning;

        public bool IsInActiveInformation => !Active && Classification == DiagnosisClassification.Information;

        public static DiagnosisDetailResponse Parse(byte[] data, int offset)
        {
            using (var r = new BinaryReader(new MemoryStream(data, offset, RecordLength)))
            {
                var d = new DiagnosisDetailResponse
                {
                    MessageId = r.ReadUInt32(),
                    RelatedMessageId = r.ReadUInt32(),
                    ErrorNumber = r.ReadUInt32(),
                    Classification = (DiagnosisClassification)r.ReadByte(),
                    Active = r.ReadByte() != 0
                };
                r.ReadUInt16();
                d.UpTime = r.ReadUInt32();
                d.Application = Encoding.ASCII.GetString(r.ReadBytes(32)).TrimEnd('\0');
                d.DiagnoseMessage = Encoding.ASCII.GetString(r.ReadBytes(128)).TrimEnd('\0');
                return d;
            }
        }

        public byte[] ToArray()
        {
            var ms = new MemoryStream(RecordLength);
            using (var w = new BinaryWriter(ms))
            {
                w.Write(MessageId);
                w.Write(RelatedMessageId);
                w.Write(ErrorNumber);
                w.Write((byte)Classification);
                w.Write((byte)(Active ? 1 : 0));
                w.Write((ushort)0);
                w.Write(UpTime);
                w.Write(Fixed(Application, 32));
                w.Write(Fixed(DiagnoseMessage, 128));
            }
            return ms.ToArray();
        }

        internal static byte[] Fixed(string text, int length)
        {
            var bytes = new byte[length];
            var src = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(src, bytes, Math.Min(length, src.Length));
            return bytes;
        }
    }

    /// <summary>
    /// Diagnosis overview: counts of active/inactive errors, warnings and information (u16 each) and the up time (u32).
    /// </summary>
    public class DiagnoseOverview
    {
        public ushort ActiveErrors { get; set; }
        public ushort ActiveWarnings { get; set; }
        public ushort ActiveInformation { get; set; }
        public ushort InactiveErrors { get; set; }
        public ushort InactiveWarnings { get; set; }
        public ushort InactiveInformation { get; set; }
        public uint UpTime { get; set; }

        // The checks the scan handler and device types of Zallevia.Scan read (counts above zero).
        public bool IsActiveErrorAvailable => ActiveErrors > 0;
        public bool IsActiveWarningAvailable => ActiveWarnings > 0;
        public bool IsActiveInformationAvailable => ActiveInformation > 0;
        public bool IsMessageAvailable => ActiveErrors + ActiveWarnings + ActiveInformation + InactiveErrors + InactiveWarnings + InactiveInformation > 0;

        public static DiagnoseOverview Parse(byte[] data)
        {
            if (data == null || data.Length < 16)
                return null;
            using (var r = new BinaryReader(new MemoryStream(data)))
                return new DiagnoseOverview
                {
                    ActiveErrors = r.ReadUInt16(), ActiveWarnings = r.ReadUInt16(), ActiveInformation = r.ReadUInt16(),
                    InactiveErrors = r.ReadUInt16(), InactiveWarnings = r.ReadUInt16(), InactiveInformation = r.ReadUInt16(),
                    UpTime = r.ReadUInt32()
                };
        }
    }

    /// <summary>
    /// Network information of a device (answer to UploadNetInformation): mac[6], dhcp u8, reserved u8, ip[4], mask[4], gateway[4],
    /// name char[32], orderCode char[32], serialNumber char[16], firmwareVersion char[16], genericInformation (rest).
    /// </summary>
    public class UploadNetInformation
    {
        public const int FixedLength = 6 + 2 + 12 + 32 + 32 + 16 + 16;

        public UploadNetInformation()
        {
        }

        /// <summary>
        /// The net information of a device known without a scan answer (address, device type, application type, name).
        /// </summary>
        public UploadNetInformation(IPAddress ipAddress, string deviceType, uint applicationType, string name)
        {
            IPAddress = ipAddress ?? IPAddress.Any;
            SetDeviceType(deviceType);
            HardwareTypeId = applicationType;
            Name = name ?? string.Empty;
        }

        public uint HardwareTypeId { get; set; }
        public byte[] MacAddress { get; set; } = new byte[6];
        public bool Dhcp { get; set; }
        /// <summary>
        /// Version of the net information the device sends (the byte after the DHCP flag); from 2 on the device also
        /// answers a unicast scan.
        /// </summary>
        public byte Version { get; set; }
        public IPAddress IPAddress { get; set; } = IPAddress.Any;
        public IPAddress SubnetMask { get; set; } = IPAddress.Any;
        public IPAddress Gateway { get; set; } = IPAddress.Any;
        public string Name { get; set; } = string.Empty;
        public string DeviceType { get; private set; } = string.Empty;
        public string OrderCode { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string FirmwareVersion { get; set; } = string.Empty;
        public byte[] GenericInformation { get; set; } = new byte[0];

        public string Mac => BitConverter.ToString(MacAddress).Replace('-', ':');

        public void SetDeviceType(string deviceType)
        {
            DeviceType = deviceType ?? string.Empty;
        }

        // The net information as the device side (CommandLayer/ServerCommandHandler.cs) keeps it: the addresses in use as text,
        // the static settings, DNS, TTL and connection state beside them.
        public string DeviceName => Name;
        public string MACAddress => Mac;
        public IPAddressType IPAddressType => Dhcp ? IPAddressType.Dynamic : IPAddressType.Static;
        public string IPv4Address => IPAddress.ToString();
        public string IPv4Netmask => SubnetMask.ToString();
        public string IPv4Gateway => Gateway.ToString();
        public string IPv4DNS { get; private set; } = string.Empty;
        public string IPv4StaticAddress { get; private set; } = string.Empty;
        public string IPv4StaticNetmask { get; private set; } = string.Empty;
        public string IPv4StaticGateway { get; private set; } = string.Empty;
        public string IPv4StaticDNS { get; private set; } = string.Empty;
        public int TTL { get; private set; }
        public byte ConnectionState { get; private set; }
        public uint ApplicationType => HardwareTypeId;
        public uint ApplicationVersion { get; private set; }
        public uint ApplicationVersionRevision { get; private set; }

        public void SetDeviceName(string name) => Name = name ?? string.Empty;
        public void SetMACAddress(string mac) => MacAddress = Header.ParseDestination(mac).Take(6).ToArray();
        /// <summary>
        /// A locally administered MAC (02-00) followed by the four bytes of the address; chosen because no file names how the device
        /// side forms it.
        /// </summary>
        public void InitMACAddress(IPAddress ipAddress) => MacAddress = new byte[] { 0x02, 0x00 }.Concat(ipAddress.GetAddressBytes().Take(4)).ToArray();
        public void SetIPAddressType(IPAddressType type) => Dhcp = type == IPAddressType.Dynamic;
        public void SetIPv4Address(string address) => IPAddress = IPAddress.Parse(address);
        public void SetIPv4Netmask(string netmask) => SubnetMask = IPAddress.Parse(netmask);
        public void SetIPv4Gateway(string gateway) => Gateway = IPAddress.Parse(gateway);
        public void SetIPv4DNS(string dns) => IPv4DNS = dns ?? string.Empty;
        public void SetIPv4StaticAddress(string address) => IPv4StaticAddress = address ?? string.Empty;
        public void SetIPv4StaticNetmask(string netmask) => IPv4StaticNetmask = netmask ?? string.Empty;
        public void SetIPv4StaticGateway(string gateway) => IPv4StaticGateway = gateway ?? string.Empty;
        public void SetIPv4StaticDNS(string dns) => IPv4StaticDNS = dns ?? string.Empty;
        public void SetTTL(int ttl) => TTL = ttl;
        public void SetConnectionState(byte connectionState) => ConnectionState = connectionState;
        public void SetSerialNumber(string serialNumber) => SerialNumber = serialNumber ?? string.Empty;
        public void SetApplicationType(uint applicationType) => HardwareTypeId = applicationType;
        public void SetApplicationVersion(uint version) => ApplicationVersion = version;
        public void SetApplicationVersionRevision(uint revision) => ApplicationVersionRevision = revision;
        public void SetGenericInformation(byte[] genericInformation) => GenericInformation = genericInformation ?? new byte[0];
        public void SetGenericInformation(string genericInformation) => GenericInformation = Encoding.ASCII.GetBytes(genericInformation ?? string.Empty);

        public static UploadNetInformation Parse(uint hardwareTypeId, byte[] data)
        {
            if (data == null || data.Length < FixedLength)
                return null;
            using (var r = new BinaryReader(new MemoryStream(data)))
            {
                var n = new UploadNetInformation { HardwareTypeId = hardwareTypeId, MacAddress = r.ReadBytes(6), Dhcp = r.ReadByte() != 0 };
                n.Version = r.ReadByte();
                n.IPAddress = new IPAddress(r.ReadBytes(4));
                n.SubnetMask = new IPAddress(r.ReadBytes(4));
                n.Gateway = new IPAddress(r.ReadBytes(4));
                n.Name = Encoding.ASCII.GetString(r.ReadBytes(32)).TrimEnd('\0');
                n.OrderCode = Encoding.ASCII.GetString(r.ReadBytes(32)).TrimEnd('\0');
                n.SerialNumber = Encoding.ASCII.GetString(r.ReadBytes(16)).TrimEnd('\0');
                n.FirmwareVersion = Encoding.ASCII.GetString(r.ReadBytes(16)).TrimEnd('\0');
                n.GenericInformation = r.ReadBytes(data.Length - FixedLength);
                return n;
            }
        }

        public byte[] ToArray()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write(MacAddress, 0, 6);
                w.Write((byte)(Dhcp ? 1 : 0));
                w.Write(Version);
                w.Write(IPAddress.GetAddressBytes());
                w.Write(SubnetMask.GetAddressBytes());
                w.Write(Gateway.GetAddressBytes());
                w.Write(DiagnosisDetailResponse.Fixed(Name, 32));
                w.Write(DiagnosisDetailResponse.Fixed(OrderCode, 32));
                w.Write(DiagnosisDetailResponse.Fixed(SerialNumber, 16));
                w.Write(DiagnosisDetailResponse.Fixed(FirmwareVersion, 16));
                w.Write(GenericInformation ?? new byte[0]);
            }
            return ms.ToArray();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", Name, Mac, IPAddress, FirmwareVersion);
        }
    }
}
