/*
 * Requests the connection ID with an empty body and reads back a return code followed by a 32-bit
 * connection ID. GetContentBytes writes nothing, which matches a content length of 0.
 * ParseMessageContent fills ReturnCode and then ConnectionId.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class GetConnectionIdMessage : Message, IGetConnectionIdMessage
    {
        protected const UInt32 ConnectionIdSize = 4;
        protected const UInt32 ReturnCodeSize = 2;

        public GetConnectionIdMessage(IMessenger messenger)
            : base(messenger)
        {
        }

        public override Boolean BlockTransferCompatible => false;

        /// <summary>
        /// Stays 0 until a reply has been parsed.
        /// </summary>
        public UInt32 ConnectionId { get; private set; }

        public override String MethodName => "GetConnectionId";

        public override UInt32 MessageContentLength => 0;

        public override Type[] RequestParameters => new Type[] { };

        public override Type[] ResponseParameters => new[] { typeof(UInt16), typeof(UInt32) }; //return code, connectionID

        protected override void GetContentBytes(BinaryWriter writer)
        {
        }

        public override UInt32 BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);
                var returnCodeID = reader.ReadUInt16();
                ReturnCode = (Interfaces.Communication.MethodReturnCode)returnCodeID;
                // The reply needs six bytes, two for the code and four for the ID. With fewer,
                // ReadUInt32 throws EndOfStreamException after ReturnCode has already been set.
                ConnectionId = reader.ReadUInt32();
            }
        }
    }
}
