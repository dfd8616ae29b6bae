/*
 * Builds the request that reads one chunk of a device file, addressed by file type index, slot and
 * offset, and unpacks that chunk from the reply. GetContentBytes writes FileTypeIndex, Slot,
 * Offset and MaxLength in that order. ParseMessageContent stores the return code and checks the
 * echoed file type index, slot and offset one after another against the request. Only when all
 * three match does it read DataLength and that many bytes into Data. The first mismatch sends an
 * error report when a reporter is attached and throws ArgumentException, so later fields are never
 * read.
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
    /// Reads a block of data from a file slot of the device, addressed by file type index, slot and offset.
    /// </summary>
    public abstract class ReadFileUnifiedMessage : Message, IReadFileUnifiedMessage
    {
        public ReadFileUnifiedMessage(IMessenger messenger) : base(messenger)
        {

        }

        #region Implementation of IMessage
        /// <summary>
        /// Field widths in bytes; MessageContentLength and FixLengthPerReadInstruction are both
        /// sums of these.
        /// </summary>
        protected const uint FileTypeIndexSize = sizeof(UInt16);

        protected const uint SlotSize = sizeof(UInt16);
        protected const uint OffsetSize = sizeof(UInt32);
        protected const uint MaxLengthSize = sizeof(UInt32);

        protected const UInt32 DataLengthSize = sizeof(UInt32);

        protected const uint ReturnCodeSize = sizeof(UInt16);
        #region Headers

        public string HeaderKey
        {
            get => Translation.ReadFileUnifiedMessageHeaderText;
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
        public UInt32 DataLength { get; set; }

        /// <summary>
        /// Sent in the request and required to come back unchanged in the reply, or parsing throws.
        /// </summary>
        public UInt32 Offset { get; set; }

        /// <summary>
        /// Only written into the request; parsing does not compare it with the DataLength the
        /// device returns.
        /// </summary>
        public UInt32 MaxLength { get; set; }

        public byte[] Data { get; set; }

        /// <summary>
        /// Fixed reply size before the data: 2 (file type index) + 2 (slot) + 4 (offset) + 4 (data
        /// length) + 2 (return code) = 14 bytes, so a reply with 256 data bytes is 270 bytes long.
        /// It does not depend on any instance.
        /// </summary>
        public static uint FixLengthPerReadInstruction => FileTypeIndexSize + SlotSize + OffsetSize + DataLengthSize + ReturnCodeSize;
        #endregion //Elements of Response Parameters

        #region MethodParameters

        public override bool BlockTransferCompatible => false;

        public override string MethodName => "File read";

        /// <summary>
        /// 2 + 2 + 4 + 4 = 12 bytes, matching the four writes in GetContentBytes.
        /// </summary>
        public override uint MessageContentLength => FileTypeIndexSize + SlotSize + OffsetSize + MaxLengthSize;

        /// <summary>
        /// BinaryWriter writes little-endian, so an Offset of 512 goes out as the bytes 00 02 00
        /// 00.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(FileTypeIndex);
            writer.Write(Slot);
            writer.Write(Offset);
            writer.Write(MaxLength);
        }

        public override Type[] RequestParameters => new[] { typeof(UInt16), typeof(UInt16), typeof(UInt32), typeof(UInt32) };

        public override uint BlockCount => 1;

        /// <summary>
        /// Reply layout: return code, file type index, slot, offset, data length, then the data
        /// bytes.
        /// </summary>
        public override Type[] ResponseParameters => new[] { typeof(UInt16), typeof(UInt16), typeof(UInt16), typeof(UInt32), typeof(UInt32), typeof(byte) };
        #endregion //MethodParameters

        #region Response Parsing
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream stream = new MemoryStream(messageContentResponse))
            using (BinaryReader streamReader = new BinaryReader(stream, Encoding.UTF8))
            {
                // Stored first so the mismatch texts can show it, and it stays set when a later
                // check throws.
                UInt16 returnCode = streamReader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                UInt16 fileTypeIndex = streamReader.ReadUInt16();
                if (FileTypeIndex != fileTypeIndex)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileUnifiedMessageWrongFileTypeText, FileTypeIndex,fileTypeIndex, ReturnCode);
                    string hint = HeaderLogKey + ": " + 
                        string.Format("The device send the wrong FileTypeIndex as read. Is was requested to read FileTypeIndex: {0}, but the answer told FileTypeIndex: {1} was read. Return Code is: {2}", FileTypeIndex, fileTypeIndex, ReturnCode);
                    // Without a reporter nothing is sent, but the exception still stops parsing
                    // before the slot is read.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileUnifiedMessageWrongFileTypeExceptionText);
                }
                
                UInt16 responseSlot = streamReader.ReadUInt16();
                if (Slot != responseSlot)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileUnifiedMessageWrongSlotText, Slot, responseSlot, ReturnCode);
                    string hint = HeaderLogKey + ": " +
                                  string.Format(
                                      "The device send the wrong slot as read. It was requested to read from Slot: {0}, but the answer told Slot: {1} was read. Return Code is: {2}",
                                      Slot, responseSlot, ReturnCode);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileUnifiedMessageWrongSlotExceptionText);
                }

                // Reached only when the file type index and the slot both matched.
                UInt32 responseOffset = streamReader.ReadUInt32();
                if (Offset != responseOffset)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileUnifiedMessageWrongOffsetText, Offset, responseOffset, ReturnCode);
                    string hint = HeaderLogKey + ": " +
                                  string.Format(
                                      "The device send the wrong offset as read. Is was requested to read from Offset: {0}, but the answer told it was read from Offset: {1}. Return Code is: {2}",
                                      Offset, responseOffset, ReturnCode);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileUnifiedMessageWrongOffsetExceptionText);
                }
                // DataLength and Data are assigned only after all three echoes matched, so after a
                // mismatch they keep their earlier values.
                DataLength = streamReader.ReadUInt32();
                
                // ReadBytes returns fewer bytes than DataLength when the reply ends early, so
                // Data.Length is the count actually received.
                Data = streamReader.ReadBytes((int)DataLength);

                
            }
        }
        #endregion //Response Parsing
        #endregion //Implementation of IMessage
    }
}
