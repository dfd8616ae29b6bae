/*
 * Encodes the "Save network settings" request as a single UInt16 slot and decodes a two-value
 * reply. GetContentBytes writes whatever Slot holds at that moment as two little-endian bytes.
 * ParseMessageContent reads the return code into ReturnCode and the device's slot into AnswerSlot.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class SaveNetworkSettingsMessage : Message, ISaveNetworkSettingsMessage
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

        public SaveNetworkSettingsMessage(UInt16 slot, IMessenger messenger)
            : base(messenger)
        {
            this.Slot = slot;
        }

        public override String MethodName => "Save network settings";
        /// <summary>
        /// Two bytes, the size of the one UInt16 written by GetContentBytes.
        /// </summary>
        public override uint MessageContentLength => 2;

        public override uint BlockCount => 1;

        public UInt16 Slot { get; set; }

        /// <summary>
        /// Holds 0 until ParseMessageContent has run, and callers may also overwrite it directly.
        /// </summary>
        public UInt16 AnswerSlot { get; set; }

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Reads bytes 0–1 as the return code and bytes 2–3 as the answer slot. A reply with
            // fewer than four bytes throws EndOfStreamException after ReturnCode is set.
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
