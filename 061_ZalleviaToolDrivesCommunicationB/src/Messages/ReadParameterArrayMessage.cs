/*
 * Builds the request that reads a slice of a parameter array from a drive, and decodes the reply
 * into Values. The caller sets ParameterArrayIdentifier, StartIndex and MaxCount. GetContentBytes
 * then writes them as one twelve-byte block. ParseMessageContent reads the reply in this order:
 * return code, echoed address, echoed start index, element count, byte length, raw data. The
 * echoed fields are checked against the request, and the data size is checked against Count times
 * the element size. Any mismatch or unknown data type is sent to CommunicationErrorReport when one
 * is set, and is then thrown as an ArgumentException. Each parse starts by clearing Values, and an
 * OK reply refills it element by element according to the identifier's Type.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Text;

using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Message that reads the values of a parameter array
    /// </summary>
    public abstract class ReadParameterArrayMessage : Message, IReadParameterArrayMessage
    {
        #region Members

        /// <summary>
        /// Size of the Return Code in block transfer answer in bytes
        /// </summary>
        private const UInt32 ReturnCodeSize = 2;
        /// <summary>
        /// Size of the address in message content answer in bytes
        /// </summary>
        private const UInt32 AddressSize = 8;
        /// <summary>
        /// Size of the StartIndex in message content answer in bytes
        /// </summary>
        private const UInt32 StartIndexSize = 2;
        /// <summary>
        /// Size of the Count in message content answer in bytes
        /// </summary>
        private const UInt32 CountSize = 2;
        /// <summary>
        /// Size of the max Count in message content answer in bytes
        /// </summary>
        private const UInt32 MaxCountSize = 2;
        /// <summary>
        /// Size of the ValueLength in message content answer in bytes
        /// </summary>
        private const UInt32 ValueLengthSize = 4;

        #endregion

        #region Protperties

        /// <summary>
        /// Implements IMessage.BlockTransferCompatible <see cref="IMessage"/>
        /// </summary>
        public override bool BlockTransferCompatible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Implements IMessage.RequestParameters <see cref="IMessage"/>
        /// </summary>
        public override Type[] RequestParameters
        {
            // The five types follow the order in which GetContentBytes writes the fields: axis,
            // id, indexer, start index and max count.
            get
            {
                /* 16 bit Axis Identifier (Where 255 == Application (C1 only) ) , 32 bit Id (Case 1), 16 bit Indexer (Case 2), 16 bit Start Index, 16 bit Count */
                Type[] requestParameterTypes = { typeof(UInt16), typeof(UInt32), typeof(UInt16), typeof(UInt16), typeof(UInt16) };
                return requestParameterTypes;
            }
        }

        /// <summary>
        /// Implements IMessage.ResponseParameters <see cref="IMessage"/>
        /// </summary>
        public override Type[] ResponseParameters
        {
            // The eight types follow the order in which ParseMessageContent reads the reply; the
            // last entry stands for the variable run of raw value bytes.
            get
            {
                /* 16 bit return code, 16 bit Axis Identifier (Where 255 == Application (C1 only) ) , 32 bit Id (Case 1), 16 bit Indexer (Case 2), 16 bit Start Index 16 bit Count, 32 bit count, variable Values */
                Type[] responseParameterTypes = { typeof(UInt16), typeof(UInt16), typeof(UInt32), typeof(UInt16), typeof(UInt16), typeof(UInt16), typeof(UInt32), typeof(Byte) };
                return responseParameterTypes;
            }
        }

        /// <summary>
        /// Implemenets IReadParameterArrayMessage.ParameterArrayIdentifier <see cref="IReadParameterArrayMessage"/>
        /// </summary>
        public ParameterArrayIdentifier ParameterArrayIdentifier { get; set; }

        /// <summary>
        /// Implemenets IReadParameterArrayMessage.StartIndex <see cref="IReadParameterArrayMessage"/>
        /// </summary>
        public UInt16 StartIndex { private get; set; }

        /// <summary>
        /// Implemenets IReadParameterArrayMessage.MaxCount <see cref="IReadParameterArrayMessage"/>
        /// </summary>
        public UInt16 MaxCount { private get; set; }

        /// <summary>
        /// Implemenets IReadParameterArrayMessage.Count <see cref="IReadParameterArrayMessage"/>
        /// </summary>
        public UInt16 Count { get; set; }

        /// <summary>
        /// Implemenets IReadParameterArrayMessage.Values <see cref="IReadParameterArrayMessage"/>
        /// </summary>
        public List<object> Values { get; private set; }

        /// <summary>
        /// Fixed length of the answer per output parameter in bytes
        /// </summary>
        public static uint FixLengthPerOutputParameter
        {
            get
            {
                // Sums the reply header that comes before the data: 2 + 8 + 2 + 2 + 4 = 18 bytes.
                // AddressSize covers the echoed 16-bit axis, 32-bit id and 16-bit indexer (2 + 4 +
                // 2). MaxCountSize is not part of the sum.
                return ReturnCodeSize + AddressSize + StartIndexSize + CountSize + ValueLengthSize;
            }
        }
        #endregion

        #region Contructor
        /// <summary>
        /// Constructor of ReadParameterArrayMessage <see cref="ReadParameterArrayMessage"/>
        /// </summary>
        /// <param name="parameterArrayIdentifier">Parameter identifier instance describes the parameter</param>
        /// <param name="messenger">Bridge between SDK and inner Tool world</param>
        public ReadParameterArrayMessage(ParameterArrayIdentifier parameterArrayIdentifier, IMessenger messenger)
            : base(messenger)
        {
            // The identifier is compared field by field with the address the drive echoes, and it
            // also supplies the Type, EnumDefinition and UnionDefinition that drive decoding.
            this.ParameterArrayIdentifier = parameterArrayIdentifier;
            // Values is created once here; its setter is private, so parsing reuses and clears
            // this same list.
            this.Values = new List<object>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Implements IMessage.MethodName <see cref="IMessage"/>
        /// </summary>
        public override string MethodName
        {
            get
            {
                return "Read parameter array";
            }
        }

        /// <summary>
        /// Implements IMessage.MessageContentLength <see cref="IMessage"/>
        /// </summary>
        // One 32-Bit (Id) and four 16-Bit (AxisId, Indexer, Startindex, Maxcount)
        public override uint MessageContentLength { get { return 4 * 2 + 4; } }

        /// <summary>
        /// Implements IMessage.BlockCount <see cref="IMessage"/>
        /// </summary>
        public override uint BlockCount { get { return 1; } }

        /// <summary>
        /// Implements IMessage.GetContentBytes <see cref="IMessage"/>
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            // The write order must match RequestParameters and the layout the drive expects.
            // BinaryWriter writes little-endian, and the five fields add up to the 12 bytes that
            // MessageContentLength reports.
            writer.Write(ParameterArrayIdentifier.AxisId);
            writer.Write(ParameterArrayIdentifier.Id);
            writer.Write(ParameterArrayIdentifier.Indexer);
            // StartIndex and MaxCount have private getters, so the caller sets them and only this
            // class reads them back, here and in the start-index check.
            writer.Write(StartIndex);
            writer.Write(MaxCount);
        }

        /// <summary>
        /// Implements Message.ParseMessageContent <see cref="Message"/>
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            // Clearing first stops a second parse of the same message from appending to the values
            // of an earlier one.
            this.Values.Clear();

            using (MemoryStream contentStream = new MemoryStream(messageContentResponse))
            {
                // The UTF-8 encoding matters only for char and string reads, and this method does
                // not use them. Only fixed-size integers and raw bytes are read.
                BinaryReader contentReader = new BinaryReader(contentStream, Encoding.UTF8);

                // The return code is read and stored before any check, so every error text below
                // can quote it, and it stays set even when a later check throws.
                UInt16 _returnCode = contentReader.ReadUInt16();
                ReturnCode = (MethodReturnCode)_returnCode;

                UInt16 axisIdResponse = contentReader.ReadUInt16();
                UInt32 idResponse = contentReader.ReadUInt32();
                UInt16 indexerResponse = contentReader.ReadUInt16();
                // Axis, id and indexer must all equal the request. The first mismatch is reported
                // and thrown before the rest of the reply is read, so Values stays empty.
                if ((ParameterArrayIdentifier.AxisId != axisIdResponse) || (ParameterArrayIdentifier.Id != idResponse) || (ParameterArrayIdentifier.Indexer != indexerResponse))
                {
                    // AxisId - Id - Indexer
                    string semanticErrorText = SemanticErrorText;

                    // Drive did not respond to A - I - I
                    string message = UnexpectedParameterAddressText + " " + string.Format(ExpectedButWasText, this.ParameterArrayIdentifier, string.Format("P{0}.{1}.{2}", axisIdResponse, idResponse, indexerResponse), string.Empty) + " " + Translation.ReadParameterArrayMessageReturnCodeText + " " + this.ReturnCode.ToString();
                    // The command line text uses the log variants of the texts, while the message
                    // above uses the display texts and the translated return-code label.
                    string commandLineText = SemanticErrorLogText + ": " + UnexpectedParameterAddressLogText + " " + string.Format(ExpectedButWasLogText, this.ParameterArrayIdentifier, string.Format("P{0}.{1}.{2}", axisIdResponse, idResponse, indexerResponse), string.Empty) + " Return Code is: " + this.ReturnCode.ToString();

                    // The report is sent only when CommunicationErrorReport is set, but the
                    // exception that follows is thrown in every case.
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.ParameterArrayIdentifier.ToString() + ")",
                                                                    semanticErrorText,
                                                    message,
                                                    commandLineText,
                                                    null));

                    throw new ArgumentException(UnexpectedParameterAddressText);
                }

                // Only the start index is compared. The count that follows is not checked against
                // MaxCount.
                UInt16 startIndexResponse = contentReader.ReadUInt16();
                if (StartIndex != startIndexResponse)
                {
                    // Start Index
                    string semanticErrorText = SemanticErrorText;

                    // Drive did not respond to requested Start Index
                    string message = UnexpectedStartIndexText + " " + string.Format(ExpectedButWasText, this.StartIndex, startIndexResponse, string.Empty) + " " + Translation.ReadParameterArrayMessageReturnCodeText + " " + this.ReturnCode.ToString();
                    string commandLineText = SemanticErrorLogText + ": " + UnexpectedStartIndexLogText + " " + string.Format(ExpectedButWasLogText, this.StartIndex, startIndexResponse, string.Empty) + " Return Code is: " + this.ReturnCode.ToString();

                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.ParameterArrayIdentifier.ToString() + ")",
                                                                    semanticErrorText,
                                                    message,
                                                    commandLineText,
                    null));
                    throw new ArgumentException(UnexpectedStartIndexText);
                }

                // Count is overwritten with the number of elements the drive says it returned. Any
                // value a caller set is replaced, and this number bounds every decode loop below.
                this.Count = contentReader.ReadUInt16();

                // The byte length is read separately from Count, and the size checks further down
                // tie the two together.
                UInt32 valueLengthResponse = contentReader.ReadUInt32();

                // ReadBytes returns fewer bytes than asked if the stream ends early, which is
                // rejected as end of stream.
                byte[] dataResponse = contentReader.ReadBytes((int)valueLengthResponse);
                // BinaryReader.ReadBytes returns a shorter array at end of stream instead of
                // throwing. Comparing the lengths turns a truncated reply into an
                // EndOfStreamException.
                if (dataResponse.Length < valueLengthResponse)
                    throw new EndOfStreamException();

                // Values are decoded only for an OK return code with a non-empty data run. Any
                // other return code leaves Values empty without a report, and the caller has to
                // look at ReturnCode.
                if (this.ReturnCode == MethodReturnCode.OK && valueLengthResponse > 0)
                {
                    // BinaryReader reads the header little-endian on any host, while BitConverter
                    // reads in host order. So on big-endian hosts the whole data buffer is
                    // reversed before conversion.
                    if (BitConverter.IsLittleEndian == false)
                    {
                        Array.Reverse(dataResponse);
                    }

                    Type requestedType = ParameterArrayIdentifier.Type;
                    // The per-element size comes from the helper, based on the requested type and,
                    // for enums and unions, their definitions.
                    uint valueLength = CommunicationHelper.GetValueLengthByDatatype(requestedType, ParameterArrayIdentifier.EnumDefinition, ParameterArrayIdentifier.UnionDefinition);

                    // The data must be exactly valueLength × Count bytes. For example, with 4-byte
                    // elements and Count 3, 12 bytes are expected: 10 bytes fails here as too
                    // little, 14 bytes fails in the next check as too much.
                    if ((valueLength * this.Count) > valueLengthResponse)
                    {
                        // to little data
                        string semanticErrorText = ProtocolErrorText;

                        // Too little data for generated data type! Bytes expected: x. Bytes received: y
                        string message = TooLittleValueDataText + " " + string.Format(ExpectedButWasText, (valueLength * this.Count), valueLengthResponse, "bytes") + " " + Translation.ReadParameterArrayMessageReturnCodeText + " " + this.ReturnCode.ToString();
                        string commandLineText = ProtocolErrorLogText + ": " + TooLittleValueDataLogText + " " + string.Format(ExpectedButWasLogText, (valueLength * this.Count), valueLengthResponse, "bytes") + " Return Code is: " + this.ReturnCode.ToString();

                        CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.ParameterArrayIdentifier.ToString() + ")",
                                                                        semanticErrorText,
                                    message,
                    commandLineText,
                    null));

                        // The throw ends parsing with Values still empty, because no element has
                        // been added yet.
                        throw new ArgumentException(TooLittleValueDataText);
                    }

                    if ((valueLength * this.Count) < valueLengthResponse)
                    {
                        // to much data
                        string semanticErrorText = ProtocolErrorText;

                        // Bytes Expected x but was y. Expected data size is smaller than returned.
                        string message = TooMuchValueDataText + " " + string.Format(ExpectedButWasText, (valueLength * this.Count), valueLengthResponse, "bytes") + " " + Translation.ReadParameterArrayMessageReturnCodeText + " " + this.ReturnCode.ToString();
                        string commandLineText = ProtocolErrorLogText + ": " + TooMuchValueDataLogText + " " + string.Format(ExpectedButWasLogText, (valueLength * this.Count), valueLengthResponse, "bytes") + " Return Code is: " + this.ReturnCode.ToString();

                        CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.ParameterArrayIdentifier.ToString() + ")",
                                                                        semanticErrorText,
                        message,
        commandLineText,
                        null));

                        // Like the too-little case, this reports and then throws before any value
                        // is added.
                        throw new ArgumentException(TooMuchValueDataText);
                    }

                    if (valueLengthResponse == 0)
                    {
                        // note: that's usually handled like a warning but we save error handling by this approach

                        // semantic error
                        string semanticErrorText = SemanticErrorText;

                        // Parameter "#param#" could not be read. Please check if Parameter ID is available in Firmware!
                        string message = ParameterCouldNotBeReadText + " " + Translation.ReadParameterArrayMessageReturnCodeText + " " + this.ReturnCode.ToString();
                        string commandLineText = SemanticErrorLogText + ": " + ParameterCouldNotBeReadLogText + " Return Code is: " + this.ReturnCode.ToString();

                        CommunicationErrorReport?.SendWarningReport(new ReportEventArgs(MethodName + " (" + this.ParameterArrayIdentifier.ToString() + ")",
                                                                                    semanticErrorText,
                                                                message,
                                                commandLineText,
                                                null));
                    }

                    // Each Boolean is read from the first byte of its slot, and the offset
                    // advances by the full element size each step. With 1-byte slots and Count 3,
                    // the offsets are 0, 1, 2.
                    if (requestedType == typeof(Boolean))
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToBoolean(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(string))
                    {
                        // Strings do not use Count. The whole buffer is decoded as UTF-8 and every
                        // resulting char becomes its own entry, so the number of values follows
                        // the decoded char count.
                        this.Values.AddRange(Encoding.UTF8.GetChars(dataResponse).Cast<object>());
                    }
                    else if (requestedType == typeof(Byte))
                    {
                        // Bytes are taken one per element from the start of the buffer, by index i
                        // rather than by a valueLength step.
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(dataResponse[i]);
                        }
                    }
                    else if (requestedType == typeof(sbyte))
                    {
                        // Same as the Byte branch, but each byte is cast to sbyte before it is
                        // added.
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add((sbyte)dataResponse[i]);
                        }
                    }
                    else if (requestedType == typeof(UInt16))
                    {
                        // This and the following numeric branches share one pattern: a
                        // BitConverter read at byteCount, then a step of valueLength. For example,
                        // 2-byte elements with Count 3 are read at offsets 0, 2 and 4.
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToUInt16(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(Int16))
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToInt16(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(UInt32))
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToUInt32(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(Int32))
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToInt32(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }

                    }
                    else if (requestedType == typeof(UInt64))
                    {
                        // 64-bit values follow the same pattern; with 8-byte slots, the second
                        // element starts at offset 8.
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToUInt64(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(Int64))
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToInt64(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(float))
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToSingle(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(double))
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            this.Values.Add(BitConverter.ToDouble(dataResponse, byteCount));
                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(EnumEntry))
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            // Each enum entry is parsed from its slot with the identifier's enum
                            // definition.
                            var enumEntry = EnumEntry.ParseEnumEntryFromByteArray(dataResponse, byteCount, (IEnumDefinition)this.ParameterArrayIdentifier.EnumDefinition);

                            // When parsing returns null, the entry is skipped but the offset still
                            // advances, so Values can end up with fewer entries than Count.
                            if (enumEntry != null)
                            {
                                Values.Add(enumEntry);
                            }

                            byteCount += (int)valueLength;
                        }
                    }
                    else if (requestedType == typeof(UnionDefinition) && this.ParameterArrayIdentifier.UnionDefinition != null)
                    {
                        int byteCount = 0;
                        for (int i = 0; i < this.Count; i++)
                        {
                            // Each union element is returned as its own copy of valueLength raw
                            // bytes, cut from consecutive slots of the buffer.
                            var unionByteArray = new byte[valueLength];
                            Array.Copy(dataResponse, byteCount, unionByteArray, 0, valueLength);
                            this.Values.Add(unionByteArray);
                            byteCount += (int)valueLength;
                        }
                    }
                    else
                    {
                        // unexpected error
                        string semanticErrorText = ApplicationErrorText;

                        // At Block Transfer Request Tool can handle next data type! Datatype is : {0}. Return Code is : {1}
                        string message = string.Format(Translation.ReadParameterArrayMessageUnkownRequestText, requestedType.Name, ReturnCode);
                        // The command line text names the type in fixed English, while the message
                        // above uses the translated format string.
                        string commandLineText = ApplicationErrorLogText + ": " + string.Format("Unknown requested data type {0} Return Code is: {1}", requestedType.Name, ReturnCode);

                        CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.ParameterArrayIdentifier.ToString() + ")",
                                                                        semanticErrorText,
                                                    message,
                                    commandLineText,
                                    null));
                        // An unsupported type is reported and thrown; nothing has been added to
                        // Values at this point.
                        throw new ArgumentException(Translation.ReadParameterArrayMessageUnkownRequestExceptionText);
                    }
                }
            }
        }
        #endregion
    }
}
