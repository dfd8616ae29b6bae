/*
 * Sends the device method named "RemoveApplicationInformation" with a single slot index and
 * decodes the reply. GetContentBytes writes the slot given to the constructor as one UInt16.
 * ParseMessageContent later reads a return code and the slot the device reports back, and stores
 * them in ReturnCode and ResponseSlotIndex. The request slot is fixed at construction, and the
 * response slot changes only when a reply is parsed.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class RemoveApplicationInformationMessage : Message, IRemoveApplicationInformationMessage
    {
        private UInt16 _responseSlotIndex;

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

        public RemoveApplicationInformationMessage(UInt16 requestSlotIndex, IMessenger messenger)
            : base(messenger)
        {
            this.RequestSlotIndex = requestSlotIndex;
            // Until a reply is parsed, ResponseSlotIndex reads 65535 instead of 0, so an
            // unanswered request does not report slot 0.
            this._responseSlotIndex = UInt16.MaxValue;
        }

        public override String MethodName => "RemoveApplicationInformation";

        /// <summary>
        /// Two bytes, matching the one UInt16 that GetContentBytes writes.
        /// </summary>
        public override uint MessageContentLength => 2;

        public override uint BlockCount => 1;

        public UInt16 RequestSlotIndex { get; }

        public UInt16 ResponseSlotIndex => this._responseSlotIndex;

        protected override void GetContentBytes(BinaryWriter binaryWriter)
        {
            binaryWriter.Write(this.RequestSlotIndex);
        }

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            // The reply is read little-endian: bytes 0–1 are the return code and bytes 2–3 the
            // reported slot. Fewer than four bytes makes ReadUInt16 throw EndOfStreamException
            // before the slot is stored.
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;

            var responseSlot = binaryReader.ReadUInt16();
            this._responseSlotIndex = responseSlot;
        }
    }
}
