/*
 * Reads one parameter object by index and subindex. The request is the header plus 4 bytes. The
 * reply must echo the index and subindex; its data-type byte then replaces DataType and picks how
 * the value is read into ObjectData. Unlike the multi-object reply, it has no return-code byte.
 * ImportObjectData fills the same results without a reply.
 */
using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public class ReadSingleParameterMessage : Message
    {
        public ushort ObjectIndex { get; set; }

        public byte ObjectSubindex { get; set; }

        /// <summary>
        /// Never assigned here, so 0 is sent.
        /// </summary>
        public byte ObjectReserved { get; protected set; }

        public DataType DataType { get; set; }

        public Parameter ObjectData { get; protected set; }

        public override ServiceId ServiceId
        {
            get { return ServiceId.ReadParameter; }
        }

        public override uint RequestDataLength
        {
            // Index 2, subindex 1 and reserved 1 bytes.
            get { return 4; }
        }

        protected override void GetBytes(BinaryWriter writer)
        {
            base.GetBytes(writer);
            writer.Write(ObjectIndex);
            writer.Write(ObjectSubindex);
            writer.Write(ObjectReserved);
        }

        /// <summary>
        /// The total length is not checked first; a reply that ends early makes the next
        /// BinaryReader call throw EndOfStreamException.
        /// </summary>
        public override void ParseResponse(Byte[] response)
        {
            using (var stream = new MemoryStream(response))
            {
                var reader = new BinaryReader(stream, System.Text.Encoding.ASCII);
                // ReadBytes returns fewer bytes at the end of the stream, and ParseHeader then
                // rejects that length.
                ParseHeader(reader.ReadBytes(14));
                if (ObjectIndex != reader.ReadUInt16())
                {
                    throw new ArgumentException("Wrong object index!");
                }
                if (ObjectSubindex != reader.ReadByte())
                {
                    throw new ArgumentException("Wrong object subindex!");
                }
                // Whatever type the caller set is overwritten by the type the device reports, so
                // DataType after parsing describes ObjectData.
                DataType = (DataType) reader.ReadByte();
                var parameter = new Parameter();
                switch (DataType)
                {
                    case DataType.UInt08:
                        parameter.UInt08 = reader.ReadByte();
                        break;
                    case DataType.UInt16:
                        parameter.UInt16 = reader.ReadUInt16();
                        break;
                    case DataType.UInt32:
                        parameter.UInt32 = reader.ReadUInt32();
                        break;
                    case DataType.UInt64:
                        parameter.UInt64 = reader.ReadUInt64();
                        break;
                    case DataType.SInt08:
                        parameter.SInt08 = reader.ReadSByte();
                        break;
                    case DataType.SInt16:
                        parameter.SInt16 = reader.ReadInt16();
                        break;
                    case DataType.SInt32:
                        parameter.SInt32 = reader.ReadInt32();
                        break;
                    case DataType.SInt64:
                        parameter.SInt64 = reader.ReadInt64();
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
                        // The type fixes the byte count, so exactly 16, 32 or 64 bytes are
                        // consumed whatever the text length.
                        parameter.String = StringConverter.ConvertBytesToString(reader.ReadBytes(size));
                        break;
                    case DataType.Raw16:
                        parameter.Raw = reader.ReadBytes(16);
                        break;
                    case DataType.Raw32:
                        parameter.Raw = reader.ReadBytes(32);
                        break;
                    case DataType.Raw64:
                        parameter.Raw = reader.ReadBytes(64);
                        break;
                    // Unkown or an unlisted code throws before ObjectData is assigned, so the
                    // previous value remains.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                ObjectData = parameter;
            }
        }

        /// <summary>
        /// Supplies a result without parsing a reply: acknowledge becomes 0, and the given type and
        /// value are stored.
        /// </summary>
        public void ImportObjectData(DataType dataType, Parameter objectData)
        {
            Acknowledge = 0x00;
            DataType = dataType;
            ObjectData = objectData;
        }
    }
}
