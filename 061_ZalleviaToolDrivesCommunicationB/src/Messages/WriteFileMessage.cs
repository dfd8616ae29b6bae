/*
 * Carries one chunk of file data into an open slot. The request is the slot, a 4-byte offset, a
 * 4-byte length field and the raw bytes of Data; the reply is a return code followed by the echoed
 * slot. MessageContentLength and FixLengthPerWriteInstruction both count the same 10 fixed bytes,
 * so the payload room left under any content limit is that limit minus 10. ParseMessageContent
 * stores the return code and compares the echoed slot with Slot. On a mismatch it reports through
 * CommunicationErrorReport, when one is attached, and throws ArgumentException.
 */
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class WriteFileMessage : Message
    {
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
                    typeof(UInt16)
                };
            }
        }

        public WriteFileMessage(MethodAddress methodAddress, IMessenger messenger) : base(messenger)
        {
            MethodAddress = methodAddress;
        }
        public string HeaderKey => Translation.WriteFileMessageHeaderText;
        public string HeaderLogKey => "File write";
        public UInt16 Slot { get; set; }
        public UInt32 DataLength { get; set; }
        /// <summary>
        /// Offset starts at 0 and is sent as given. Nothing here advances it between chunks, so the
        /// caller sets each chunk's position.
        /// </summary>
        public UInt32 Offset { get; set; } = 0;
        /// <summary>
        /// Data must be non-null before the length is read or the content is written, because
        /// Data.Length and BinaryWriter.Write both fail on null.
        /// </summary>
        public Byte[] Data { get; set; }

        /// <summary>
        /// Hold length of all static parts of a write message.
        /// </summary>
        public static uint FixLengthPerWriteInstruction => DataLengthSize + OffsetSize + SlotSize;

        public override string MethodName
        {
            get { return "File write"; }
        }

        public override uint MessageContentLength
        {
            // This counts the real bytes of Data, not the DataLength property. With 100 bytes of
            // Data it is 4 + 4 + 100 + 2 = 110.
            get { return DataLengthSize + OffsetSize + (uint)Data.Length + SlotSize; }
        }

        /// <summary>
        /// The field order is slot (2), offset (4), length (4), then data, which follows
        /// RequestParameters.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(Slot);
            writer.Write(Offset);
            writer.Write(DataLength);
            // Write(byte[]) emits the raw bytes with no length prefix, so the only length sent is
            // the DataLength value written just before.
            writer.Write(Data);
        }

        public override MethodAddress MethodAddress { get; }

        public override uint BlockCount
        {
            get { return 1; }
        }

        /// <summary>
        /// ReturnCode is set before the slot check and is kept when the check throws. Any reply
        /// bytes after the slot are ignored.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
             using (MemoryStream responseStream = new MemoryStream(messageContentResponse))
            {
                BinaryReader reader = new BinaryReader(responseStream, Encoding.UTF8);
                UInt16 returnCode = reader.ReadUInt16();
                ReturnCode = (MethodReturnCode)returnCode;

                UInt16 slot = reader.ReadUInt16();
                // A wrong slot throws even when the return code reports success.
                if (Slot != slot)
                {
                    string errorMessage = HeaderKey;
                    string errorDetails = string.Format(Translation.WriteFileMessageWrongSlotText, Slot, slot, ReturnCode);
                    string logDetails = HeaderLogKey + ": " + string.Format("The device send the wrong slot as read. It was requested to read from Slot: {0}, but the answer told Slot: {1} was read. Return Code is: {2}", Slot, slot, ReturnCode);

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorMessage, errorDetails, logDetails));

                    throw new ArgumentException(Translation.WriteFileMessageWrongSlotExceptionText);
                }
            }
        }
    }
}
