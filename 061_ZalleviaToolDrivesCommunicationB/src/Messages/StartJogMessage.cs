/*
 * Encodes the "Jog" request as a single UInt32 Direction and reads a UInt16 return code from the
 * reply. The constructor fixes Direction, and GetContentBytes writes it as four little-endian
 * bytes. MessageContentLength reports the same four bytes through DirectionSize.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class StartJogMessage : Message, IStartJogMessage
    {
        /// <summary>
        /// Four bytes for Direction and two for the return code.
        /// </summary>
        protected const uint DirectionSize = sizeof(UInt32);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        public override Boolean BlockTransferCompatible => false;

        public override Type[] RequestParameters => new[]
                                                    {
                                                        typeof(UInt32)
                                                    };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16)
                                                     };

        /// <summary>
        /// Passed on unchanged; no range check is made here, so any UInt32 is sent as given.
        /// </summary>
        public UInt32 Direction { get; }

        public StartJogMessage(UInt32 direction, IMessenger messenger)
            : base(messenger)
        {
            this.Direction = direction;
        }

        public override String MethodName => "Jog";

        public override uint MessageContentLength => StartJogMessage.DirectionSize;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            // Direction 1 is written as 01 00 00 00.
            writer.Write(this.Direction);
        }

        public override uint BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Only the return code is read; later reply bytes are ignored, and fewer than two
            // bytes throw EndOfStreamException.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;
        }
    }
}
