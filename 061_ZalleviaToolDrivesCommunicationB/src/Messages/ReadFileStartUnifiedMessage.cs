/*
 * Builds the request that opens a device file slot for reading, addressed by file type index and
 * slot, and takes the file size from the reply. GetContentBytes writes FileTypeIndex and then Slot
 * as little-endian UInt16 values. ParseMessageContent reads the return code, checks the echoed
 * file type index and slot in that order, and reads a UInt32 into FileSize only when both match.
 * Any mismatch sends an error report when a reporter is attached and throws ArgumentException,
 * leaving FileSize unchanged.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer.Timing;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Opens a file slot of the device for reading, addressed by file type index and slot, and returns the file size.
    /// </summary>
    public abstract class ReadFileStartUnifiedMessage : Message, IReadFileStartUnifiedMessage
    {
        public ReadFileStartUnifiedMessage(IMessenger messenger) : base(messenger)
        {

        }

        #region Implementation of IMessage
        /// <summary>
        /// Widths of the request fields; MessageContentLength adds FileTypeIndexSize and SlotSize.
        /// </summary>
        protected const uint FileTypeIndexSize = sizeof(UInt16);
        protected const uint SlotSize = sizeof(UInt16);

        protected const uint ReturnCodeSize = sizeof(UInt16);

        #region Headers

        public string HeaderKey
        {
            get => Translation.ReadFileStartUnifiedMessageHeaderText;
        }

        public string HeaderLogKey
        {
            get => "File read";
        }

        #endregion //Headers

        #region Elements of request Parameters

        public UInt16 FileTypeIndex { get; set; }

        public UInt16 Slot { get; set; }

        #endregion // Elements of request Parameters

        #region Elements of Response Parameters

        /// <summary>
        /// Filled from the last reply field only after both echoes matched, so it keeps its
        /// previous value after a rejected reply.
        /// </summary>
        public UInt32 FileSize { get; set; }

        #endregion //Elements of Response Parameters


        #region MethodParameters

        public override bool BlockTransferCompatible => false;

        public override string MethodName => "File read start";

        /// <summary>
        /// 2 + 2 = 4 bytes, which must match the two writes in GetContentBytes.
        /// </summary>
        public override uint MessageContentLength => FileTypeIndexSize + SlotSize;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(FileTypeIndex);
            writer.Write(Slot);
        }

        public override Type[] RequestParameters => new[] { typeof(UInt16), typeof(UInt16) };

        public override uint BlockCount => 1;

        /// <summary>
        /// Reply layout: return code, file type index and slot (a UInt16 each), then the file size
        /// (UInt32), ten bytes in all.
        /// </summary>
        public override Type[] ResponseParameters => new[] { typeof(UInt16), typeof(UInt16), typeof(UInt16), typeof(UInt32) };
        #endregion //MethodParameters

        #region Response Parsing

        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream stream = new MemoryStream(messageContentResponse))
            using (BinaryReader streamReader = new BinaryReader(stream, Encoding.UTF8))
            {
                // Stored before the checks so it is available to the report texts even when a
                // check throws.
                UInt16 returnCode = streamReader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                UInt16 fileTypeIndex = streamReader.ReadUInt16();
                if (FileTypeIndex != fileTypeIndex)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileStartUnifiedMessageWrongFileTypeText, FileTypeIndex,fileTypeIndex, ReturnCode);
                    string hint = HeaderLogKey + ": " + 
                        string.Format("The device send the wrong file type index as read. It was requested to read file type index: {0}, but the answer told file type index: {1} was read. Return Code is: {2}", FileTypeIndex, fileTypeIndex, ReturnCode);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileStartUnifiedMessageWrongFileTypeExceptionText);
                }

                // Only reached after the file type index matched; a wrong index throws before this
                // read.
                UInt16 responseSlot = streamReader.ReadUInt16();
                if (Slot != responseSlot)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileStartUnifiedMessageWrongSlotText, Slot, responseSlot, ReturnCode);
                    string hint = HeaderLogKey + ": " + 
                        string.Format("The device send the wrong slot as open. Is was requested to open Slot: {0}, but the answer told Slot: {1} was opened. Return Code is: {2}", Slot, responseSlot, ReturnCode);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileStartUnifiedMessageWrongSlotExceptionText);
                }

                // Needs four more bytes; a reply cut short here throws EndOfStreamException after
                // both checks have passed, and FileSize is then not set.
                UInt32 fileSize = streamReader.ReadUInt32();

                FileSize = fileSize;
            }
        }
        #endregion //Response Parsing
        #endregion //Implementation of IMessage
    }
}
