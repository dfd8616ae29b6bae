/*
 * Builds a request for a range of diagnosis history entries and decodes the reply into
 * DiagnosisMessages. The reply has the same 10-byte header as the current-diagnosis reply (return
 * code, echoed start index, count and data length), followed by Count entries of 64 bytes each. A
 * start index that differs from the requested one triggers an error report and an
 * ArgumentException. Each entry carries a counter before its timestamp and 8 trailing bytes that
 * are read and dropped. Level and state are resolved through enum definitions fetched from the
 * messenger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class ReadDiagnosisHistoryMessage : Message, IReadDiagnosisHistoryMessage
    {
        private const uint ReturnCodeSize = 2;
        private const uint StartIndexSize = 2;
        private const uint MaxCountSize = 2;

        private const uint CountSize = 2;
        private const uint DataLengthSize = 4;

        /// <summary>
        /// One entry is 4 + 8 + 8 + 4 + 32 + 8 = 64 bytes: counter, timestamp, three identifier
        /// fields, level/state/visibility, four arguments and padding.
        /// </summary>
        private const uint DiagMsgCounterSize = 4;
        private const uint DiagMsgTimestampSize = 8;
        private const uint DiagMsgAddressSize = 8;
        private const uint DiagMsgDataSize = 4;
        private const uint DiagMsgArgsSize = 32;

        private const uint DiagMsgPaddingSize = 8;

        public override bool BlockTransferCompatible => false;
        public override Type[] RequestParameters => new[] { typeof(ushort), typeof(ushort) };
        public override Type[] ResponseParameters => new[] { typeof(ushort), typeof(ushort), typeof(ushort), typeof(uint), typeof(byte) };

        /// <summary>
        /// Must equal the start index the device echoes, or parsing throws.
        /// </summary>
        public ushort StartIndex
        {
            internal get;
            set;
        }
        public ushort MaxCount
        {
            private get;
            set;
        }

        /// <summary>
        /// Number of entries the loop reads; a reply shorter than 10 + Count × 64 bytes ends with
        /// an EndOfStreamException.
        /// </summary>
        public ushort Count
        {
            private get;
            set;
        }
        public uint DataLength
        {
            private get;
            set;
        }

        public List<DiagnosisMessage> DiagnosisMessages { get; private set; }

        /// <summary>
        /// Example: a reply holding 2 entries takes 10 + 2 × 64 = 138 bytes.
        /// </summary>
        public static uint FixLengthResponseTelegram => ReturnCodeSize + StartIndexSize + CountSize + DataLengthSize;

        public static uint FixLengthPerDiagnosisMessage =>
            DiagMsgCounterSize + DiagMsgTimestampSize + DiagMsgAddressSize + DiagMsgDataSize +
            DiagMsgArgsSize + DiagMsgPaddingSize;

        public ReadDiagnosisHistoryMessage(IMessenger messenger) : base(messenger)
        {

            DiagnosisMessages = new List<DiagnosisMessage>();
        }

        public override string MethodName => "Read diagnosis history";

        /// <summary>
        /// 4 bytes: the start index and max count ushorts written by GetContentBytes.
        /// </summary>
        public override uint MessageContentLength => StartIndexSize + MaxCountSize;

        public override uint BlockCount => 1;

        protected override void GetContentBytes(BinaryWriter writer)
        {
            writer.Write(StartIndex);
            writer.Write(MaxCount);
        }

        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            // Cleared first so a repeated parse does not mix in entries from an earlier reply.
            DiagnosisMessages.Clear();

            using (var ms = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(ms, Encoding.UTF8);

                // Set before the start-index check, so the error texts and callers see the
                // device's return code even when the check throws.
                ReturnCode = (MethodReturnCode)reader.ReadUInt16();
                var startIndex = reader.ReadUInt16();

                // Example: requesting 10 and receiving 12 formats the texts with 10 and 12,
                // reports only if CommunicationErrorReport is set, and always throws.
                if (StartIndex != startIndex)
                {
                    var header = SemanticErrorText;
                    var mainMessage = $"{UnexpectedStartIndexText} {string.Format(ExpectedButWasText, StartIndex, startIndex, string.Empty)} {Translation.ReadDiagnosisHistoryMessageReturnCodeText} {ReturnCode}";
                    var logMessage = $"{SemanticErrorLogText}" +
                                     $": {UnexpectedStartIndexLogText} {string.Format(ExpectedButWasLogText, StartIndex, startIndex, string.Empty)} Return Code is: {ReturnCode}";

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, mainMessage, logMessage));
                    throw new ArgumentException(UnexpectedStartIndexText);
                }

                Count = reader.ReadUInt16();

                DataLength = reader.ReadUInt32();

                for (var i = 0; i < Count; ++i)
                {
                    // The counter comes first in a history entry and is passed to DiagnosisData as
                    // its fourth argument.
                    var counter = reader.ReadUInt32();
                    var timestamp = reader.ReadUInt64();

                    var codeSubcode = reader.ReadUInt16();
                    var qualifier = reader.ReadUInt16();
                    var number = reader.ReadUInt32();

                    var id = new DiagnosisIdentifier(codeSubcode, number, qualifier);

                    var level = reader.ReadUInt16();
                    var state = reader.ReadByte();
                    var visibility = reader.ReadByte();

                    List<IEnumDefinition> enumDefinitions = null;

                    // Fetched for every entry; the lookups below use the list directly and so rely
                    // on the callback having run before SendRequest returns.
                    Messenger.SendRequest(MessageTypeDefines.EnumDefinitionsRequest,
                         new RequestMessageArgs<IEnumerable<IEnumDefinition>>(l1 => { enumDefinitions = new List<IEnumDefinition>(l1); }, LoggingLevel.High, GetType().Name + ": enum definitions request"));

                    // Id 1025 is searched for state names and 1024 for level names; a missing
                    // definition or index gives null, and unlike the current-diagnosis parse, no
                    // report is sent for it.
                    var stateEnum = enumDefinitions.FirstOrDefault(x => x.Id == 1025u);
                    var levelEnum = enumDefinitions.FirstOrDefault(x => x.Id == 1024u);
                    var levelValue = levelEnum?.EnumPossibilities?.FirstOrDefault(x => x.Index == level);
                    var stateValue = stateEnum?.EnumPossibilities?.FirstOrDefault(x => x.Index == state);

                    var data = new DiagnosisData(levelValue, stateValue, timestamp, counter);

                    var arguments = new List<ulong>
                    {
                        reader.ReadUInt64(),
                        reader.ReadUInt64(),
                        reader.ReadUInt64(),
                        reader.ReadUInt64()
                    };

                    // Skips the 8 padding bytes so the next entry starts at the right offset;
                    // without it every later entry would be misread.
                    reader.ReadUInt64();

                    DiagnosisMessages.Add(new DiagnosisMessage(id, data, arguments));
                }
            }
        }
    }
}
