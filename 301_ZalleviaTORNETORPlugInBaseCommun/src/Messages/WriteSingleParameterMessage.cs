/*
 * Writes one parameter object. The request is the header, then index, subindex, the data-type byte
 * and the value, with the value encoded according to DataType. RequestDataLength must be computed
 * from the same DataType, so set DataType and ObjectData before CreateRequest. The reply must be
 * exactly 18 bytes and echo index, subindex and type.
 */
using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public class WriteSingleParameterMessage : Message
    {
        /// <summary>
        /// 14 header bytes plus index 2, subindex 1 and data type 1.
        /// </summary>
        private const int ResponseMessageSize = 18;

        public ushort ObjectIndex { get; set; }

        public byte ObjectSubindex { get; set; }

        public DataType DataType { get; set; }

        public Parameter ObjectData { get; set; }

        public override ServiceId ServiceId
        {
            get { return ServiceId.WriteParameter; }
        }

        /// <summary>
        /// Counts the 4 bytes of index, subindex and type plus the value size: UInt16 gives 4 + 2 =
        /// 6, String32 gives 4 + 32 = 36. Unkown throws, so an unset DataType fails here and in
        /// GetBytes.
        /// </summary>
        public override uint RequestDataLength
        {
            get
            {
                uint result = 4u;
                switch (DataType)
                {
                    case DataType.UInt08:
                    case DataType.SInt08:
                        result += 1;
                        break;
                    case DataType.UInt16:
                    case DataType.SInt16:
                        result += 2;
                        break;
                    case DataType.UInt32:
                    case DataType.SInt32:
                        result += 4;
                        break;
                    case DataType.UInt64:
                    case DataType.SInt64:
                        result += 8;
                        break;
                    case DataType.String16:
                    case DataType.Raw16:
                        result += 16;
                        break;
                    case DataType.String32:
                    case DataType.Raw32:
                        result += 32;
                        break;
                    case DataType.String64:
                    case DataType.Raw64:
                        result += 64;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return result;
            }
        }

        protected override void GetBytes(BinaryWriter writer)
        {
            base.GetBytes(writer);
            writer.Write(ObjectIndex);
            writer.Write(ObjectSubindex);
            // The type byte precedes the value, so the receiver knows how many value bytes follow.
            writer.Write((Byte) DataType);
            switch (DataType)
            {
                case DataType.UInt08:
                    writer.Write(ObjectData.UInt08);
                    break;
                case DataType.UInt16:
                    writer.Write(ObjectData.UInt16);
                    break;
                case DataType.UInt32:
                    writer.Write(ObjectData.UInt32);
                    break;
                case DataType.UInt64:
                    writer.Write(ObjectData.UInt64);
                    break;
                case DataType.SInt08:
                    writer.Write(ObjectData.SInt08);
                    break;
                case DataType.SInt16:
                    writer.Write(ObjectData.SInt16);
                    break;
                case DataType.SInt32:
                    writer.Write(ObjectData.SInt32);
                    break;
                case DataType.SInt64:
                    writer.Write(ObjectData.SInt64);
                    break;
                case DataType.String64:
                case DataType.String32:
                case DataType.String16:
                    var size = 0;
                    switch (DataType)
                    {
                        case DataType.String16:
                            size = 16;
                            break;
                        case DataType.String32:
                            size = 32;
                            break;
                        case DataType.String64:
                            size = 64;
                            break;
                    }
                    // The string goes through StringConverter with the type's fixed size of 16, 32
                    // or 64.
                    writer.Write(StringConverter.ConvertStringToBytes(size, ObjectData.String));
                    break;
                // Raw bytes are written as they are, so the array's length must equal the type's
                // 16, 32 or 64 for the header's data length to match the bytes sent.
                case DataType.Raw64:
                case DataType.Raw32:
                case DataType.Raw16:
                    writer.Write(ObjectData.Raw);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The length is checked before parsing, so a short or long reply throws before ParseHeader
        /// is reached.
        /// </summary>
        public override void ParseResponse(Byte[] response)
        {
            if (response.Length != ResponseMessageSize)
            {
                throw new ArgumentException("Wrong message length!");
            }
            using (var stream = new MemoryStream(response))
            {
                var reader = new BinaryReader(stream, System.Text.Encoding.ASCII);
                ParseHeader(reader.ReadBytes(14));
                if (ObjectIndex != reader.ReadUInt16())
                {
                    throw new ArgumentException("Wrong object index!");
                }
                if (ObjectSubindex != reader.ReadByte())
                {
                    throw new ArgumentException("Wrong object subindex!");
                }
                // The device must report the same data type that was sent; a different type is
                // treated as a failed write.
                if ((byte) DataType != reader.ReadByte())
                {
                    throw new ArgumentException("Wrong data type!");
                }
            }
        }
    }
}
