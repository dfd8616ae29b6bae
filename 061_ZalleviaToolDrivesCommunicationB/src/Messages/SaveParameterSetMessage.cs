/*
 * Sends the "Save Parameter Set" request carrying one UInt16 slot and reads back a return code and
 * an answer slot. The constructor sets Slot, GetContentBytes writes it, and ParseMessageContent
 * stores the two reply values in ReturnCode and AnswerSlot. Because Slot has a public setter, a
 * change before serialisation alters the request.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class SaveParameterSetMessage : Message, ISaveParameterSetMessage
    {
        public override Boolean BlockTransferCompatible => false;

        public override Type[] RequestParameters => new[]
                                                    {
                                                        typeof(UInt16)
                                                    };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16),
                                                         typeof(UInt16)
                                                     };

        public SaveParameterSetMessage(UInt16 slot, IMessenger messenger)
            : base(messenger)
        {
            this.Slot = slot;
        }

        public override String MethodName => "Save Parameter Set";
        /// <summary>
        /// Matches the two bytes of Slot written below.
        /// </summary>
        public override uint MessageContentLength => 2;

        public override uint BlockCount => 1;

        public UInt16 Slot { get; set; }

        /// <summary>
        /// Remains 0 until a reply is parsed.
        /// </summary>
        public UInt16 AnswerSlot { get; set; }

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Two little-endian UInt16s in order: return code, then answer slot. A reply under
            // four bytes ends in EndOfStreamException.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;

            this.AnswerSlot = binaryReader.ReadUInt16();
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(this.Slot);
        }
    }
}
