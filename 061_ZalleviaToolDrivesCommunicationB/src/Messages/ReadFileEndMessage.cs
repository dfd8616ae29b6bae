/*
 * Builds the request that ends a file read on a given slot and checks the device's reply. The
 * request body is the slot as one ushort; the reply carries a return code and the slot the device
 * closed. If the closed slot differs from Slot, a localized report and an English log line are
 * sent and an ArgumentException is thrown.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class ReadFileEndMessage : Message
    {
        protected const uint SlotSize = 2;
        protected const uint ReturnCodeSize = 2;
        public override bool BlockTransferCompatible => false;
        public override Type[] RequestParameters => new[] { typeof(ushort) };
        public override Type[] ResponseParameters => new[] { typeof(ushort), typeof(ushort) };

        /// <summary>
        /// The method address is supplied by the caller and exposed unchanged through
        /// MethodAddress.
        /// </summary>
        public ReadFileEndMessage(MethodAddress methodAddress, IMessenger messenger) : base(messenger)
        {
            MethodAddress = methodAddress;
        }

        /// <summary>
        /// HeaderKey is the localized report header; HeaderLogKey is the fixed English prefix of
        /// the log line.
        /// </summary>
        public string HeaderKey => Translation.ReadFileEndMessageHeaderText;
        public string HeaderLogKey => "File read";

        public ushort Slot
        {
            get;
            set;
        }

        public override string MethodName => "File read end";

        /// <summary>
        /// Equals 2 bytes, the size of the single ushort slot written by GetContentBytes.
        /// </summary>
        public override uint MessageContentLength => ReturnCodeSize;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(Slot);
        }

        public override MethodAddress MethodAddress { get; }
        public override uint BlockCount => 1;

        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);

                // ReturnCode is set before the slot check, so it appears in both error texts.
                var returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                var slot = reader.ReadUInt16();

                // Example: closing slot 3 and getting slot 1 formats the texts with 3, 1 and the
                // return code; on a match the method ends without storing anything further.
                if (Slot != slot)
                {
                    var header = HeaderKey;
                    var mainMessage = string.Format(Translation.ReadFileEndMessageWrongSlotText, Slot, slot, ReturnCode);
                    var logMessage = $"{HeaderLogKey}" +
                                     $": {string.Format("The device send the wrong slot as closed. It was requested to close Slot: {0}, but the answer told Slot: {1} was closed. Return Code is: {2}", Slot, slot, ReturnCode)}";

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, mainMessage, logMessage));
                    throw new ArgumentException(Translation.ReadFileEndMessageWrongSlotExceptionText);
                }
            }
        }
    }
}
