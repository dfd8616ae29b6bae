/*
 * Builds the request that ends read access to a device file slot and checks the device's reply.
 * The caller sets FileTypeIndex and Slot, and GetContentBytes writes them as two little-endian
 * UInt16 values. When the reply arrives, ParseMessageContent stores the return code first and then
 * compares the echoed file type index and slot with the requested ones, in that order. On the
 * first mismatch it sends an error report when a reporter is attached and throws
 * ArgumentException, so a reply is accepted only when both echoes match.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer.Timing;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Closes the read access to a file slot of the device, addressed by file type index and slot.
    /// </summary>
    public abstract class ReadFileEndUnifiedMessage : Message, IReadFileEndUnifiedMessage
    {
        public ReadFileEndUnifiedMessage(IMessenger messenger) : base(messenger)
        {

        }

        #region Implementation of IMessage
        /// <summary>
        /// Byte widths of the wire fields; the request length is the sum of FileTypeIndexSize and
        /// SlotSize.
        /// </summary>
        protected const uint FileTypeIndexSize = sizeof(UInt16);
        protected const uint SlotSize = sizeof(UInt16);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        #region Headers

        /// <summary>
        /// Localised title placed in the error report, while HeaderLogKey below is the fixed
        /// English prefix of the report's hint text.
        /// </summary>
        public string HeaderKey
        {
            get => Translation.ReadFileEndUnifiedMessageHeaderText;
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

        #region MethodParameters

        public override bool BlockTransferCompatible => false;

        public override string MethodName => "File read end";

        /// <summary>
        /// 2 + 2 = 4 bytes, which must stay equal to what GetContentBytes writes; change both
        /// together.
        /// </summary>
        public override uint MessageContentLength => FileTypeIndexSize + SlotSize;

        /// <summary>
        /// The order of the writes fixes the wire layout: file type index first, then slot.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(FileTypeIndex);
            writer.Write(Slot);
        }

        public override Type[] RequestParameters => new[] { typeof(UInt16), typeof(UInt16) };

        public override uint BlockCount => 1;

        /// <summary>
        /// Reply layout: return code, echoed file type index and echoed slot, each a UInt16, six
        /// bytes in all.
        /// </summary>
        public override Type[] ResponseParameters => new[] { typeof(UInt16), typeof(UInt16), typeof(UInt16) };
        #endregion //MethodParameters

        #region Response Parsing

        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream stream = new MemoryStream(messageContentResponse))
            using (BinaryReader streamReader = new BinaryReader(stream, Encoding.UTF8))
            {
                // The return code is stored before any check, so it can appear in the report texts
                // and stays set even when a check below throws.
                UInt16 readReturnCode = streamReader.ReadUInt16();
                ReturnCode = (MethodReturnCode)readReturnCode;

                // Each ReadUInt16 throws EndOfStreamException if fewer than two bytes remain, so a
                // reply shorter than six bytes stops at one of the three reads.
                UInt16 fileTypeIndex = streamReader.ReadUInt16();
                if (FileTypeIndex != fileTypeIndex)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileEndUnifiedMessageWrongFileTypeText, FileTypeIndex,fileTypeIndex, ReturnCode);
                    string hint = HeaderLogKey + ": " + 
                        string.Format("The device send the wrong FileTypeIndex as read. Is was requested to read FileTypeIndex: {0}, but the answer told FileTypeIndex: {1} was read. Return Code is: {2}", FileTypeIndex, fileTypeIndex, ReturnCode);
                    // The null-conditional call skips the report when no reporter is attached, but
                    // the exception is thrown either way, so the slot echo is never read after a
                    // file type mismatch.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileEndUnifiedMessageWrongFileTypeExceptionText);
                }

                UInt16 responseSlot = streamReader.ReadUInt16();
                if (Slot != responseSlot)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileEndUnifiedMessageWrongSlotText, Slot, responseSlot, ReturnCode);
                    string hint = HeaderLogKey + ": " +
                                  string.Format(
                                      "The device send the wrong slot as closed. It was requested to close Slot: {0}, but the answer told Slot: {1} was closed. Return Code is: {2}",
                                      Slot, responseSlot, ReturnCode);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileEndUnifiedMessageWrongSlotExceptionText);
                }
            }
        }
        #endregion //Response Parsing
        #endregion //Implementation of IMessage
    }
}
