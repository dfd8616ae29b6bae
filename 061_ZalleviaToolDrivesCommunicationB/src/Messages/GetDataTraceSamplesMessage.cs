/*
 * Builds the request for a block of data trace samples on one channel and decodes the device's
 * reply into typed sample values. The request carries the channel number, start index and maximum
 * sample count. Parsing checks that the channel and start index come back unchanged, reads the
 * sample count and a parameter address, and asks the messenger for the data definitions to find
 * the matching ParameterIdentifier. It then requires the value byte count to equal the per-sample
 * size times the count and converts the bytes into Values by type. Because parsing sets
 * ParameterIdentifier and Count, ResponseMessageLength reflects the last parsed reply, or one byte
 * per sample while no identifier is known.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Base class for Get data trace samples message
    /// </summary>
    public abstract class GetDataTraceSamplesMessage : Message, IGetDataTraceSamplesMessage
    {
        #region Size constants

        /// <summary>
        /// Size of return code parameter
        /// </summary>
        private const uint ReturnCodeSize = 2;

        /// <summary>
        /// Size of channel number parameter
        /// </summary>
        private const uint ChannelNumberSize = 2;

        /// <summary>
        /// Size of start index parameter
        /// </summary>
        private const uint StartIndexSize = 2;

        /// <summary>
        /// Size of count parameter
        /// </summary>
        private const uint CountSize = 2;

        /// <summary>
        /// Size of parameter address (axis id, id, indexer and list indexer)
        /// </summary>
        private const uint ParameterAddressSize = 10;

        /// <summary>
        /// Size of maximal samples count parameter
        /// </summary>
        private const uint MaxCountSize = 2;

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

        /// <summary>
        /// Physical quantity of position values
        /// </summary>
        public abstract PhysicalQuantity PhysicalQuantityPosition { get; }

        /// <inheritdoc />
        public override bool BlockTransferCompatible { get => false; }

        /// <inheritdoc />
        public override Type[] RequestParameters { get => new[] { typeof(ushort), typeof(ushort), typeof(ushort) }; }

        /// <inheritdoc />
        public override Type[] ResponseParameters { get => new[] { typeof(ushort), typeof(ushort), typeof(ushort), typeof(ushort), typeof(ushort), typeof(uint), typeof(ushort), typeof(ushort), typeof(uint), typeof(byte) }; }

        #endregion Properties

        #region Constructors

        /// <summary>Contructor</summary>
        /// <param name="messenger">Messenger implementation</param>
        /// <param name="channelNumber">Channel number</param>
        public GetDataTraceSamplesMessage(IMessenger messenger, ushort channelNumber) : base(messenger)
        {
            // Kept so the channel echoed in the response can be compared against the one that was
            // requested.
            ChannelNumber = channelNumber;
            // Created once per instance; each parse clears and refills this same list.
            Values = new List<object>();
        }

        #endregion Constructors

        #region Overrides

        /// <inheritdoc />
        public override string MethodName => "Get data trace samples message";

        #endregion Overrides

        #region Parameters to fill

        /// <summary>
        /// Pamameter identifier defining if the value should be converted to a string
        /// </summary>
        public ParameterIdentifier ParameterIdentifier { get; set; }

        /// <summary>
        /// Channel number
        /// </summary>
        public ushort ChannelNumber { internal get; set; }

        /// <summary>
        /// The first sample of the requested data trace start index is the byte at the first location in the memory
        /// </summary>
        public ushort StartIndex { internal get; set; }

        /// <summary>
        /// Number of samples to be transferred
        /// </summary>
        public ushort Count { get; set; }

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
        public override uint MessageContentLength => ChannelNumberSize + StartIndexSize + MaxCountSize;

        /// <summary>
        /// Gets the length of the response message
        /// </summary>
        public uint ResponseMessageLength => ReturnCodeSize + ChannelNumberSize + StartIndexSize + CountSize + ParameterAddressSize + ValueLengthSize + (ParameterIdentifier != null ? CommunicationHelper.GetValueLengthByDatatype(ParameterIdentifier.Type, ParameterIdentifier.EnumDefinition, ParameterIdentifier.UnionDefinition) : ValueSize) * Count;

        /// <inheritdoc />
        public override uint BlockCount => 1u;

        #endregion Length calculation

        #region Serialization

        /// <inheritdoc />
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            // Clearing first keeps a repeated parse from appending to earlier samples, and it
            // leaves Values empty on every early return or exception below.
            Values.Clear();

            using (var stream = new MemoryStream(messageContentResponse))
            {
                // The encoding only affects character reads, and this method reads only integers
                // and raw bytes.
                var reader = new BinaryReader(stream, Encoding.UTF8);

                // The return code is read first and kept even when a later check throws, so every
                // error text below can include it.
                ReturnCode = (MethodReturnCode)reader.ReadUInt16();

                var channelNumber = reader.ReadUInt16();

                // A channel mismatch is reported as a warning but still aborts parsing with an
                // exception, so no samples are taken from a reply for another channel.
                if (ChannelNumber != channelNumber)
                {
                    var warningText = Translation.GetDataTraceSamplesMessageChannelNumberWrongText;
                    var warningLogText = string.Format(Translation.GetDataTraceSamplesMessageChannelShouldBeText, ChannelNumber, channelNumber, ReturnCode);

                    // This log text uses a fixed English format, while the two texts above come
                    // from the localized resources.
                    var logText = $"Channel number wrong: {string.Format("Should be {0} but is {1}! Return Code is: {2}", ChannelNumber, channelNumber, ReturnCode)}";

                    // When no error report sink is set, the report is skipped but the exception
                    // below is still thrown.
                    CommunicationErrorReport?.SendWarningReport(new ReportEventArgs(MethodName, warningText, warningLogText, logText, null));

                    throw new ArgumentException(Translation.GetDataTraceSamplesMessageChannelNumberWrongExceptionText);
                }

                var startIndex = reader.ReadUInt16();

                // Unlike the channel check, a start index mismatch is sent as an error report, and
                // its source includes MethodAddress.
                if (StartIndex != startIndex)
                {
                    string text = UnexpectedStartIndexText + " " + string.Format(ExpectedButWasText, StartIndex, startIndex, string.Empty) + " " + Translation.GetDataTraceSamplesMessageReturnCodeText + " " + ReturnCode;
                    string logText = SemanticErrorLogText + ": " + UnexpectedStartIndexLogText + " " + string.Format(ExpectedButWasLogText, StartIndex, startIndex, string.Empty) + " Return Code is: " + ReturnCode;

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + MethodAddress + ")", SemanticErrorText, text, logText, null));

                    throw new ArgumentException(UnexpectedStartIndexText);
                }

                // The device's count replaces the count set by the caller, and every later size
                // check and loop uses this value.
                Count = reader.ReadUInt16();

                // The four address fields take 2 + 4 + 2 + 2 = 10 bytes, which matches
                // ParameterAddressSize.
                var axisId = reader.ReadUInt16();
                var id = reader.ReadUInt32();
                var indexer = reader.ReadUInt16();
                var listIndexer = reader.ReadUInt16();

                //Get ParameterInfos

                try
                {
                    // This stays null unless the request callback stores a result, and in that
                    // case the lookup below yields null.
                    IEnumerable<IParameterInfo> parameters = null;

                    Messenger.SendRequest<IEnumerable<IParameterInfo>>(MessageTypeDefines.DataDefinitionsRequest, new RequestMessageArgs<IEnumerable<IParameterInfo>>(
                        vars =>
                        {
                            parameters = vars;
                        },
                        LoggingLevel.Minimal,
                        $"{GetType().Name}: data definition request"
                    ));

                    var param = parameters?.SingleOrDefault(x => x.ParameterIdentifier.AxisId == axisId && x.ParameterIdentifier.Id == id && x.ParameterIdentifier.Indexer == indexer && x.ParameterIdentifier.ListIndexer == listIndexer);

                    if (param != null)
                    {
                        // When no definition matches, ParameterIdentifier keeps whatever it held
                        // before, whether the caller set it or an earlier parse did.
                        ParameterIdentifier = param.ParameterIdentifier;
                    }
                }
                catch (Exception)
                {
                    // A non-zero return code means the device could not resolve the address, so
                    // parsing ends quietly with Values empty and ValueLength unchanged.
                    if (ReturnCode != 0)
                    {
                        //return, if this message got no response, because there are address problems
                        //--> we can't parse nor know the values of the data

                        return;
                    }
                    else
                    {
                        // The received address is shown as P followed by the dot-separated parts,
                        // for example axis 1, id 200, indexer 0 and list indexer 0 give
                        // P1.200.0.0.
                        string text = UnexpectedParameterAddressText + " " + string.Format(ExpectedButWasText, ParameterIdentifier, "P" + axisId + "." + id + "." + indexer + "." + listIndexer, string.Empty) + " " + Translation.GetDataTraceSamplesMessageReturnCodeText + " " + ReturnCode;
                        string logText = SemanticErrorLogText + ": " + UnexpectedParameterAddressLogText + " " + string.Format(ExpectedButWasLogText, ParameterIdentifier, "P" + axisId + "." + id + "." + indexer + "." + listIndexer, string.Empty) + " Return Code is: " + ReturnCode;

                        CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + MethodAddress + ")", SemanticErrorText, text, logText, null));

                        // With a zero return code, a failed definition lookup is treated as an
                        // error, so it is reported and thrown rather than ignored.
                        throw new ArgumentException(Translation.GetDataTraceSamplesMessageUnkownTraceParameterExceptionText);
                    }
                }

                // This covers a lookup that ran without an exception but found no definition while
                // no identifier had been set before. The return-code rule is the same as in the
                // catch above.
                if (ParameterIdentifier == null)
                {
                    if (ReturnCode != 0)
                    {
                        //return, if this message got no response, because there are address problems
                        //--> we can't parse nor know the values of the data
                        return;
                    }
                    else
                    {
                        string text = UnexpectedParameterAddressText + " " + string.Format(ExpectedButWasText, ParameterIdentifier, "P" + axisId + "." + id + "." + indexer + "." + listIndexer, string.Empty) + " " + Translation.GetDataTraceSamplesMessageReturnCodeText + " " + ReturnCode;
                        string logText = SemanticErrorLogText + ": " + UnexpectedParameterAddressLogText + " " + string.Format(ExpectedButWasLogText, ParameterIdentifier, "P" + axisId + "." + id + "." + indexer + "." + listIndexer, string.Empty) + " Return Code is: " + ReturnCode;

                        CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + MethodAddress + ")", SemanticErrorText, text, logText, null));

                        throw new ArgumentException(Translation.GetDataTraceSamplesMessageUnkownTraceParameterExceptionText);
                    }
                }

                // The value length is read only after the parameter type is known, because the
                // size checks below depend on that type.
                ValueLength = reader.ReadUInt32();

                // The int cast turns a length above int.MaxValue negative, and ReadBytes then
                // throws; a shorter stream gives fewer bytes, which is rejected as end of stream.
                var valueBytes = reader.ReadBytes((int)ValueLength);
                if (valueBytes.Length < ValueLength)
                    throw new EndOfStreamException();

                // On a big-endian host the whole value buffer is reversed once, before any sample
                // is converted.
                if (!BitConverter.IsLittleEndian)
                {
                    Array.Reverse(valueBytes);
                }

                // This is the byte size of one sample for the resolved type, and it is used both
                // for the length check and as the stride through the buffer.
                var valueLengthByType = CommunicationHelper.GetValueLengthByDatatype(
                    ParameterIdentifier.Type, ParameterIdentifier.EnumDefinition, ParameterIdentifier.UnionDefinition);

                // The length must match exactly. For example, 4 float samples of 4 bytes each
                // expect 16 bytes, so a ValueLength of 12 is reported as too little data and 20 as
                // too much.
                if (valueLengthByType * Count > ValueLength)
                {
                    string text = TooLittleValueDataText + " " + string.Format(ExpectedButWasText, valueLengthByType * Count, ValueLength, "bytes") + " " + Translation.GetDataTraceSamplesMessageReturnCodeText + " " + ReturnCode;
                    string logText = ProtocolErrorLogText + ": " + TooLittleValueDataLogText + " " + string.Format(ExpectedButWasLogText, valueLengthByType * Count, ValueLength, "bytes") + " Return Code is: " + ReturnCode;

                    // Protocol errors name the parameter identifier as their source, while the
                    // semantic errors above use MethodAddress.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + ParameterIdentifier + ")", ProtocolErrorText, text, logText, null));

                    throw new ArgumentException(TooLittleValueDataText);
                }
                else if (valueLengthByType * Count < ValueLength)
                {
                    string text = TooMuchValueDataText + " " + string.Format(ExpectedButWasText, valueLengthByType * Count, ValueLength, "bytes") + " " + Translation.GetDataTraceSamplesMessageReturnCodeText + " " + ReturnCode;
                    string logText = ProtocolErrorLogText + ": " + TooMuchValueDataLogText + " " + string.Format(ExpectedButWasLogText, valueLengthByType * Count, ValueLength, "bytes") + " Return Code is: " + ReturnCode;

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + ParameterIdentifier + ")", ProtocolErrorText, text, logText, null));

                    throw new ArgumentException(TooMuchValueDataText);
                }

                // Each branch converts Count samples, moving the index forward by the per-sample
                // size. The string, byte and sbyte branches are the exceptions described below.
                if (ParameterIdentifier.Type == typeof(bool))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        // BitConverter.ToBoolean reads only the byte at the index and returns true
                        // when it is non-zero.
                        Values.Add(BitConverter.ToBoolean(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(string))
                {
                    // The entire buffer is decoded as UTF-8 and each resulting char becomes one
                    // entry, so the number of entries follows the decoded characters rather than
                    // Count.
                    Values.AddRange(Encoding.UTF8.GetChars(valueBytes).Cast<object>());
                }
                else if (ParameterIdentifier.Type == typeof(byte))
                {
                    // Byte samples are read one byte apart, at buffer position i.
                    for (var i = 0; i < Count; i++)
                    {
                        Values.Add(valueBytes[i]);
                    }
                }
                else if (ParameterIdentifier.Type == typeof(sbyte))
                {
                    for (var i = 0; i < Count; i++)
                    {
                        // The cast reinterprets each raw byte as signed, so 0xFF becomes -1.
                        Values.Add((sbyte)valueBytes[i]);
                    }
                }
                else if (ParameterIdentifier.Type == typeof(ushort))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        // BitConverter reads in the host's byte order. For example, with Count 3
                        // the samples are read at offsets 0, 2 and 4 of a 6-byte buffer.
                        Values.Add(BitConverter.ToUInt16(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(short))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        Values.Add(BitConverter.ToInt16(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(uint))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        Values.Add(BitConverter.ToUInt32(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(int))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        Values.Add(BitConverter.ToInt32(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(ulong))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        Values.Add(BitConverter.ToUInt64(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(long))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        Values.Add(BitConverter.ToInt64(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(float))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        Values.Add(BitConverter.ToSingle(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(double))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        Values.Add(BitConverter.ToDouble(valueBytes, index));
                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(EnumEntry))
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        // A null result is dropped, so Values can hold fewer than Count entries.
                        // The index still advances, so later samples stay aligned.
                        var val = EnumEntry.ParseEnumEntryFromByteArray(valueBytes, index, ParameterIdentifier.EnumDefinition);

                        if (val != null)
                        {
                            Values.Add(val);
                        }

                        index += (int)valueLengthByType;
                    }
                }
                else if (ParameterIdentifier.Type == typeof(UnionDefinition) && ParameterIdentifier.UnionDefinition != null)
                {
                    var index = 0;

                    for (var i = 0; i < Count; i++)
                    {
                        // Each union sample is stored as its own byte array of the per-sample
                        // length, and it is not decoded further.
                        Values.Add(valueBytes.Skip(index).Take((int)valueLengthByType).ToArray());

                        index += (int)valueLengthByType;
                    }
                }
                else
                {
                    // Any other type is reported as an application error and thrown, and Values is
                    // still empty at this point.
                    string text = string.Format(Translation.GetDataTraceSamplesMessageUnkownRequestedDataTypeText, ParameterIdentifier.Type.Name, ReturnCode);
                    string logText = ApplicationErrorLogText + ": " + string.Format("Unknown requested data type {0} Return Code is: {1}", ParameterIdentifier.Type.Name, ReturnCode);

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + ParameterIdentifier + ")", ApplicationErrorText, text, logText, null));

                    throw new ArgumentException(Translation.GetDataTraceSamplesMessageUnkownDataTypeExceptionText);
                }
            }
        }

        /// <inheritdoc />
        protected override void GetContentBytes(BinaryWriter writer)
        {
            // The three ushorts are written in this order, making six bytes, which equals
            // MessageContentLength (2 + 2 + 2).
            writer.Write(ChannelNumber);
            writer.Write(StartIndex);
            writer.Write(MaxCount);
        }

        #endregion Serialization
    }
}
