/*
 * Encodes the "Start Record" request from two Int32 values, a record-table-manager mode and an
 * index, and reads a UInt16 return code from the reply. GetContentBytes writes the mode first and
 * the index second. This matches the constructor's argument order but not the order in which the
 * properties are declared.
 */
using System.IO;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using System;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class StartRecordMessage : Message, IStartRecordMessage
    {
        /// <summary>
        /// Both request fields are 4 bytes, and the return code is 2.
        /// </summary>
        protected const uint IndexSize = sizeof(Int32);
        protected const uint RecordTableManagerModeSize = sizeof(Int32);
        protected const uint ReturnCodeSize = sizeof(UInt16);

        public override Boolean BlockTransferCompatible => false;

        /// <summary>
        /// Both entries are Int32, so this list does not fix which field comes first;
        /// GetContentBytes does.
        /// </summary>
        public override Type[] RequestParameters => new[]
                                                    {
                                                        typeof(Int32),
                                                        typeof(Int32)
                                                    };

        public override Type[] ResponseParameters => new[]
                                                     {
                                                         typeof(UInt16)
                                                     };

        public Int32 Index { get; }

        public Int32 RecordTableManagerMode { get; }

        public StartRecordMessage(Int32 recordTableManagerMode, Int32 index, IMessenger messenger)
            : base(messenger)
        {
            this.RecordTableManagerMode = recordTableManagerMode;
            this.Index = index;
        }

        public override String MethodName => "Start Record";

        /// <summary>
        /// 4 + 4 = 8 bytes of request content.
        /// </summary>
        public override uint MessageContentLength => StartRecordMessage.IndexSize
                                                   + StartRecordMessage.RecordTableManagerModeSize;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            // Bytes 0–3 carry RecordTableManagerMode and bytes 4–7 carry Index. Swapping these
            // lines keeps the length but changes what the device reads.
            writer.Write(this.RecordTableManagerMode);
            writer.Write(this.Index);
        }

        public override uint BlockCount => 1;

        protected override void ParseMessageContent(Byte[] messageContentResponse)
        {
            using var stream = new MemoryStream(messageContentResponse);
            var binaryReader = new BinaryReader(stream, System.Text.Encoding.UTF8);

            // Only the first two reply bytes are read.
            var returnCodeValue = binaryReader.ReadUInt16();
            this.ReturnCode = (MethodReturnCode) returnCodeValue;
        }
    }
}
