/*
 * Reads one or more single parameter values from a drive in one request and turns the reply into
 * one answer per requested parameter. The caller fills Parameters. BlockCount and
 * MessageContentLength follow its count, and GetContentBytes writes one ten-byte address per
 * entry. ParseMessageContent walks the reply block by block in the same order. It checks each
 * echoed address and value length, and decodes the value according to the parameter's Type. Errors
 * are reported but not thrown: the first failing block stops parsing, and Answers is rebuilt with
 * one value-less answer per parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Class that handles reading parameters
    /// </summary>
    public abstract class ReadParameterMessage : Message, IReadParameterMessage
    {
        #region Members

        /// <summary>
        /// The length of the Error Number in bytes.
        /// </summary>
        protected const UInt32 ReturnCodeSize = 2;

        /// <summary>
        /// The length of AxisId, Id, indexer, Listindexer in bytes.
        /// </summary>
        protected const UInt32 AddressSize = 10;

        /// <summary>
        /// The length of ValueLength in bytes.
        /// </summary>
        protected const UInt32 ValueLengthSize = 4;
        #endregion

        /// <summary>
        /// Implements IMessage.BlockTransferCompatible <see cref="IMessage"/>
        /// </summary>
        public override bool BlockTransferCompatible
        {
            get
            {
                // Unlike the array read, this message reports itself as block-transfer compatible,
                // with one block per entry in Parameters.
                return true;
            }
        }

        /// <summary>
        /// Implements IMessage.RequestParameters <see cref="IMessage"/>
        /// </summary>
        public override Type[] RequestParameters
        {
            get
            {
                // Four fields per parameter, in the order GetContentBytes writes them: axis, id,
                // indexer and list indexer.
                Type[] requestParameterTypes = { typeof(UInt16), typeof(UInt32), typeof(UInt16), typeof(UInt16) };
                return requestParameterTypes;
            }
        }

        /// <summary>
        /// Implements IMessage.ResponseParameters <see cref="IMessage"/>
        /// </summary>
        public override Type[] ResponseParameters
        {
            get
            {
                // ReturnCode - AxisId - Id - Indexer - ListIndexer - Value length - Data
                Type[] responseParameterTypes = { typeof(UInt16), typeof(UInt16), typeof(UInt32), typeof(UInt16), typeof(UInt16), typeof(UInt32), typeof(Byte) };
                return responseParameterTypes;
            }
        }
        #region Constructor
        /// <summary>
        /// Constructor of ReadParameterMessage <see cref="ReadParameterMessage"/>
        /// </summary>
        /// <param name="messenger">Bridge between SDK and inner Tool world</param>
        public ReadParameterMessage(IMessenger messenger)
            : base(messenger)
        {
            // Both lists start empty, so BlockCount and MessageContentLength are zero until the
            // caller adds parameters.
            this.Parameters = new List<IToolParameter>();
            this.Answers = new List<IParameterisationAnswer>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Implements IReadParameterMessage.Parameters <see cref="IReadParameterMessage"/>
        /// </summary>
        public List<IToolParameter> Parameters { get; set; }

        /// <summary>
        /// Implements IReadParameterMessage.Answers <see cref="IReadParameterMessage"/>
        /// </summary>
        public List<IParameterisationAnswer> Answers { get; set; }

        /// <summary>
        /// Fixed length of the answer per output parameter in bytes
        /// </summary>
        public static uint FixLengthPerOutputParameter
        {
            get
            {
                // Per-block header before the value bytes: 2 + 10 + 4 = 16 bytes. AddressSize is
                // the 16-bit axis, 32-bit id, 16-bit indexer and 16-bit list indexer (2 + 4 + 2 +
                // 2).
                return ReturnCodeSize + AddressSize + ValueLengthSize;
            }
        }
        /// <summary>
        /// Implements IMessage.MethodName <see cref="IMessage"/>
        /// </summary>
        public override string MethodName
        {
            get
            {
                return "Read parameters";
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Implements IMessage.MessageContentLength <see cref="IMessage"/>
        /// </summary>
        // One 16-Bit (AxisId), one 32-Bit (Id) and two 16-Bit-Ints (Indexer and Listindexer) * BlockCount
        public override uint MessageContentLength { get { return (uint)(this.Parameters.Count * (2 + 4 + 2 + 2)); } }

        /// <summary>
        /// Implements Message.GetContentBytes <see cref="Message"/>
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            // Loops BlockCount times, which is Parameters.Count. An entry that is null, or has no
            // ParameterIdentifier, writes no bytes at all.
            for (int i = 0; i < this.BlockCount; i++)
            {
                if (this.Parameters[i]?.ParameterIdentifier != null)
                {
                    writer.Write(this.Parameters[i].ParameterIdentifier.AxisId);
                    writer.Write(this.Parameters[i].ParameterIdentifier.Id);
                    writer.Write(this.Parameters[i].ParameterIdentifier.Indexer);
                    writer.Write(this.Parameters[i].ParameterIdentifier.ListIndexer);
                }
            }
        }

        /// <summary>
        /// Implements IMessage.BlockCount <see cref="IMessage"/>
        /// </summary>
        public override uint BlockCount { get { return (uint)this.Parameters.Count; } }

        /// <summary>
        /// Implements Message.ParseMessageContent <see cref="Message"/>
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream contentStream = new MemoryStream(messageContentResponse))
            {
                // The UTF-8 encoding matters only for char reads; this reader reads only integers
                // and raw bytes.
                BinaryReader contentReader = new BinaryReader(contentStream, Encoding.UTF8);

                // Set on the first failing block; after the loop it makes every answer be
                // replaced.
                bool protocolErrorFlag = false;

                //loop through all parameters
                for (int i = 0; i < this.BlockCount; i++)
                {
                    // Blocks lie back to back in the reply, each as return code, address, length,
                    // data. Because a block's length is only known once it is read, one bad block
                    // leaves every later offset unreliable, which is why each failure stops the
                    // loop.
                    UInt16 returnCode = contentReader.ReadUInt16();
                    UInt16 axisIdResponse = contentReader.ReadUInt16();
                    UInt32 idResponse = contentReader.ReadUInt32();
                    UInt16 indexerResponse = contentReader.ReadUInt16();
                    // In the address check below, a null parameter or identifier makes the
                    // null-conditional comparison unequal, so that block counts as an address
                    // mismatch.
                    UInt16 listIndexerResponse = contentReader.ReadUInt16();

                    //check if parameter address in answer is equal to requested address
                    if (this.Parameters[i]?.ParameterIdentifier?.AxisId != axisIdResponse || this.Parameters[i]?.ParameterIdentifier?.Id != idResponse || (this.Parameters[i]?.ParameterIdentifier?.Indexer != indexerResponse || this.Parameters[i]?.ParameterIdentifier?.ListIndexer != listIndexerResponse))
                    {
                        //firmware did not respond to expected parameter address
                        string semanticErrorText = SemanticErrorText;

                        // Drive did not respond to requested parameter {IToolParameter}, returned were {AxisId}.{Id}.{Indexer}.{ListIndexer} instead of {IToolParameter}
                        string message = UnexpectedParameterAddressText + " " + string.Format(ExpectedButWasText, this.Parameters[i], string.Format("P{0}.{1}.{2}.{3}", axisIdResponse, idResponse, indexerResponse, listIndexerResponse), string.Empty) + " " + Translation.ReadParameterMessageReturnCodeText + " " + returnCode.ToString();
                        string commandLineText = SemanticErrorLogText + ": " + UnexpectedParameterAddressLogText + " " + string.Format(ExpectedButWasLogText, this.Parameters[i], string.Format("P{0}.{1}.{2}.{3}", axisIdResponse, idResponse, indexerResponse, listIndexerResponse), string.Empty) + " Return Code is: " + returnCode.ToString();

                        CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.Parameters[i]?.ToString() + ")",
                                                                semanticErrorText,
                                        message,
                        commandLineText,
                        null));

                        // The break skips all remaining blocks; the flag then discards any answers
                        // already built.
                        protocolErrorFlag = true;
                        break;
                    }

                    // Initialised so both variables are definitely assigned after the try block.
                    int valueLengthResponse = 0;
                    byte[] dataResponse = null;
                    try
                    {
                        // Any exception here lands in the catch and is reported as too little
                        // data. That covers a length or data run cut off by the end of the stream,
                        // and a length so large that the int cast turns negative, which ReadBytes
                        // rejects.
                        valueLengthResponse = (int)contentReader.ReadUInt32();
                        dataResponse = contentReader.ReadBytes(valueLengthResponse);
                        if (dataResponse.Length < valueLengthResponse)
                            throw new EndOfStreamException();
                    }
                    catch (Exception)
                    {
                        string semanticErrorText = SemanticErrorText;
                        string message = TooLittleValueDataText + " " + Translation.ReadParameterMessageReturnCodeText + " " + returnCode.ToString();
                        string commandLineText = SemanticErrorLogText + ": " + TooLittleValueDataLogText + " Return Code is: " + returnCode.ToString();
                        CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.Parameters[i].ToString() + ")",
                                semanticErrorText,
                        message,
        commandLineText,
        null));
                        protocolErrorFlag = true;
                        break;
                    }
                    // The value stays null unless an OK block decodes successfully.
                    object value = null;

                    // The raw 16-bit return code is compared with the numeric value of
                    // MethodReturnCode.OK.
                    if (returnCode == (int)MethodReturnCode.OK)
                    {
                        // BitConverter reads in host order, so on big-endian hosts the data buffer
                        // is reversed before conversion.
                        if (BitConverter.IsLittleEndian == false)
                            Array.Reverse(dataResponse);

                        Type requestedType = this.Parameters[i].ParameterIdentifier.Type;
                        // The expected value size comes from the helper, using the type and, where
                        // present, the enum or union definition.
                        uint dataLengthByteCount = CommunicationHelper.GetValueLengthByDatatype(requestedType, this.Parameters[i]?.ParameterIdentifier?.EnumDefinition, this.Parameters[i]?.ParameterIdentifier?.UnionDefinition);
                        // The received length must equal the expected size exactly. For example,
                        // with 4 expected, 2 bytes fails here as too little, and 8 bytes fails in
                        // the next branch as too much.
                        if (dataLengthByteCount > valueLengthResponse)
                        {
                            // to little data
                            string semanticErrorText = ProtocolErrorText;
                            string message = TooLittleValueDataText + " " + string.Format(ExpectedButWasText, dataLengthByteCount, valueLengthResponse, "bytes") + " " + Translation.ReadParameterMessageReturnCodeText + " " + returnCode.ToString();
                            string commandLineText = ProtocolErrorLogText + ": " + TooLittleValueDataLogText + " " + string.Format(ExpectedButWasLogText, dataLengthByteCount, valueLengthResponse, "bytes") + " Return Code is: " + returnCode.ToString();
                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.Parameters[i].ToString() + ")",
                                            semanticErrorText,
                            message,
            commandLineText,
            null));

                            protocolErrorFlag = true;
                            break;
                        }
                        else if (dataLengthByteCount < valueLengthResponse)
                        {
                            // to much data
                            string semanticErrorText = ProtocolErrorText;
                            string message = TooMuchValueDataText + " " + string.Format(ExpectedButWasText, dataLengthByteCount, valueLengthResponse, "bytes") + " " + Translation.ReadParameterMessageReturnCodeText + " " + returnCode.ToString();
                            string commandLineText = ProtocolErrorLogText + ": " + TooMuchValueDataLogText + " " + string.Format(ExpectedButWasLogText, dataLengthByteCount, valueLengthResponse, "bytes") + " Return Code is: " + returnCode.ToString();
                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.Parameters[i].ToString() + ")",
                                            semanticErrorText,
                            message,
            commandLineText,
            null));

                            protocolErrorFlag = true;
                            break;
                        }
                        else if (valueLengthResponse == 0)
                        {
                            // semantic error
                            string semanticErrorText = SemanticErrorText;

                            // Parameter "#param#" could not be read. Please check if Parameter ID is available in Firmware!
                            string message = ParameterCouldNotBeReadText + " " + Translation.ReadParameterMessageReturnCodeText + " " + returnCode.ToString();
                            string commandLineText = SemanticErrorLogText + ": " + ParameterCouldNotBeReadLogText + " Return Code is: " + returnCode.ToString();

                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.Parameters[i].ToString() + ")",
                                                                        semanticErrorText,
                                                        message,
                                        commandLineText,
                                        null));

                            protocolErrorFlag = true;
                            break;
                        }
                        else if (requestedType == typeof(Boolean))
                        {
                            // Since the length equals the type size, every converter below reads a
                            // single value from offset 0.
                            value = BitConverter.ToBoolean(dataResponse, 0);
                        }
                        else if (requestedType == typeof(string))
                        {
                            // Only the first char decoded from the UTF-8 bytes is kept as the
                            // value.
                            value = Encoding.UTF8.GetChars(dataResponse).FirstOrDefault();
                        }
                        else if (requestedType == typeof(Byte))
                        {
                            // A single byte is taken from the start of the data; the sbyte branch
                            // below casts that same byte to sbyte.
                            value = dataResponse[0];
                        }
                        else if (requestedType == typeof(sbyte))
                        {
                            value = (sbyte)dataResponse[0];
                        }
                        else if (requestedType == typeof(UInt16))
                        {
                            value = BitConverter.ToUInt16(dataResponse, 0);
                        }
                        else if (requestedType == typeof(Int16))
                        {
                            value = BitConverter.ToInt16(dataResponse, 0);
                        }
                        else if (requestedType == typeof(UInt32))
                        {
                            value = BitConverter.ToUInt32(dataResponse, 0);
                        }
                        else if (requestedType == typeof(Int32))
                        {
                            value = BitConverter.ToInt32(dataResponse, 0);
                        }
                        else if (requestedType == typeof(UInt64))
                        {
                            value = BitConverter.ToUInt64(dataResponse, 0);
                        }
                        else if (requestedType == typeof(Int64))
                        {
                            value = BitConverter.ToInt64(dataResponse, 0);
                        }
                        else if (requestedType == typeof(float))
                        {
                            value = BitConverter.ToSingle(dataResponse, 0);
                        }
                        else if (requestedType == typeof(double))
                        {
                            value = BitConverter.ToDouble(dataResponse, 0);
                        }
                        else if (requestedType == typeof(EnumEntry))
                        {
                            // Without an enum definition, the value stays null, but the block
                            // still gets an answer with the drive's return code.
                            EnumEntry response = null;
                            if (this.Parameters[i]?.ParameterIdentifier?.EnumDefinition != null)
                            {
                                response = EnumEntry.ParseEnumEntryFromByteArray(dataResponse, 0, (IEnumDefinition)this.Parameters[i].ParameterIdentifier.EnumDefinition);
                            }

                            value = response;
                        }
                        else if (requestedType == typeof(UnionDefinition) && this.Parameters[i]?.ParameterIdentifier?.UnionDefinition != null)
                        {
                            // A union value is returned as a raw copy of the data,
                            // dataLengthByteCount bytes long, which here equals the received
                            // length.
                            var unionByteArray = new byte[dataLengthByteCount];
                            Array.Copy(dataResponse, 0, unionByteArray, 0, dataLengthByteCount);
                            value = unionByteArray;
                        }
                        else
                        {
                            // unexpected error
                            string semanticErrorText = ApplicationErrorText;

                            // Tool can not handle following datatype {0}. Return Code is: {0}
                            string message = UnexpectedDataTypeText + " " + Translation.ReadParameterMessageToolCanNotHandleText + " " + requestedType.Name + " " + Translation.ReadParameterMessageReturnCodeText + " " + returnCode.ToString();
                            // A type that none of the branches handles is reported as an
                            // application error and ends parsing through the flag.
                            string commandLineText = ApplicationErrorLogText + ": " + UnexpectedDataTypeLogText + " Tool can not handle: " + requestedType.Name + " Return Code is: " + returnCode.ToString();

                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.Parameters[i].ToString() + ")",
                                                                            semanticErrorText,
                                    message,
                    commandLineText,
                    null));

                            protocolErrorFlag = true;
                            break;
                        }
                    }
                    else
                    {
                        // A block with a non-OK return code must carry no data. If it does, that
                        // is a protocol error; if it does not, the block gets an answer with a
                        // null value and the drive's code.
                        if (valueLengthResponse > 0)
                        {
                            string semanticErrorText = ProtocolErrorText;
                            string message = UnexpectedValueLengthText + " " + string.Format(ExpectedButWasText, 0, valueLengthResponse, "bytes") + " " + Translation.ReadParameterMessageReturnCodeText + " " + returnCode.ToString();
                            string commandLineText = ProtocolErrorLogText + ": " + UnexpectedValueLengthLogText + " " + string.Format(ExpectedButWasLogText, 0, valueLengthResponse, "bytes") + " Return Code is: " + returnCode.ToString();

                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName + " (" + this.Parameters[i].ToString() + ")",
                                                                            semanticErrorText,
                                                        message,
                                        commandLineText,
                                        null));

                            protocolErrorFlag = true;
                            break;
                        }
                    }
                    // One answer per successful block, pairing the requested parameter with its
                    // decoded value and the block's return code.
                    this.Answers.Add(new ParameterisationAnswer(this.Parameters[i], value, (MethodReturnCode)returnCode));
                }

                // On any failure, every answer in the list is dropped, including those added
                // before the failing block.
                if (protocolErrorFlag)
                {
                    // The list is rebuilt with one answer per parameter, using the constructor
                    // that takes only the parameter, so no decoded value or return code is passed.
                    this.Answers.Clear();
                    for (int i = 0; i < this.BlockCount; i++)
                        this.Answers.Add(new ParameterisationAnswer(this.Parameters[i]));
                }
            }
        }
        #endregion
    }
}
