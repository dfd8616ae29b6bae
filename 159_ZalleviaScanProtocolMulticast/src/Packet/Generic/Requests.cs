using System;
using System.IO;
using System.Net;
using System.Text;

namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    /// <summary>
    /// Identify request: one byte with the identification mode (0 default blinking, 1 on, 2 off).
    /// </summary>
    public class Identify
    {
        public enum Identification : byte
        {
            Default = 0,
            On = 1,
            Off = 2
        }

        public Identify(Identification mode)
        {
            Mode = mode;
        }

        public Identification Mode { get; private set; }

        public byte[] ToArray()
        {
            return new[] { (byte)Mode };
        }
    }

    /// <summary>
    /// Test mode request: one byte with the mode (0 off, 1 on), then the parameters as zero terminated ASCII text.
    /// </summary>
    public class TestModeRequest
    {
        public enum TestMode : byte
        {
            Off = 0,
            On = 1
        }

        public TestModeRequest(TestMode mode, string parameters)
        {
            Mode = mode;
            Parameters = parameters ?? string.Empty;
        }

        public TestMode Mode { get; private set; }

        public string Parameters { get; private set; }

        public byte[] ToArray()
        {
            byte[] text = Encoding.ASCII.GetBytes(Parameters);
            byte[] bytes = new byte[text.Length + 2];
            bytes[0] = (byte)Mode;
            Array.Copy(text, 0, bytes, 1, text.Length);
            return bytes;
        }
    }

    /// <summary>
    /// Diagnosis detail request: a flag byte selecting the messages (bit 0 active errors, 1 active warnings,
    /// 2 active information, 3 inactive errors, 4 inactive warnings, 5 inactive information; the default asks for all)
    /// and the up time (u32) from which on messages are wanted.
    /// </summary>
    public class DiagnosisDetailRequest
    {
        public DiagnosisDetailRequest() : this(true, true, true, true, true, true, 0)
        {
        }

        public DiagnosisDetailRequest(bool activeError, bool activeWarning, bool activeInformation, bool inactiveError,
            bool inactiveWarning, bool inactiveInformation, int upTime)
        {
            Selection = (byte)((activeError ? 1 : 0) | (activeWarning ? 2 : 0) | (activeInformation ? 4 : 0) |
                               (inactiveError ? 8 : 0) | (inactiveWarning ? 16 : 0) | (inactiveInformation ? 32 : 0));
            UpTime = upTime;
        }

        public byte Selection { get; private set; }

        public int UpTime { get; private set; }

        public byte[] ToArray()
        {
            byte[] bytes = new byte[8];
            bytes[0] = Selection;
            BitConverter.GetBytes(UpTime).CopyTo(bytes, 4);
            return bytes;
        }
    }

    /// <summary>
    /// Diagnosis clear request (clears the inactive messages): no data.
    /// </summary>
    public class DiagnosisClear
    {
        public byte[] ToArray()
        {
            return new byte[0];
        }
    }

    /// <summary>
    /// Net information download: the settings a device takes over, in the layout of the net information answer
    /// (mac[6], dhcp u8, reserved u8, ip[4], mask[4], gateway[4], name char[32]) followed by dns[4] and password char[32].
    /// Built from the device's net information answer, so fields not set keep the device's values.
    /// </summary>
    public class DownloadNetInformation
    {
        public DownloadNetInformation(UploadNetInformation uploadNetInformation)
        {
            MacAddress = (byte[])uploadNetInformation.MacAddress.Clone();
            IPAddressType = uploadNetInformation.Dhcp ? IPAddressType.Dynamic : IPAddressType.Static;
            IPv4StaticAddress = uploadNetInformation.IPAddress.ToString();
            IPv4StaticNetmask = uploadNetInformation.SubnetMask.ToString();
            IPv4StaticGateway = uploadNetInformation.Gateway.ToString();
            IPv4StaticDNS = IPAddress.Any.ToString();
            DeviceName = uploadNetInformation.Name;
            Password = string.Empty;
        }

        public byte[] MacAddress { get; private set; }

        public IPAddressType IPAddressType { get; set; }

        public string IPv4StaticAddress { get; set; }

        public string IPv4StaticNetmask { get; set; }

        public string IPv4StaticGateway { get; set; }

        public string IPv4StaticDNS { get; set; }

        public string DeviceName { get; set; }

        public string Password { get; set; }

        public byte[] ToArray()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(MacAddress, 0, 6);
                writer.Write((byte)(IPAddressType == IPAddressType.Dynamic ? 1 : 0));
                writer.Write((byte)0);
                writer.Write(Address(IPv4StaticAddress));
                writer.Write(Address(IPv4StaticNetmask));
                writer.Write(Address(IPv4StaticGateway));
                writer.Write(Text(DeviceName, 32));
                writer.Write(Address(IPv4StaticDNS));
                writer.Write(Text(Password, 32));
                writer.Flush();
                return stream.ToArray();
            }
        }

        private static byte[] Address(string text)
        {
            IPAddress address;
            return IPAddress.TryParse(text ?? string.Empty, out address) ? address.GetAddressBytes() : new byte[4];
        }

        private static byte[] Text(string text, int length)
        {
            byte[] bytes = new byte[length];
            byte[] ascii = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(ascii, bytes, Math.Min(ascii.Length, length - 1));
            return bytes;
        }
    }
}
