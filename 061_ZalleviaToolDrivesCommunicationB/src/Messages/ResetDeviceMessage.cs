/*
 * Describes a parameterless device request, named "Reset Device", whose reply carries only a
 * return code. No request payload is produced: RequestParameters is empty, MessageContentLength is
 * 0 and GetContentBytes writes nothing. ParseMessageContent reads the first two reply bytes as a
 * little-endian UInt16 into ReturnCode.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class ResetDeviceMessage : Message, IResetDeviceMessage
    {
        public override Boolean BlockTransferCompatible => false;

        public override Type[] RequestParameters => new Type[] { };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16)
                                                     };

        public ResetDeviceMessage(IMessenger messenger)
            : base(messenger)
        {
        }

        public override String MethodName => "Reset Device";
        public override uint MessageContentLength => 0;

        public override uint BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Any bytes after the first two are ignored. A reply shorter than two bytes makes
            // ReadUInt16 throw EndOfStreamException.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
        }
    }
}
