using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Base class for Get timing trace samples message
    /// </summary>
    public abstract class GetTimingTraceSamplesMessage : Message, IGetTimingTraceSamplesMessage
    {
        #region Size constants

        /// <summary>
        /// Size of return code parameter
        /// </summary>
        private const uint ReturnCodeSize = 2;

        /// <summary>
        /// Size of start index parameter
        /// </summary>
        private const uint StartIndexSize = 4;

        /// <summary>
        /// Size of count parameter
        /// </summary>
        private const uint CountSize = 4;

        /// <summary>
        /// Size of maximal samples count parameter
        /// </summary>
        private const uint MaxCountSize = 4;

        /// <summary>
        /// Size of value length parameter
        /// </summary>
        private const uint ValueLengthSize = 4;

        /// <summary>
        /// Size of value parameter
        /// </summary>
        private const uint ValueSize = 1;

        #endregion Size constants

        #region Properties

        /// <inheritdoc />
        public override bool BlockTransferCompatible { get => false; }

        /// <inheritdoc />
        public override Type[] RequestParameters { get => new[] { typeof(ushort), typeof(ushort) }; }

        /// <inheritdoc />
        public override Type[] ResponseParameters { get => new[] { typeof(ushort), typeof(ushort), typeof(ushort), typeof(uint), typeof(byte) }; }

        #endregion Properties

        #region Constructors

        /// <summary>Contructor</summary>
        /// <param name="messenger">Messenger implementation</param>
        public GetTimingTraceSamplesMessage(IMessenger messenger) : base(messenger)
        {
            Values = new List<object>();
        }

        #endregion Constructors

        #region Overrides

        /// <inheritdoc />
        public override string MethodName => "Get timing trace samples";

        #endregion Overrides

        #region Parameters to fill

        /// <summary>
        /// The first sample of the requested data trace start index is the byte at the first location in the memory
        /// </summary>
        public ushort StartIndex { private get; set; }

        /// <summary>
        /// Number of samples to be transferred
        /// </summary>
        public uint Count { get; set; }

        /// <summary>
        /// Maximal sample count for buffer allocation in the method
        /// </summary>
        public ushort MaxCount { private get; set; }

        #endregion Parameters to fill

        #region Parsed parameters

        /// <summary>
        /// Length of Value in bytes
        /// </summary>
        public uint ValueLength { get; set; }

        /// <summary>
        /// Value list
        /// </summary>
        public List<object> Values { get; private set; }

        #endregion Parsed parameters

        #region Length calculation

        /// <inheritdoc />
        public override uint MessageContentLength => sizeof(ushort) + sizeof(ushort);

        /// <summary>
        /// Gets the length of the response message
        /// </summary>
        public uint ResponseMessageLength => ReturnCodeSize + StartIndexSize + CountSize + ValueLengthSize + Count;

        /// <inheritdoc />
        public override uint BlockCount => 1u;

        #endregion Length calculation

        #region Serialization

        /// <inheritdoc />
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            Values.Clear();

            using (var stream = new MemoryStream(messageContentResponse))
            {
                // The response layout is return code, start index, count, value length, then raw
                // bytes.
                var reader = new BinaryReader(stream, Encoding.UTF8);

                ReturnCode = (MethodReturnCode)reader.ReadUInt16();

                // The start index and count are read as two bytes each, while StartIndexSize and
                // CountSize say four; ResponseMessageLength assumes the four-byte sizes.
                var startIndex = reader.ReadUInt16();

                // A response for a different start index is rejected before any sample is taken.
                if (StartIndex != startIndex)
                {
                    var warningText = Translation.GetTimingTraceSamplesMessageWrongStartIndexText;
                    var warningLogText = string.Format(Translation.GetTimingTraceSamplesMessageShouldBeText, StartIndex, startIndex, ReturnCode);

                    var logText = $"Start index wrong: {string.Format("Should be {0} but is {1}! Return Code is: {2}", StartIndex, startIndex, ReturnCode)}";

                    CommunicationErrorReport?.SendWarningReport(new ReportEventArgs(MethodName, warningText, warningLogText, logText, null));

                    throw new ArgumentException(Translation.GetTimingTraceSamplesMessageWrongStartIndexExceptionText);
                }

                // Count is replaced with the device's value, so after parsing
                // ResponseMessageLength reflects the received count.
                Count = reader.ReadUInt16();

                ValueLength = reader.ReadUInt32();

                // A ValueLength above int.MaxValue turns negative when cast, and ReadBytes then
                // throws.
                var valueBytes = reader.ReadBytes((int)ValueLength);

                // Samples are stored as individual boxed bytes with no type conversion; grouping
                // them into timing values is up to the consumer.
                Values.AddRange(valueBytes.Cast<object>());
            }
        }

        /// <inheritdoc />
        protected override void GetContentBytes(BinaryWriter writer)
        {
            // Two ushorts are written, giving four bytes, which matches MessageContentLength.
            writer.Write(StartIndex);
            writer.Write(MaxCount);
        }

        #endregion Serialization
    }
}
