/*
 * Describes a request that carries no payload and expects a single 16-bit return code back, built
 * on the base Message. GetContentBytes writes nothing, which matches a content length of 0.
 * ParseMessageContent reads the first two bytes of the reply into ReturnCode.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class AckDiagnosisAllMessage : Message,
        IAckDiagnosisAllMessage
    {
        protected const UInt32 ReturnCodeSize = 2;

        public AckDiagnosisAllMessage(IMessenger messenger)
            : base(messenger)
        {
        }

        public override Boolean BlockTransferCompatible => false;

        public override String MethodName => "Acknowledge diagnosis message";

        public override UInt32 MessageContentLength => 0;

        public override Type[] RequestParameters => new Type[] { };

        public override Type[] ResponseParameters => new[] { typeof(UInt16) }; //return code

        protected override void GetContentBytes(BinaryWriter writer)
        {
        }

        public override UInt32 BlockCount => 1;

        /// <summary>
        /// The reply must hold at least two bytes, or ReadUInt16 throws EndOfStreamException; any
        /// bytes after the first two are ignored.
        /// </summary>
        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);
                var returnCodeID = reader.ReadUInt16();
                // Enum casts do not check range, so an unknown code comes through as an undefined
                // MethodReturnCode value.
                ReturnCode = (Interfaces.Communication.MethodReturnCode)returnCodeID;
            }
        }
    }
}
