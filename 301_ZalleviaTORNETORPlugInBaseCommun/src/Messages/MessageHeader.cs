// The FEDP method 136 reads the data length of an answer from its header before the rest of the answer arrives. The
// layout is the one Message.ParseHeader reads.
using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    /// <summary>The 14-byte FEDP header: service id, message id, data length, acknowledge, reserved.</summary>
    public class MessageHeader
    {
        public const int Size = 14;

        public ServiceId ServiceId { get; private set; }

        public uint MessageId { get; private set; }

        /// <summary>Number of data bytes after the header.</summary>
        public uint DataLength { get; private set; }

        public byte Acknowledge { get; private set; }

        public void Parse(byte[] header)
        {
            if (header == null || header.Length != Size)
            {
                throw new ArgumentException("Wrong header length!");
            }
            using (var reader = new BinaryReader(new MemoryStream(header)))
            {
                ServiceId = (ServiceId)reader.ReadByte();
                MessageId = reader.ReadUInt32();
                DataLength = reader.ReadUInt32();
                Acknowledge = reader.ReadByte();
            }
        }
    }
}
