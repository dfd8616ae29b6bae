/*
 * Represents the parameterless "Save Offset to Encoder" request, whose reply contains only a
 * return code. RequestParameters is empty, MessageContentLength is 0 and GetContentBytes writes no
 * bytes. ParseMessageContent converts the first two reply bytes, read little-endian, into
 * ReturnCode.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class SaveOffsetToEncoderMessage : Message, ISaveOffsetToEncoderMessage
    {
        public override Boolean BlockTransferCompatible => false;

        public override Type[] RequestParameters => new Type[] { };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16)
                                                     };

        public SaveOffsetToEncoderMessage(IMessenger messenger)
            : base(messenger)
        {
        }

        public override String MethodName => "Save Offset to Encoder";
        public override uint MessageContentLength => 0;

        public override uint BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Later reply bytes are ignored. Fewer than two bytes make ReadUInt16 throw
            // EndOfStreamException.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
        }
    }
}
