/*
 * Builds a request for a range of current diagnosis entries and decodes the device's reply into
 * DiagnosisMessages. The request carries StartIndex and MaxCount. The reply starts with a 10-byte
 * header of return code, echoed start index, entry count and data length, followed by Count
 * entries of 52 bytes each. If the echoed start index differs from the requested one, an error
 * report is sent and parsing stops with an exception. For each entry, level and state numbers are
 * resolved against enum definitions fetched through the messenger, and unresolved values are
 * reported but still kept.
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
    public abstract class ReadDiagnosisCurrentMessage : Message, IReadDiagnosisCurrentMessage
    {
        /// <summary>
        /// Byte widths of the wire fields; StartIndexSize and MaxCountSize also size the request
        /// body.
        /// </summary>
        private const uint ReturnCodeSize = 2;
        private const uint StartIndexSize = 2;
        private const uint MaxCountSize = 2;

        private const uint CountSize = 2;
        private const uint DataLengthSize = 4;

        /// <summary>
        /// One entry is 8 + 8 + 4 + 32 = 52 bytes: timestamp, the three identifier fields,
        /// level/state/visibility, and four 64-bit arguments.
        /// </summary>
        private const uint DiagMsgTimestampSize = 8;
        private const uint DiagMsgAddressSize = 8;
        private const uint DiagMsgDataSize = 4;
        private const uint DiagMsgArgsSize = 32;

        public override bool BlockTransferCompatible => false;
        /// <summary>
        /// Field types of the request in wire order: start index, then max count.
        /// </summary>
        public override Type[] RequestParameters => new[] { typeof(ushort), typeof(ushort) };
        public override Type[] ResponseParameters => new[] { typeof(ushort), typeof(ushort), typeof(ushort), typeof(uint), typeof(byte) };

        /// <summary>
        /// Sent in the request and compared with the start index echoed in the reply; a mismatch
        /// aborts parsing.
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
        /// Filled from the reply header, and the parse loop reads exactly this many entries, so a
        /// reply shorter than 10 + Count × 52 bytes ends with an EndOfStreamException from
        /// BinaryReader.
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

        /// <summary>
        /// Created empty by the constructor, so it is never null; it holds the entries of the last
        /// parsed reply.
        /// </summary>
        public List<DiagnosisMessage> DiagnosisMessages { get; private set; }

        /// <summary>
        /// 2 + 2 + 2 + 4 = 10 bytes, the header read before the first entry; a reply with 3 entries
        /// therefore takes 10 + 3 × 52 = 166 bytes.
        /// </summary>
        public static uint FixLengthResponseTelegram => ReturnCodeSize + StartIndexSize + CountSize + DataLengthSize;

        public static uint FixLengthPerDiagnosisMessage =>
            DiagMsgTimestampSize + DiagMsgAddressSize + DiagMsgDataSize + DiagMsgArgsSize;

        public ReadDiagnosisCurrentMessage(IMessenger messenger) : base(messenger)
        {

            DiagnosisMessages = new List<DiagnosisMessage>();
        }

        public override string MethodName => "Read diagnosis current";

        /// <summary>
        /// 2 + 2 = 4 bytes, matching the two ushorts written by GetContentBytes.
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
                // BinaryReader reads all integers little-endian; the encoding only matters for
                // character reads, which this method does not perform.
                var reader = new BinaryReader(ms, Encoding.UTF8);

                // ReturnCode is set before the start-index check, so it is already available, and
                // included in the error texts, when the check throws.
                ReturnCode = (MethodReturnCode)reader.ReadUInt16();
                var startIndex = reader.ReadUInt16();

                // Example: requesting StartIndex 5 and receiving 0 fills ExpectedButWasText with 5
                // and 0; the report goes out only if CommunicationErrorReport is set, but the
                // exception is thrown either way, leaving DiagnosisMessages empty.
                if (StartIndex != startIndex)
                {
                    var header = SemanticErrorText;
                    var mainMessage = $"{UnexpectedStartIndexText} {string.Format(ExpectedButWasText, StartIndex, startIndex, string.Empty)} {Translation.ReadDiagnosisCurrentMessageReturnCodeText} {ReturnCode}";
                    var logMessage = $"{SemanticErrorLogText}" +
                                     $": {UnexpectedStartIndexLogText} {string.Format(ExpectedButWasLogText, StartIndex, startIndex, string.Empty)} Return Code is: {ReturnCode}";

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, header, mainMessage, logMessage));
                    throw new ArgumentException(UnexpectedStartIndexText);
                }

                Count = reader.ReadUInt16();

                DataLength = reader.ReadUInt32();

                for (var i = 0; i < Count; ++i)
                {
                    var timestamp = reader.ReadUInt64();

                    var codeSubcode = reader.ReadUInt16();
                    var qualifier = reader.ReadUInt16();
                    var number = reader.ReadUInt32();

                    // The 8-byte address part is code/subcode, qualifier and number, passed to
                    // DiagnosisIdentifier in the order code/subcode, number, qualifier.
                    var id = new DiagnosisIdentifier(codeSubcode, number, qualifier);

                    var level = reader.ReadUInt16();
                    var state = reader.ReadByte();
                    var visibility = reader.ReadByte();

                    List<IEnumDefinition> enumDefinitions = null;

                    // The enum definitions are requested again for every entry; the callback
                    // copies them into enumDefinitions, and the lines below use that list
                    // directly, so they expect the callback to have run before SendRequest
                    // returns.
                    Messenger.SendRequest(MessageTypeDefines.EnumDefinitionsRequest,
                         new RequestMessageArgs<IEnumerable<IEnumDefinition>>(l1 => { enumDefinitions = new List<IEnumDefinition>(l1); }, LoggingLevel.High, GetType().Name + ": enum definitions request"));

                    // Definition Id 1025 is searched for state names and 1024 for level names;
                    // each raw value is matched against EnumPossibilities by Index, giving null
                    // when the definition or the index is missing.
                    var stateEnum = enumDefinitions.FirstOrDefault(x => x.Id == 1025u);
                    var levelEnum = enumDefinitions.FirstOrDefault(x => x.Id == 1024u);
                    var levelValue = levelEnum?.EnumPossibilities?.FirstOrDefault(x => x.Index == level);
                    var stateValue = stateEnum?.EnumPossibilities?.FirstOrDefault(x => x.Index == state);

                    var data = new DiagnosisData(levelValue, stateValue, timestamp);

                    // Example: level 7 without a match and a known state produce "DiagnosisData
                    // not valid: Diagnosis level unknown: 7"; the text is sent as
                    // CommunicationErrorDetected and the entry is still added with its null part.
                    if (data.Level == null || data.State == null)
                    {
                        var levelIssue = data.Level == null ? "Diagnosis level unknown: " + level : null;
                        var stateIssue = data.State == null ? "Diagnosis state unknown: " + state : null;

                        var errorContent = string.Empty;
                        if (levelIssue != null && stateIssue != null)
                        {
                            errorContent = $"DiagnosisData not valid: {levelIssue}, {stateIssue}";
                        }
                        else if (levelIssue != null)
                        {
                            errorContent = $"DiagnosisData not valid: {levelIssue}";
                        }
                        else if (stateIssue != null)
                        {
                            errorContent = $"DiagnosisData not valid: {stateIssue}";
                        }

                        Messenger.Send(MessageTypeDefines.CommunicationErrorDetected,
                          new Interfaces.Messenger.MessageArgs.TextMessageArgs(errorContent, LoggingLevel.High, errorContent));
                    }

                    // The four 64-bit arguments fill the 32-byte tail of the entry and are kept in
                    // wire order.
                    var arguments = new List<ulong>
                    {
                        reader.ReadUInt64(),
                        reader.ReadUInt64(),
                        reader.ReadUInt64(),
                        reader.ReadUInt64()
                    };

                    DiagnosisMessages.Add(new DiagnosisMessage(id, data, arguments));
                }
            }
        }
    }
}
