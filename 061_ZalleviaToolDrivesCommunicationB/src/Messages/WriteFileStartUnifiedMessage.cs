/*
 * Opens a slot of a given file type for writing. The request is FileTypeIndex and Slot as UInt16
 * values followed by FileSize as a UInt32; the reply is a return code followed by the echoed file
 * type index and slot. All three request properties default to 0 and are set by the caller before
 * sending. ParseMessageContent checks the echoed values in order. The first mismatch reports
 * through CommunicationErrorReport, when one is attached, and throws ArgumentException, so later
 * fields are not examined.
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
    public abstract class WriteFileStartUnifiedMessage : Message, IWriteFileStartUnifiedMessage
    {
        protected const uint FileTypeIndexSize = 2; // 2 byte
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
                    typeof(UInt16),
                    typeof(UInt16)
                };
            }
        }

        public WriteFileStartUnifiedMessage(IMessenger messenger) : base(messenger)
        {
        }

        public string HeaderKey => Translation.WriteFileStartUnifiedMessageHeaderText;
        public string HeaderLogKey => "File write";
        public UInt16 FileTypeIndex { get; set; }
        public UInt16 Slot { get; set; }
        public uint FileSize { get; set; }

        public override string MethodName
        {
            get { return "File write start"; }
        }

        public override uint MessageContentLength
        {
            // This is 2 + 2 + 4 = 8 bytes, in the same order as the writes in GetContentBytes.
            get { return FileTypeIndexSize + SlotSize + FileSizeSize; }
        }

        /// <summary>
        /// With FileTypeIndex 3, Slot 1 and FileSize 1024, the bytes written are 03 00, 01 00, then
        /// 00 04 00 00, all little-endian.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(FileTypeIndex);
            writer.Write(Slot);
            writer.Write(FileSize);
        }

        public override uint BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// ReturnCode is assigned before any check, so it can be read after either exception.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream responseStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(responseStream, Encoding.UTF8);
                UInt16 returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                // The file type is checked first; when it differs, the slot in the reply is never
                // read.
                UInt16 fileTypeIndex = reader.ReadUInt16();
                if (FileTypeIndex != fileTypeIndex)
                {
                    string errorMessage = HeaderKey;
                    string errorDetails = string.Format(Translation.WriteFileStartUnifiedMessageWrongFileTypeText, FileTypeIndex, fileTypeIndex, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong FileTypeIndex as read. Is was requested to read FileTypeIndex: {0}, but the answer told FileTypeIndex: {1} was read. Return Code is: {2}", FileTypeIndex, fileTypeIndex, ReturnCode);

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileStartUnifiedMessageWrongFileTypeExceptionText);
                }

                // A reply that ends after the file type index makes this read throw
                // EndOfStreamException, not the mismatch exception.
                UInt16 slot = reader.ReadUInt16();
                if (Slot != slot)
                {
                    string errorMessage = HeaderKey;
                    string errorDetails = string.Format(Translation.WriteFileStartUnifiedMessageWrongSlotText, Slot, slot, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong slot as open. Is was requested to open Slot: {0}, but the answer told Slot: {1} was opened. Return Code is: {2}", Slot, slot, ReturnCode);

                    // The report goes out before the throw and is skipped with no error when no
                    // reporter is attached.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileStartUnifiedMessageWrongSlotExceptionText);
                }
            }
        }
    }
}
