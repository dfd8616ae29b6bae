/*
 * Closes a file write in a slot of a given file type by sending FileTypeIndex and Slot, two bytes
 * each, then checks that the device echoes both back. The reply holds a return code, the file type
 * index and the slot, which ParseMessageContent reads in that order. Each mismatch sends a report
 * through CommunicationErrorReport, when one is attached, and then throws ArgumentException. Both
 * properties are settable and default to 0, so they need setting before the message is sent. No
 * MethodAddress override is made here.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class WriteFileEndUnifiedMessage : Message, IWriteFileEndUnifiedMessage
    {
        protected const uint FileTypeIndexSize = 2; // 2 byte
        protected const uint SlotSize = 2; // 2 byte
        protected const uint ReturnCodeSize = 2; // 2 byte 
        public override bool BlockTransferCompatible => false;

        public override Type[] RequestParameters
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
        public override Type[] ResponseParameters
        {
            get
            {
                return new[]
                {
                    typeof(UInt16),
                    typeof(UInt16),
                    typeof(UInt16)
                };
            }
        }
        public WriteFileEndUnifiedMessage(IMessenger messenger) : base(messenger)
        {
        }

        public string HeaderKey => Translation.WriteFileEndUnifiedMessageHeaderText;
        public string HeaderLogKey => "File write";
        public UInt16 FileTypeIndex { get; set; }
        public UInt16 Slot { get; set; }

        public override string MethodName
        {
            get { return "File write end"; }
        }
        public override uint MessageContentLength
        {
            // This is 2 + 2 = 4 bytes, FileTypeIndex and then Slot, each a UInt16, matching
            // GetContentBytes and the two request parameters.
            get { return FileTypeIndexSize + SlotSize; }
        }

        /// <summary>
        /// The write order must match RequestParameters and the echo order that ParseMessageContent
        /// checks.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(FileTypeIndex);
            writer.Write(Slot);
        }

        public override uint BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// ReturnCode is stored before both checks and is kept even when one of them throws.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream responseStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(responseStream, Encoding.UTF8);
                UInt16 returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                // This is checked before the slot is read, so a wrong file type throws without the
                // slot ever being examined or reported.
                UInt16 fileTypeIndex = reader.ReadUInt16();
                if (FileTypeIndex != fileTypeIndex)
                {
                    string errorMessage = HeaderKey;
                    string errorDetails = string.Format(Translation.WriteFileEndUnififiedMessageWrongFileTypeText, FileTypeIndex, fileTypeIndex, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong FileTypeIndex as read. Is was requested to read FileTypeIndex: {0}, but the answer told FileTypeIndex: {1} was read. Return Code is: {2}", FileTypeIndex, fileTypeIndex, ReturnCode);

                    // The report is sent before the throw, so it goes out even if the caller
                    // catches the exception.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileEndUnififiedMessageWrongFileTypeExceptionText);
                }
                // This is reached only when the file type matched. A reply that ends after four
                // bytes makes this read throw EndOfStreamException instead of ArgumentException.
                UInt16 slot = reader.ReadUInt16();
                if (Slot != slot)
                {
                    string errorMessage = HeaderKey;
                    string errorDetails = string.Format(Translation.WriteFileEndUnififiedMessageWrongSlotText, Slot, slot, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong slot as closed. Is was requested to close Slot: {0}, but the answer told Slot: {1} was closed. Return Code is: {2}", Slot, slot, ReturnCode);

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileEndUnififiedMessageWrongSlotExceptionText);
                }
            }
        }
    }
}
