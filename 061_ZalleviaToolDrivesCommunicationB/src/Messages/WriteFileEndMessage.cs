/*
 * Closes a file write on the device by sending the 2-byte Slot, then checks that the reply names
 * the same slot. The caller sets Slot before sending. GetContentBytes writes it, and
 * ParseMessageContent reads the return code and then the echoed slot. On a mismatch it sends a
 * report through CommunicationErrorReport, when one is attached, and then throws
 * ArgumentException. The MethodAddress given to the constructor is exposed unchanged.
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
    public abstract class WriteFileEndMessage : Message
    {
        protected const uint SlotSize = 2; // 2 byte
        protected const uint ReturnCodeSize = 2; // 2 byte 
        public override bool BlockTransferCompatible => false;

        public override Type[] RequestParameters
        {
            get
            {
                return new[]
                {
                    typeof(UInt16)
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
        public WriteFileEndMessage(MethodAddress methodAddress, IMessenger messenger) : base(messenger)
        {
            MethodAddress = methodAddress;
        }

        public string HeaderKey => Translation.WriteFileEndMessageHeaderText;
        public string HeaderLogKey => "File write";
        /// <summary>
        /// Slot is 0 until set. The same value is sent and later compared with the reply.
        /// </summary>
        public UInt16 Slot { get; set; }

        public override string MethodName
        {
            get { return "File write end"; }
        }
        public override uint MessageContentLength
        {
            // This is always 2 bytes, the single UInt16 written by GetContentBytes.
            get { return SlotSize; }
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(Slot);
        }

        public override MethodAddress MethodAddress { get; }

        public override uint BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// ReturnCode is set before the slot check, so it stays readable even when the check
        /// throws.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream responseStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(responseStream, Encoding.UTF8);
                UInt16 returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                UInt16 slot = reader.ReadUInt16();
                // A wrong slot fails the exchange whatever the return code is; the return code
                // only appears in the report text.
                if (Slot != slot)
                {
                    string errorMessage = HeaderKey;
                    // The localized text receives the requested slot, the received slot and the
                    // return code as arguments 0, 1 and 2, in the same order as the log text
                    // below.
                    string errorDetails = string.Format(Translation.WriteFileEndMessageWrongSlotText, Slot, slot, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong slot as closed. Is was requested to close Slot: {0}, but the answer told Slot: {1} was closed. Return Code is: {2}", Slot, slot, ReturnCode);

                    // The null-conditional call skips the report when no reporter is attached, but
                    // the exception below is still thrown.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileEndMessageWrongSlotExceptionText);
                }
            }
        }
    }
}
