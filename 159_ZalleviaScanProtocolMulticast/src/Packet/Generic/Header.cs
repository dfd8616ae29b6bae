// The generic protocol header (IHeader) that Command/GenericCommand/MulticastLogger use. Wire layout (little endian,
// 48 bytes): name[4] "FGMC", id u32, hardwareTypeId u32, destinationId[16] (device MAC in the first 6 bytes; all zero =
// broadcast), command i16, commandVersion u16, errorCode i16, segmentIndex u16, segmentCount u16, flowControl u16,
// dataLength u32, reserved u32. An answer carries the request id with the top bit set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    public class Header : IHeader
    {
        public const int HeaderLength = 48;
        public const uint AnswerFlag = 0x80000000;
        private static int nextId = Environment.TickCount & 0x3FFFFFFF;

        private byte[] destinationId = new byte[16];

        public Header()
        {
            CreateNewPacketId();
        }

        public Header(uint hardwareTypeId, byte[] destinationId, int command, ushort commandVersion)
            : this()
        {
            HardwareTypeId = hardwareTypeId;
            DestinationId = destinationId;
            Command = command;
            CommandVersion = commandVersion;
        }

        /// <summary>
        /// Destination given as MAC text ("00:0E:F0:11:22:33" / "00-0E-..."); empty = broadcast.
        /// </summary>
        public Header(uint hardwareTypeId, string destinationId, int command, ushort commandVersion)
            : this(hardwareTypeId, ParseDestination(destinationId), command, commandVersion)
        {
        }

        protected virtual string HeaderName => "FGMC";

        public string Name => HeaderName;

        public uint Id { get; protected set; }

        public uint ExpectedAnswerId => CalcExpectedAnswerId(Id);

        public uint HardwareTypeId { get; set; }

        public byte[] DestinationId
        {
            get { return destinationId; }
            set
            {
                destinationId = new byte[16];
                if (value != null)
                    Array.Copy(value, destinationId, Math.Min(16, value.Length));
            }
        }

        public int Command { get; set; }

        public ushort CommandVersion { get; set; }

        public short ErrorCode { get; set; }

        public uint SegmentIndex { get; set; }

        public uint SegmentCount { get; set; } = 1;

        public SegmentLayer.FlowControl FlowControl { get; set; }

        public uint Length { get; protected set; }

        public string UniquePacketIdentifier => string.Format("{0}:{1:X8}", Name, Id & ~AnswerFlag);

        public string UniqueDeviceIdentifier => string.Format("{0:X8}-{1}", HardwareTypeId, BitConverter.ToString(destinationId, 0, 6));

        public bool SendErrorSupported => true;

        public bool IsCommandSupported => Command > 0;

        public object NativeData => ToArray();

        public static byte[] ParseDestination(string text)
        {
            var result = new byte[16];
            if (string.IsNullOrEmpty(text))
                return result;
            var parts = text.Split(':', '-', ' ');
            for (int i = 0; i < parts.Length && i < 16; i++)
                result[i] = Convert.ToByte(parts[i], 16);
            return result;
        }

        public bool IsBroadcast()
        {
            return !IsDirected() && HardwareTypeId == 0;
        }

        public bool IsDirected()
        {
            return destinationId.Any(b => b != 0) && !destinationId.Take(6).All(b => b == 0xFF);
        }

        public bool IsFamilyBroadcast(uint hardwareTypeId)
        {
            return !IsDirected() && HardwareTypeId == hardwareTypeId;
        }

        public bool IsAddressedToMe(uint hardwareTypeId, byte[] destination)
        {
            if (IsBroadcast() || IsFamilyBroadcast(hardwareTypeId))
                return true;
            var mine = new byte[16];
            if (destination != null)
                Array.Copy(destination, mine, Math.Min(16, destination.Length));
            return (HardwareTypeId == 0 || HardwareTypeId == hardwareTypeId) && mine.SequenceEqual(destinationId);
        }

        public bool IsPacketLengthValid(uint dataLength)
        {
            return dataLength == Length;
        }

        public bool IsPacketAnswerValid(IHeader receivedHeader)
        {
            return receivedHeader != null && receivedHeader.Name == Name && receivedHeader.Id == ExpectedAnswerId;
        }

        public bool IsCommandResponseValid(IHeader receivedHeader, uint dataLength)
        {
            return IsPacketAnswerValid(receivedHeader) && IsCommandCompatible(receivedHeader.Command) && receivedHeader.IsPacketLengthValid(dataLength);
        }

        public bool IsCommandCompatible(int receivedCmd)
        {
            return receivedCmd == Command;
        }

        public IHeader Clone()
        {
            return (Header)MemberwiseClone();
        }

        public IHeader CloneAsAck()
        {
            var ack = (Header)Clone();
            ack.Id = ExpectedAnswerId;
            ack.FlowControl = SegmentLayer.FlowControl.Ack;
            ack.Length = 0;
            return ack;
        }

        public void SetDataLength(uint length)
        {
            Length = length;
        }

        public void SetErrorCode(short code)
        {
            ErrorCode = code;
        }

        public void CreateNewPacketId()
        {
            Id = (uint)(Interlocked.Increment(ref nextId) & 0x7FFFFFFF);
        }

        public uint CalcExpectedAnswerId(uint id)
        {
            return id | AnswerFlag;
        }

        /// <summary>
        /// Marks this header as the answer to a request header (same id with the answer flag).
        /// </summary>
        public void SetAnswerTo(IHeader request)
        {
            Id = CalcExpectedAnswerId(request.Id);
        }

        public bool IsSameHeader(IHeader header)
        {
            return header != null && header.Name == Name && header.Id == Id;
        }

        public byte[] ToArray()
        {
            var ms = new MemoryStream(HeaderLength);
            using (var w = new BinaryWriter(ms))
            {
                w.Write(Encoding.ASCII.GetBytes(Name.PadRight(4).Substring(0, 4)));
                w.Write(Id);
                w.Write(HardwareTypeId);
                w.Write(destinationId);
                w.Write((short)Command);
                w.Write(CommandVersion);
                w.Write(ErrorCode);
                w.Write((ushort)SegmentIndex);
                w.Write((ushort)SegmentCount);
                w.Write((ushort)FlowControl);
                w.Write(Length);
                w.Write(0u);
            }
            return ms.ToArray();
        }

        protected virtual Header CreateEmpty()
        {
            return new Header();
        }

        /// <summary>
        /// Reads a header of this kind from a packet; null when the packet is too short or carries another name.
        /// </summary>
        public IHeader GetHeader(byte[] data, out byte[] remaining)
        {
            remaining = null;
            if (data == null || data.Length < HeaderLength || Encoding.ASCII.GetString(data, 0, 4) != Name.PadRight(4).Substring(0, 4))
                return null;
            var h = CreateEmpty();
            using (var r = new BinaryReader(new MemoryStream(data)))
            {
                r.ReadBytes(4);
                h.Id = r.ReadUInt32();
                h.HardwareTypeId = r.ReadUInt32();
                h.destinationId = r.ReadBytes(16);
                h.Command = r.ReadInt16();
                h.CommandVersion = r.ReadUInt16();
                h.ErrorCode = r.ReadInt16();
                h.SegmentIndex = r.ReadUInt16();
                h.SegmentCount = r.ReadUInt16();
                h.FlowControl = (SegmentLayer.FlowControl)r.ReadUInt16();
                h.Length = r.ReadUInt32();
                r.ReadUInt32();
            }
            remaining = data.Skip(HeaderLength).ToArray();
            return h;
        }

        public object GetDiagnoseOverview(byte[] data)
        {
            return DiagnoseOverview.Parse(data);
        }

        public object GetUploadNetInformation(byte[] data)
        {
            return UploadNetInformation.Parse(HardwareTypeId, data);
        }

        public void GetModuleVersion(byte[] data, ModuleVersions moduleVersions)
        {
            if (data == null)
                return;
            foreach (var kv in ModuleVersions.CreateFrom(data, new[] { '\0', ';', '\n' }))
                moduleVersions[kv.Key] = kv.Value;
        }

        public void GetSupportedCommands(byte[] data, CommandList commands)
        {
            if (data == null)
                return;
            for (int i = 0; i + 4 <= data.Length; i += 4)
                commands.Add(new SupportedCommandsResponse(BitConverter.ToInt16(data, i), BitConverter.ToUInt16(data, i + 2)));
        }

        /// <summary>
        /// Adds the detail records of the data to the list; returns how many were read.
        /// </summary>
        public int GetDiagnosisDetail(byte[] data, List<DiagnosisDetailResponse> diagnosisDetailList)
        {
            if (data == null)
                return 0;
            var count = 0;
            for (int i = 0; i + DiagnosisDetailResponse.RecordLength <= data.Length; i += DiagnosisDetailResponse.RecordLength, count++)
                diagnosisDetailList.Add(DiagnosisDetailResponse.Parse(data, i));
            return count;
        }

        public string GetFirmwareVersion(byte[] data)
        {
            return data == null || data.Length == 0 ? null : Encoding.ASCII.GetString(data).TrimEnd('\0');
        }

        public byte[] GetReadFileData(byte[] data)
        {
            return data;
        }
    }
}
