using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.CommunicationBase.Exceptions;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Get autotuning samples message.
    /// </summary>
    /// Structure of the Get autotuning samples response message:
    /// 2 bytes Return Code
    /// 2 bytes channel number
    /// 2 bytes StartIndex
    /// 2 bytes NumberOfValues
    /// 4 bytes Length of Bytes which represent the Value which was samples. this will be referenced in the description as Mlen.
    /// Array of Mlen bytes to represent the samples values as float values.
    public abstract class GetAutotuningSamplesMessage : Message, IGetAutotuningSamplesMessage
    {
        /// <summary>
        /// Field widths in bytes of the request and response, used for the length calculations
        /// below.
        /// </summary>
        private const uint ReturnCodeSize = 2;
        private const uint StartIndexSize = 2;
        private const uint CountSize = 2;
        private const uint MaxCountSize = 2;
        private const uint ValueLengthSize = 4;
        private const uint ValueSize = 4;

        #region properties

        public override bool BlockTransferCompatible { get { return false; } }
        public override Type[] RequestParameters { get { return new[] { typeof(byte), typeof(ushort), typeof(ushort) }; } }
        public override Type[] ResponseParameters { get { return new[] { typeof(ushort), typeof(ushort), typeof(ushort), typeof(ushort), typeof(uint), typeof(float) }; } }

        /// <summary>
        /// Falls back to 1 byte when no channel is set, so the lengths can still be computed.
        /// </summary>
        private uint ChannelNumberSize => AutotuningMeasurementChannel?.Parent?.EnumByteSize ?? 1;

        /// <summary>Gets Autotuning Measurement channel value.</summary>
        /// <returns>Autotuning Measurement channel value.</returns>
        public EnumEntry AutotuningMeasurementChannel { get; }
        public abstract IEnumDefinition AutotuningMeasurementChannelDataTypeDefinition { get; }

        /// <summary>Gets and sets StartIndex value.</summary>
        /// <value>StartIndex value.</value>
        public ushort StartIndex { internal get; set; }

        /// <summary>
        /// Number of samples to read till which a specified start index is reached.
        /// </summary>
        /// <value>Count value.</value>
        public ushort Count { get; set; }

        /// <summary>Gets and sets maximum number of values value.</summary>
        /// <value>Maximum number of values value.</value>
        public ushort MaxCount { private get; set; }

        /// <summary>Gets and sets value length value.</summary>
        /// <value>Value length value.</value>
        public uint ValueLength { get; set; }

        /// <summary>Gets Values value.</summary>
        /// <value>Values value.</value>
        public List<float> Values { get; private set; }

        #endregion

        /// <summary>
        /// Creates a GetAutotuningSamplesMessage
        /// </summary>
        /// <param name="messenger">The IMessenger to send the message.</param>
        /// <param name="autotuningMeasurementChannel">The autotuning measurement channel.</param>
        public GetAutotuningSamplesMessage(IMessenger messenger, EnumEntry autotuningMeasurementChannel) : base(messenger)
        {
            // The channel is only kept when it belongs to the expected enum definition; otherwise
            // it stays null and GetContentBytes and ParseMessageContent throw
            // NullReferenceException.
            if (Equals(autotuningMeasurementChannel?.Parent, AutotuningMeasurementChannelDataTypeDefinition))
            {
                this.AutotuningMeasurementChannel = autotuningMeasurementChannel;
            }
            Values = new List<float>();
        }

        /// <summary>
        /// Overriden method to clarify, which message this object is.
        /// </summary>
        public override string MethodName => "Get autotuning samples message";

        /// <summary>
        /// Size of the request content in bytes: channel number, start index and maximum count.
        /// </summary>
        public override uint MessageContentLength => ChannelNumberSize + StartIndexSize + MaxCountSize;

        /// <summary>
        /// Expected response size for the current Count. Example: a 1-byte channel and Count 10
        /// give 2 + 1 + 2 + 2 + 4 + 10 * 4 = 51 bytes.
        /// </summary>
        public uint ResponseMessageLength => ReturnCodeSize + ChannelNumberSize + StartIndexSize + CountSize + ValueLengthSize + Count * ValueSize;

        public override uint BlockCount { get { return 1; } }

        /// <summary>
        /// Uses the given byte array to build the sample values.
        /// </summary>
        /// <param name="messageContentResponse">The byte array containing the sample values.</param>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            // Clearing first keeps values from an earlier response out of this result, even when
            // parsing throws part way.
            Values.Clear();
            using (var memoryStream = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(memoryStream, Encoding.UTF8);
                ReturnCode = (MethodReturnCode)reader.ReadUInt16();
                // The channel is always read as 2 bytes here, whatever the channel enum's byte
                // size is.
                var channleNumber = reader.ReadUInt16();
                if (AutotuningMeasurementChannel.Index != channleNumber)
                {
                    var reportMessage = Translation.GetDataTraceSamplesMessageChannelNumberWrongText;
                    var logMessage = string.Format(Translation.GetDataTraceSamplesMessageChannelShouldBeText, AutotuningMeasurementChannel, channleNumber, ReturnCode);

                    var speacialLogMessage =
                        $"{"Channel number wrong"}: " +
                        $"{string.Format($"Should be {AutotuningMeasurementChannel} but is {channleNumber}! Return Code is: {ReturnCode}")}";

                    CommunicationErrorReport?.SendWarningReport(new ReportEventArgs(this.MethodName, reportMessage, logMessage, speacialLogMessage));
                    // A channel mismatch is reported as a warning but still aborts parsing by
                    // throwing.
                    throw new ArgumentException(Translation.GetDataTraceSamplesMessageChannelNumberWrongExceptionText);
                }
                var startIndex = reader.ReadUInt16();
                // The answer must belong to the requested start index; a mismatch is reported as
                // an error and throws.
                if (StartIndex != startIndex)
                {
                    var reportMessage = SemanticErrorText;
                    var logMessage = $"{UnexpectedStartIndexText} {string.Format(ExpectedButWasText, StartIndex, startIndex, string.Empty)} {Translation.GetDataTraceSamplesMessageReturnCodeText} {ReturnCode}";

                    var speacialLogMessage = $"{SemanticErrorLogText}: {UnexpectedStartIndexLogText} {string.Format(ExpectedButWasLogText, StartIndex, startIndex, string.Empty)} Return Code is: {ReturnCode}";

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs($"{this.MethodName} ({this.MethodAddress})", reportMessage, logMessage, speacialLogMessage));
                    throw new ArgumentException(UnexpectedStartIndexText);
                }
                Count = reader.ReadUInt16();
                ValueLength = reader.ReadUInt32();
                // ReadBytes returns fewer bytes when the response is short, which then makes
                // ToSingle throw below.
                var byteArray = reader.ReadBytes((int)ValueLength);
                if (!BitConverter.IsLittleEndian)
                {
                    // Reversing the whole buffer on big-endian hosts also reverses the order of
                    // the samples, not only the bytes inside each float.
                    Array.Reverse(byteArray);
                }
                int j = 0;
                // Count, not ValueLength, sets how many floats are read; each sample takes 4
                // bytes, so ValueLength must be at least Count * 4.
                for (int i = 0; i < Count; i++) 
                {
                    Values.Add(BitConverter.ToSingle(byteArray, j));
                    j = j + 4;
                }
            }
        }

        private EnumEntry ReadAutotuningMeasurementChannel(BinaryReader reader)
        {
            if (AutotuningMeasurementChannel.Parent.EnumByteSize == 1)
            {
                var autotuningMeasurementChannel = reader.ReadByte();
                return AutotuningMeasurementChannel.Parent.EnumPossibilities.FirstOrDefault(x => Equals(x.Index, (int)autotuningMeasurementChannel));
            }
            if (AutotuningMeasurementChannel.Parent.EnumByteSize == 2)
            {
                var autotuningMeasurementChannel = reader.ReadUInt16();
                return AutotuningMeasurementChannel.Parent.EnumPossibilities.FirstOrDefault(x => Equals(x.Index, (int)autotuningMeasurementChannel));
            }
            if (AutotuningMeasurementChannel.Parent.EnumByteSize == 4)
            {
                var autotuningMeasurementChannel = reader.ReadUInt32();
                return AutotuningMeasurementChannel.Parent.EnumPossibilities.FirstOrDefault(x => Equals(x.Index, (int)autotuningMeasurementChannel));
            }
            if (AutotuningMeasurementChannel.Parent.EnumByteSize == 8)
            {
                var autotuningMeasurementChannel = reader.ReadUInt64();
                return AutotuningMeasurementChannel.Parent.EnumPossibilities.FirstOrDefault(x => Equals(x.Index, (int)autotuningMeasurementChannel));
            }

            return null;
        }

        protected override void GetContentBytes(BinaryWriter writer)
        {
            // The channel is written with the width of its enum definition; an unsupported width
            // writes nothing, so the content becomes shorter than MessageContentLength.
            if (AutotuningMeasurementChannel.Parent.EnumByteSize == 1)
            {
                writer.Write((byte)AutotuningMeasurementChannel.Index);
            }
            else if (AutotuningMeasurementChannel.Parent.EnumByteSize == 2)
            {
                writer.Write((ushort)AutotuningMeasurementChannel.Index);
            }
            else if (AutotuningMeasurementChannel.Parent.EnumByteSize == 4)
            {
                writer.Write((uint)AutotuningMeasurementChannel.Index);
            }
            else if (AutotuningMeasurementChannel.Parent.EnumByteSize == 8)
            {
                writer.Write((ulong)AutotuningMeasurementChannel.Index);
            }
            writer.Write(StartIndex);
            // MaxCount is the requested number of samples; the device's actual number comes back
            // in Count.
            writer.Write(MaxCount);
        }
    }
}
