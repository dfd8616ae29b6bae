/*
 * Defines the request and response layout of a stop command. The request carries two
 * single-precision floats, LimitD then LimitJ, both fixed at construction, and the response
 * carries one 16-bit return code. GetContentBytes writes the two floats, MessageContentLength
 * reports their combined 8 bytes, and ParseMessageContent turns the first two reply bytes into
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
    public abstract class StopMessage : Message, IStopMessage
    {
        protected const uint LimitDSize = 4; //4 byte float
        protected const uint LimitJSize = 4; //4 byte float
        protected const uint ReturnCodeSize = 2; // 2 byte
        public override bool BlockTransferCompatible => false;

        public override Type[] RequestParameters
        {
            get
            {
                return new[]
                {
                    typeof(float),
                    typeof(float)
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

        public float LimitD { get; }
        public float LimitJ { get; }
        /// <summary>
        /// The limits are get-only, so an instance sends the same values it was built with.
        /// </summary>
        public StopMessage(float limitD, float limitJ, IMessenger messenger) : base(messenger)
        {
            LimitD = limitD;
            LimitJ = limitJ;
        }

        public override string MethodName
        {
            get { return "STOP"; }
        }

        public override uint MessageContentLength
        {
            // This is 4 + 4 = 8, for the two float writes in GetContentBytes; changing either side
            // means changing the other.
            get { return LimitDSize + LimitJSize; }
        }

        /// <summary>
        /// BinaryWriter writes each float as 4 little-endian IEEE 754 bytes, LimitD first, in the
        /// same order as RequestParameters.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(LimitD);
            writer.Write(LimitJ);
        }

        public override uint BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Only the first two bytes are read and any later bytes are ignored. A reply shorter than
        /// two bytes makes ReadUInt16 throw EndOfStreamException before ReturnCode is set.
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
