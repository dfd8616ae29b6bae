/*
 * Sends one signed 64-bit time value to the device and reads back a 16-bit return code. The value
 * is fixed by the constructor. GetContentBytes writes it as 8 bytes, matching the TimeSize that
 * MessageContentLength reports, and ParseMessageContent stores the leading UInt16 of the reply as
 * ReturnCode.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class SynchroniseTimeMessage : Message, ISynchroniseTimeMessage
    {
        protected const uint TimeSize = 8; // 64 bit
        protected const uint ReturnCodeSize = 2; // 2 byte 
        public override bool BlockTransferCompatible => false;


        public override Type[] RequestParameters
        {
            get
            {
                return new[]
                {
                    typeof(Int64)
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

        public Int64 Time { get; }

        /// <summary>
        /// The time is neither checked nor converted here; any value the caller passes, negative
        /// ones included, is sent as given.
        /// </summary>
        public SynchroniseTimeMessage(Int64 time, IMessenger messenger) : base(messenger)
        {
            Time = time;
        }

        public override string MethodName
        {
            get { return "Synchronize"; }
        }
        public override uint MessageContentLength
        {
            get { return TimeSize; }
        }

        /// <summary>
        /// BinaryWriter writes the Int64 as 8 little-endian bytes, so a time of 1 becomes 01 00 00
        /// 00 00 00 00 00.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(Time);
        }

        public override uint BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Only the return code is read. A reply shorter than two bytes makes ReadUInt16 throw
        /// EndOfStreamException.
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
    }
}
