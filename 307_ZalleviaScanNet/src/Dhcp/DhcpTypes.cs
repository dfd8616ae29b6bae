using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Zallevia.Scan.Net.Dhcp
{
    // Types the DHCP classes use; values are the RFC 2131/2132 wire values.

    public enum DhcpOperationCode : byte
    {
        BootRequest = 1,
        BootReply = 2
    }

    public enum HardwareAddressType : byte
    {
        Ethernet = 1,
        Ieee802 = 6
    }

    [Flags]
    public enum DhcpFlags : ushort
    {
        None = 0,
        Broadcast = 0x8000
    }

    public enum DhcpMessageType : byte
    {
        Discover = 1,
        Offer = 2,
        Request = 3,
        Decline = 4,
        Ack = 5,
        Nak = 6,
        Release = 7,
        Inform = 8
    }

    public enum DhcpOptionCode : byte
    {
        Pad = 0,
        SubnetMask = 1,
        TimeOffset = 2,
        RouterOption = 3,
        DomainNameServerOption = 6,
        HostName = 12,
        DomainName = 15,
        RequestedIpAddress = 50,
        IpAddressLeaseTime = 51,
        OptionOverload = 52,
        DhcpMessageType = 53,
        ServerIdentifier = 54,
        ParameterRequestList = 55,
        Message = 56,
        MaximumDhcpMessageSize = 57,
        RenewalTimeValue = 58,
        RebindingTimeValue = 59,
        VendorClassIdentifier = 60,
        ClientIdentifier = 61,
        End = 255
    }

    /// <summary>
    /// The options of one message by code, with typed access to the ones the handlers read and write.
    /// </summary>
    [Serializable]
    public class DhcpOptions : Dictionary<DhcpOptionCode, DhcpOption>
    {
        public DhcpOptions()
        {
        }

        public DhcpOptions(DhcpOptions source)
        {
            if (source == null)
                return;
            foreach (var option in source.Values)
                this[option.Code] = new DhcpOption(option.Code, option.Data.ToArray());
        }

        protected DhcpOptions(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        private DhcpOption Get(DhcpOptionCode code)
        {
            DhcpOption option;
            return TryGetValue(code, out option) ? option : null;
        }

        private void Set(DhcpOptionCode code, DhcpOption option)
        {
            if (option == null)
                Remove(code);
            else
                this[code] = option;
        }

        public DhcpMessageType? MessageType
        {
            get { var o = Get(DhcpOptionCode.DhcpMessageType); return o == null ? (DhcpMessageType?)null : (DhcpMessageType)DhcpConvert.ToByte(o); }
            set { Set(DhcpOptionCode.DhcpMessageType, value == null ? null : DhcpConvert.ToOption(DhcpOptionCode.DhcpMessageType, (byte)value.Value)); }
        }

        public IPAddress SubnetMask
        {
            get { var o = Get(DhcpOptionCode.SubnetMask); return o == null ? null : DhcpConvert.ToIpAddress(o); }
            set { Set(DhcpOptionCode.SubnetMask, value == null ? null : DhcpConvert.ToOption(DhcpOptionCode.SubnetMask, value)); }
        }

        public IPAddress ServerIdentifier
        {
            get { var o = Get(DhcpOptionCode.ServerIdentifier); return o == null ? null : DhcpConvert.ToIpAddress(o); }
            set { Set(DhcpOptionCode.ServerIdentifier, value == null ? null : DhcpConvert.ToOption(DhcpOptionCode.ServerIdentifier, value)); }
        }

        public IPAddress RequestedIpAddress
        {
            get { var o = Get(DhcpOptionCode.RequestedIpAddress); return o == null ? null : DhcpConvert.ToIpAddress(o); }
            set { Set(DhcpOptionCode.RequestedIpAddress, value == null ? null : DhcpConvert.ToOption(DhcpOptionCode.RequestedIpAddress, value)); }
        }

        public IPAddress[] Router
        {
            get { var o = Get(DhcpOptionCode.RouterOption); return o == null ? null : DhcpConvert.ToIpAddresses(o); }
            set { Set(DhcpOptionCode.RouterOption, value == null ? null : DhcpConvert.ToOption(DhcpOptionCode.RouterOption, value)); }
        }

        public IPAddress[] DomainNameServer
        {
            get { var o = Get(DhcpOptionCode.DomainNameServerOption); return o == null ? null : DhcpConvert.ToIpAddresses(o); }
            set { Set(DhcpOptionCode.DomainNameServerOption, value == null ? null : DhcpConvert.ToOption(DhcpOptionCode.DomainNameServerOption, value)); }
        }

        public uint IpAddressLeaseTime
        {
            get { var o = Get(DhcpOptionCode.IpAddressLeaseTime); return o == null ? 0 : DhcpConvert.ToUInt(o); }
            set { Set(DhcpOptionCode.IpAddressLeaseTime, DhcpConvert.ToOption(DhcpOptionCode.IpAddressLeaseTime, value)); }
        }

        public uint RenewalTimeValue
        {
            get { var o = Get(DhcpOptionCode.RenewalTimeValue); return o == null ? 0 : DhcpConvert.ToUInt(o); }
            set { Set(DhcpOptionCode.RenewalTimeValue, DhcpConvert.ToOption(DhcpOptionCode.RenewalTimeValue, value)); }
        }

        public uint RebindingTimeValue
        {
            get { var o = Get(DhcpOptionCode.RebindingTimeValue); return o == null ? 0 : DhcpConvert.ToUInt(o); }
            set { Set(DhcpOptionCode.RebindingTimeValue, DhcpConvert.ToOption(DhcpOptionCode.RebindingTimeValue, value)); }
        }

        public string HostName
        {
            get { return DhcpConvert.ToString(Get(DhcpOptionCode.HostName)); }
            set { Set(DhcpOptionCode.HostName, value == null ? null : DhcpConvert.ToOption(DhcpOptionCode.HostName, value)); }
        }

        public DhcpOptionCode[] ParameterRequestList
        {
            get { var o = Get(DhcpOptionCode.ParameterRequestList); return o == null ? new DhcpOptionCode[0] : o.Data.Select(b => (DhcpOptionCode)b).ToArray(); }
            set { Set(DhcpOptionCode.ParameterRequestList, value == null ? null : new DhcpOption(DhcpOptionCode.ParameterRequestList, value.Select(c => (byte)c).ToArray())); }
        }
    }

    /// <summary>
    /// Writes and reads the options section: magic cookie 99.130.83.99, code/length/data entries, End.
    /// </summary>
    public class DhcpOptionsSerializer
    {
        public static readonly DhcpOptionsSerializer Default = new DhcpOptionsSerializer();

        private static readonly byte[] MagicCookie = { 99, 130, 83, 99 };

        public void Serialize(DhcpOptions options, BinaryWriter writer, bool optionsOverload)
        {
            writer.Write(MagicCookie);
            foreach (var option in options.Values)
            {
                if (option.Code == DhcpOptionCode.Pad || option.Code == DhcpOptionCode.End)
                    continue;
                if (!optionsOverload && option.Code == DhcpOptionCode.OptionOverload)
                    continue;
                writer.Write((byte)option.Code);
                writer.Write((byte)option.Data.Length);
                writer.Write(option.Data);
            }
            writer.Write((byte)DhcpOptionCode.End);
        }

        public DhcpOptions Deserialize(BinaryReader reader)
        {
            var options = new DhcpOptions();
            var stream = reader.BaseStream;
            if (stream.Length - stream.Position < 4)
                return options;
            var cookie = reader.ReadBytes(4);
            if (!cookie.SequenceEqual(MagicCookie))
                throw new InvalidDataException("Invalid DHCP magic cookie");
            while (stream.Position < stream.Length)
            {
                var code = (DhcpOptionCode)reader.ReadByte();
                if (code == DhcpOptionCode.End)
                    break;
                if (code == DhcpOptionCode.Pad)
                    continue;
                var length = reader.ReadByte();
                options[code] = new DhcpOption(code, reader.ReadBytes(length));
            }
            return options;
        }
    }
}
