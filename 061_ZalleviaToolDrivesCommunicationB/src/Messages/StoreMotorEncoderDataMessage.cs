/*
 * Sends a file path to the device as a length-prefixed, zero-terminated UTF-8 string and reads
 * back a 16-bit return code. Path is set by the constructor or its setter, and it feeds both
 * MessageContentLength and GetContentBytes. It must be non-null, and it must not change between
 * those two calls, or the declared length will differ from the bytes written.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class StoreMotorEncoderDataMessage : Message, IStoreMotorEncoderDataMessage
    {
        public override bool BlockTransferCompatible => false;


        public override Type[] RequestParameters
        {
            get
            {
                return new[]
                {
                    typeof(UInt32),
                    typeof(Byte)
                };

            }
        }
        public override Type[] ResponseParameters
        {
            get
            {
                return new[]
                {
                    typeof(UInt16)
                };
            }
        }

        public StoreMotorEncoderDataMessage(string path, IMessenger messenger) : base(messenger)
        {
            Path = path;
        }

        public override string MethodName
        {
            get { return "Store Motor Encoder Data Message"; }
        }
        public override uint MessageContentLength
        {
            // This is the 4-byte length prefix, the UTF-8 bytes of Path and one terminator byte,
            // so "abc" gives 4 + 3 + 1 = 8. A null Path makes GetBytes throw
            // ArgumentNullException.
            get { return (uint)(sizeof(UInt32) + Encoding.UTF8.GetBytes(Path).Length + 1); }
        }

        public override UInt32 BlockCount
        {
            get { return 1; }
        }

        public string Path { get; set; }

        public UInt16 AnswerSlot { get; set; }

        /// <summary>
        /// Only the leading return code is read. A reply shorter than two bytes makes ReadUInt16
        /// throw EndOfStreamException.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream responseStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(responseStream, Encoding.UTF8);
                UInt16 returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;
            }
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
            // This is the UTF-8 byte count of Path, matching the bytes written below. For a
            // non-ASCII path such as "é", the prefix says 2 and 2 bytes follow.
            int pathLenght = Encoding.UTF8.GetBytes(Path).Length;
            // The prefix goes out as a 4-byte little-endian int and does not count the terminator,
            // so for "abc" it is 3 while 8 bytes are written in all.
            writer.Write(pathLenght);
            // Bytes are written one at a time, so BinaryWriter adds no prefix of its own and the
            // stream holds exactly the bytes counted above.
            foreach (byte c in Encoding.UTF8.GetBytes(Path))
            {
                writer.Write(c);
            }
            writer.Write((Byte)0); //Zero Termination
        }
    }
}
