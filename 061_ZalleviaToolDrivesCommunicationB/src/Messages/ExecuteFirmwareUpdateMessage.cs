using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.CommonDefinitions.Addresses;
using Zallevia.Tool.Drives.CommunicationBase.Exceptions;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Abstract base class for BIN 1.0 messages which start a firmware update for a slot.
    /// </summary>
    public abstract class ExecuteFirmwareUpdateMessage : Message, IExecuteFirmwareUpdateMessage
    {

        /// <summary>
        /// Not supported for this message until the DriveInterface supports that.
        /// </summary>
        public override bool BlockTransferCompatible { get { return false; } }

        /// <summary>
        /// The description of the requested parameters for this message.
        /// </summary>
        public override Type[] RequestParameters { get { return new[] { typeof(ushort) }; } }

        /// <summary>
        /// The description of the parameters which came as response for this message
        /// </summary>
        public override Type[] ResponseParameters { get { return new[] { typeof(ushort), typeof(ushort) }; } }

        /// <summary>
        /// Creates an ExecuteFirmwareUpdateMessage for the given slot
        /// </summary>
        /// <param name="slot">The slot to update.</param>
        /// <param name="messenger">The messenger for communication</param>
        public ExecuteFirmwareUpdateMessage(ushort slot, IMessenger messenger) : base(messenger)
        {
            Slot = slot;
        }

        /// <summary>
        /// Overriden method to clarify, which message this object is.
        /// </summary>
        public override string MethodName => "Execute Firmware Update";

        /// <summary>
        /// Returns 2, because the content is the slot.
        /// </summary>
        public override uint MessageContentLength { get { return 2; } } //2 Bytes for the slot

        public override uint BlockCount { get { return 1; } }

        public ushort Slot { get; set; }
        /// <summary>
        /// Set from the response; it is only meaningful after ParseMessageContent has run.
        /// </summary>
        public ushort AnswerSlot { get; set; }

        /// <summary>
        /// Uses the given byte array to build the method return code response.
        /// </summary>
        /// <param name="messageContentResponse">The byte array containing the ReturnCode.</param>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (var memoryStream = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(memoryStream, Encoding.UTF8);
                // The response is the return code followed by the slot, 2 bytes each; fewer than 4
                // bytes throws EndOfStreamException.
                var returnCode = reader.ReadUInt16();

                ReturnCode = (MethodReturnCode)returnCode;
                AnswerSlot = reader.ReadUInt16();
            }
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
            // Writes the slot as a little-endian ushort, the 2 bytes declared in
            // MessageContentLength.
            writer.Write(this.Slot);
        }
    }
}
