/*
 * Builds the request that reads one chunk of an opened device file slot and unpacks that chunk
 * from the reply. The caller sets Slot, Offset and MaxLength, and GetContentBytes writes them as
 * UInt16, UInt32 and UInt32 in that order. The method address comes from the constructor and stays
 * fixed for the instance. ParseMessageContent stores the return code, checks that the slot and
 * offset echoed by the device equal the requested ones, and then reads DataLength and that many
 * bytes into Data. A mismatch sends an error report when a reporter is attached and throws
 * ArgumentException before DataLength and Data are touched.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer.Timing;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Reads a block of data from an opened file slot of the device, starting at an offset.
    /// </summary>
    public abstract class ReadFileMessage : Message
    {
        protected const uint SlotSize = sizeof(UInt16);
        protected const uint OffsetSize = sizeof(UInt32);
        protected const uint MaxLengthSize = sizeof(UInt32);
        protected const uint DataLengthSize = sizeof(UInt32);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        #region Headers

        public string HeaderKey
        {
            get => Translation.ReadFileMessageHeaderText;
        }

        public string HeaderLogKey
        {
            get => "File read";
        }

        #endregion //Headers

        #region Elements of request Parameters

        public UInt16 Slot { get; set; }

        #endregion // Elements of request Parameters

        #region Elements of Response Parameters
        public UInt32 DataLength { get; set; }

        /// <summary>
        /// Start position sent in the request; the reply must echo exactly this offset or parsing
        /// throws.
        /// </summary>
        public UInt32 Offset { get; set; }

        /// <summary>
        /// Only written into the request; parsing takes DataLength from the reply as given and does
        /// not compare it with this value.
        /// </summary>
        public UInt32 MaxLength { get; set; }

        public byte[] Data { get; set; }

        /// <summary>
        /// Size of the reply's fixed fields before the data: 2 (slot) + 4 (offset) + 4 (data
        /// length) + 2 (return code) = 12 bytes, so a reply carrying 100 data bytes is 112 bytes
        /// long. It does not depend on any instance.
        /// </summary>
        public static uint FixLengthPerReadInstruction => SlotSize + OffsetSize + DataLengthSize + ReturnCodeSize;
        #endregion //Elements of Response Parameters

        #region MethodParameters

        public override bool BlockTransferCompatible => false;

        public override string MethodName => "File read";

        /// <summary>
        /// 2 + 4 + 4 = 10 bytes, matching the three writes in GetContentBytes.
        /// </summary>
        public override uint MessageContentLength => SlotSize + OffsetSize + MaxLengthSize;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(Slot);
            writer.Write(Offset);
            writer.Write(MaxLength);
        }

        public override Type[] RequestParameters => new[] { typeof(UInt16), typeof(UInt32), typeof(UInt32) };

        public override MethodAddress MethodAddress { get; }

        public override uint BlockCount => 1;

        /// <summary>
        /// Reply layout: return code, slot, offset, data length, then the data bytes.
        /// </summary>
        public override Type[] ResponseParameters => new[] { typeof(UInt16), typeof(UInt16), typeof(UInt32), typeof(UInt32), typeof(byte) };
        #endregion //MethodParameters

        #region Response Parsing
        /// <summary>
        /// MethodAddress has no setter, so this constructor is the only place it is assigned.
        /// </summary>
        public ReadFileMessage(MethodAddress methodAddress, IMessenger messenger) : base(messenger)
        {
            MethodAddress = methodAddress;
        }
        
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream stream = new MemoryStream(messageContentResponse))
            using (BinaryReader streamReader = new BinaryReader(stream, Encoding.UTF8))
            {
                // Stored before the echo checks so the report texts can include it, and it stays
                // set if a check throws.
                UInt16 returnCode = streamReader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                UInt16 responseSlot = streamReader.ReadUInt16();
                if (Slot != responseSlot)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileMessageWrongSlotText, Slot, responseSlot, ReturnCode);
                    string hint = HeaderLogKey + ": " + 
                        string.Format("The device send the wrong slot as read. Is was requested to read from Slot: {0}, but the answer told Slot: {1} was read. Return Code is: {2}", Slot, responseSlot, ReturnCode);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileMessageWrongSlotExceptionText);
                }

                // Reached only when the slot matched, because a wrong slot throws before the
                // offset is read.
                UInt32 responseOffset = streamReader.ReadUInt32();
                if (Offset != responseOffset)
                {
                    string header = HeaderKey;
                    string datasend = string.Format(Translation.ReadFileMessageWrongOffsetText, Offset, responseOffset, ReturnCode);
                    string hint = HeaderLogKey + ": " +
                                  string.Format(
                                      "The device send the wrong offset as read. It was requested to read from Offset: {0}, but the answer told it was read from Offset: {1}. Return Code is: {2}",
                                      Offset, responseOffset, ReturnCode);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, datasend, hint));
                    throw new ArgumentException(Translation.ReadFileMessageWrongOffsetExceptionText);
                }
                // Assigned only after both echoes matched, so after a mismatch DataLength and Data
                // keep whatever values they had before.
                DataLength = streamReader.ReadUInt32();

                // ReadBytes returns a shorter array instead of throwing when the reply ends early,
                // so Data.Length is the count actually received.
                Data = streamReader.ReadBytes((int)DataLength);
                
                }
        }
        #endregion //Response Parsing
    }
}
