/*
 * Opens a slot for writing by sending the 2-byte Slot and the 4-byte FileSize, and expects a reply
 * of a return code followed by the echoed slot. The caller sets Slot and FileSize after
 * construction; both default to 0. GetContentBytes writes them in that order, giving the 6 bytes
 * that MessageContentLength reports. ParseMessageContent keeps the return code and compares the
 * echoed slot. On a mismatch it reports through CommunicationErrorReport, when one is attached,
 * and then throws ArgumentException.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class WriteFileStartMessage : Message
    {
        protected const uint SlotSize = 2; // 2 byte
        protected const uint FileSizeSize = 4; // 4 byte 32-bit unsigned int
        protected const uint ReturnCodeSize = 2; // 2 byte 
        public override bool BlockTransferCompatible => false;

        public override Type[] RequestParameters
        {
            get
            {
                return new[]
                {
                    typeof(UInt16),
                    typeof(UInt32)
                };

            }
        }
        public override Type[] ResponseParameters
        {
            get
            {
                return new[]
                {
                    typeof(UInt16),
                    typeof(UInt16)
                };
            }
        }

        public WriteFileStartMessage(MethodAddress methodAddress, IMessenger messenger) : base(messenger)
        {
            MethodAddress = methodAddress;
        }
        public string HeaderKey => Translation.WriteFileStartMessageHeaderText;
        public string HeaderLogKey => "File write";
        public UInt16 Slot { get; set; }
        /// <summary>
        /// FileSize is sent as a 4-byte little-endian unsigned value, so no size above 4294967295
        /// bytes can be expressed.
        /// </summary>
        public uint FileSize { get; set; }

        public override string MethodName
        {
            get { return "File write start"; }
        }

        public override uint MessageContentLength
        {
            // This is 2 + 4 = 6 bytes, one UInt16 and one UInt32, as listed in RequestParameters.
            get { return SlotSize + FileSizeSize; }
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(Slot);
            writer.Write(FileSize);
        }

        public override MethodAddress MethodAddress { get; }

        public override uint BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// The reply must have at least four bytes. Fewer make ReadUInt16 throw
        /// EndOfStreamException rather than the slot mismatch exception.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream responseStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(responseStream, Encoding.UTF8);
                UInt16 returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                UInt16 slot = reader.ReadUInt16();
                // The return code does not bypass this check, so a mismatch throws even when the
                // device returned an error code.
                if (Slot != slot)
                {
                    string errorMessage = HeaderKey;
                    string errorDetails = string.Format(Translation.WriteFileStartMessageWrongSlotText, Slot, slot, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong slot as open. It was requested to open Slot: {0}, but the answer told Slot: {1} was opened. Return Code is: {2}", Slot, slot, ReturnCode);

                    // The report carries a localized message for display and an English log text.
                    // Both are built from the requested slot, the received slot and the return
                    // code.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileStartMessageWrongSlotExceptionText);
                }
            }
        }
    }
}
