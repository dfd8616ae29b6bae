/*
 * Carries one chunk of file data into a slot of a given file type. The request is FileTypeIndex,
 * Slot, Offset, DataLength and then the raw Data bytes, which is 12 fixed bytes plus the payload;
 * FixLengthPerWriteInstruction exposes those 12 bytes. The reply holds a return code, then the
 * echoed file type index and slot. ParseMessageContent checks these in that order, and the first
 * mismatch is reported through CommunicationErrorReport, when one is attached, and raised as
 * ArgumentException. The caller sets all header properties before sending.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class WriteFileUnifiedMessage : Message, IWriteFileUnifiedMessage
    {
        protected const uint FileTypeIndexSize = 2; // 2 byte
        protected const uint SlotSize = 2; // 2 byte
        protected const uint OffsetSize = 4; 
        protected const uint DataLengthSize = 4;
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
                    typeof(UInt32),
                    typeof(UInt32),
                    typeof(Byte)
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

        public WriteFileUnifiedMessage(IMessenger messenger) : base(messenger)
        {
        }
        public string HeaderKey => Translation.WriteFileUnifiedMessageHeaderText;
        public string HeaderLogKey => "File write";
        public UInt16 FileTypeIndex { get; set; }
        public UInt16 Slot { get; set; }
        public UInt32 DataLength { get; set; }
        /// <summary>
        /// Offset defaults to 0 and is written as given, so each chunk's offset is whatever the
        /// caller assigns.
        /// </summary>
        public UInt32 Offset { get; set; } = 0;
        /// <summary>
        /// Data must be set before MessageContentLength or GetContentBytes is used, since both
        /// dereference it.
        /// </summary>
        public Byte[] Data { get; set; }

        /// <summary>
        /// Hold length of all static parts of a write message.
        /// </summary>
        public static uint FixLengthPerWriteInstruction => FileTypeIndexSize + DataLengthSize + OffsetSize + SlotSize;

        public override string MethodName
        {
            get { return "File write"; }
        }

        public override uint MessageContentLength
        {
            // The payload is measured by Data.Length, so 100 bytes of Data give 2 + 4 + 4 + 100 +
            // 2 = 112, the fixed 12 plus the payload.
            get { return FileTypeIndexSize + DataLengthSize + OffsetSize + (uint)Data.Length + SlotSize; }
        }

        /// <summary>
        /// A 2 + 2 + 4 + 4 byte header is written in the order of RequestParameters before the
        /// payload.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(FileTypeIndex);
            writer.Write(Slot);
            writer.Write(Offset);
            writer.Write(DataLength);
            // No prefix is added here; the only length sent is the DataLength value written just
            // before.
            writer.Write(Data);
        }

        public override uint BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// ReturnCode is stored first and is kept through either mismatch exception.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream responseStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(responseStream, Encoding.UTF8);
                UInt16 returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode) returnCode;

                // A wrong file type throws at once, so the slot is checked only when the file type
                // matched.
                UInt16 fileTypeIndex = reader.ReadUInt16();
                if (FileTypeIndex != fileTypeIndex)
                {
                    string errorMessage = HeaderKey;
                    string errorDetails = string.Format(Translation.WriteFileUnifiedMessageWrongFileTypeText, FileTypeIndex, fileTypeIndex, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong FileTypeIndex as read. Is was requested to read FileTypeIndex: {0}, but the answer told FileTypeIndex: {1} was read. Return Code is: {2}", FileTypeIndex, fileTypeIndex,ReturnCode);

                    // The report is sent before the throw; with no reporter attached, only the
                    // exception remains.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileUnifiedMessageWrongFileTypeExceptionText);
                }

                // The reply needs six bytes in all, and a shorter one makes this read throw
                // EndOfStreamException.
                UInt16 slot = reader.ReadUInt16();
                if (Slot != slot)
                {
                    string errorMessage = HeaderKey;
                    string errorDetails = string.Format(Translation.WriteFileUnifiedMessageWrongSlotText, Slot, slot, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong slot as read. Is was requested to read from Slot: {0}, but the answer told Slot: {1} was read. Return Code is: {2}", Slot, slot, ReturnCode);

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileUnifiedMessageWrongSlotExceptionText);
                }
            }
        }
    }
}
