/*
 * Serializes a list of tool parameters and their input values into the binary body of a write
 * request, then parses the device response into one answer per parameter. GetContentBytes writes,
 * for each parameter, its address (axis, id, indexer, list indexer), a value length taken from
 * CommunicationHelper and the value bytes chosen by the parameter's type. ParseMessageContent
 * reads the response blocks in the same order, checks that each echoed address matches the
 * parameter at that position, and validates the value length against the return code. Parameters
 * and InputValues are paired by index, so both must be filled before the message is serialized.
 * Any parse error sends a report and replaces all answers with placeholders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer.SendRequestHandler;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommunicationBase.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public abstract class WriteParameterMessage : Message, IWriteParameterMessage
    {
        /// <summary>
        /// Each response block starts with a two-byte return code, read with ReadUInt16 in
        /// ParseMessageContent.
        /// </summary>
        protected const uint ReturnCodeSize = sizeof(ushort);
        /// <summary>
        /// The 10 bytes are AxisId (2), Id (4), Indexer (2) and ListIndexer (2), matching the four
        /// reads after the return code in ParseMessageContent.
        /// </summary>
        protected const uint AddressSize = 10; // Total size (AxisId + Id + Indexer + ListIndexer)
        /// <summary>
        /// The value length is written and read as a four-byte unsigned integer in front of the
        /// value bytes.
        /// </summary>
        protected const uint ValueLengthSize = sizeof(uint);

        public override bool BlockTransferCompatible
        {
            get { return true; }
        }

        /// <summary>
        /// The order matches the fields GetContentBytes writes per parameter: axis, id, indexer and
        /// list indexer, then the value length, then the value bytes.
        /// </summary>
        public override Type[] RequestParameters
        {
            get
            {
                return new[]
                       {
                           typeof (ushort),
                           typeof (uint),
                           typeof (ushort),
                           typeof (ushort),
                           typeof (uint),
                           typeof (byte)
                       };
            }
        }

        /// <summary>
        /// Same layout as the request with one extra ushort in front, matching the return code that
        /// ParseMessageContent reads before each echoed address.
        /// </summary>
        public override Type[] ResponseParameters
        {
            get
            {
                return new[]
                       {
                           typeof (ushort),
                           typeof (ushort),
                           typeof (uint),
                           typeof (ushort),
                           typeof (ushort),
                           typeof (uint),
                           typeof (byte)
                       };
            }
        }

        /// <summary>
        /// Each entry produces one request block and one expected response block, in list order,
        /// and its position is the index used to look up InputValues.
        /// </summary>
        public List<IToolParameter> Parameters { get; set; }

        /// <summary>
        /// Values are paired with Parameters by index and are unboxed with the exact runtime type
        /// of the parameter, so a boxed int for a ushort parameter throws InvalidCastException
        /// during serialization.
        /// </summary>
        public List<object> InputValues { get; protected set; }

        /// <summary>
        /// Filled by ParseMessageContent, with entries appended in block order.
        /// </summary>
        public List<IParameterisationAnswer> Answers { get; set; }

        /// <summary>
        /// Also used as the prefix of every error report header, followed by the parameter's
        /// ToString in parentheses.
        /// </summary>
        public override string MethodName
        {
            get { return "Write parameters"; }

        }

        public override uint MessageContentLength
        {
            get
            {
                // The length is found by running the full serialization into a scratch stream, so
                // it always agrees with what GetContentBytes writes, including any error reporting
                // that serialization triggers.
                using (var msg = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(msg))
                    {
                        GetContentBytes(writer);
                        return (uint) writer.BaseStream.Length;
                    }
                }
            }
        }

        /// <summary>
        /// The size of the parameter fix length part of a response message
        /// </summary>
        public static uint FixLengthPerOutputParameter
        {
            // 2 + 10 + 4 = 16 bytes per response block before its variable-length value.
            get { return ReturnCodeSize + AddressSize + ValueLengthSize; }
        }

        /// <summary>
        /// All three lists start empty, so the Count and indexing used by serialization and parsing
        /// see empty lists rather than null on a fresh instance.
        /// </summary>
        public WriteParameterMessage(IMessenger messenger)
            : base(messenger)
        {
            Parameters = new List<IToolParameter>();
            Answers = new List<IParameterisationAnswer>();
            InputValues = new List<object>();
        }

        /// <summary>
        /// Writes one block per parameter with no separators or count prefix, so the receiver can
        /// only split blocks by the written lengths.
        /// </summary>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            // BlockCount is Parameters.Count, so InputValues needs at least that many entries or
            // indexing throws ArgumentOutOfRangeException.
            for (int i = 0; i < BlockCount; i++)
            {
                // A null parameter or identifier writes nothing at all for that index, and the
                // loop moves on to the next one.
                if (Parameters[i]?.ParameterIdentifier != null)
                {
                    writer.Write(Parameters[i].ParameterIdentifier.AxisId);
                    writer.Write(Parameters[i].ParameterIdentifier.Id);
                    writer.Write(Parameters[i].ParameterIdentifier.Indexer);
                    writer.Write(Parameters[i].ParameterIdentifier.ListIndexer);
                    Type type = Parameters[i].ParameterIdentifier.Type;
                    // The length comes from the declared type and its enum or union definition,
                    // not from the value itself, so it is written before and independent of the
                    // value bytes.
                    uint length = CommunicationHelper.GetValueLengthByDatatype(type,
                        Parameters[i].ParameterIdentifier.EnumDefinition,
                        Parameters[i].ParameterIdentifier.UnionDefinition);
                    writer.Write(length);

                    // The type chain compares exact Type objects, so a type not listed here, such
                    // as decimal or a nullable type, falls through to the error branch.
                    if (type == typeof(bool))
                    {
                        // A boolean goes out as a single byte, 1 for true and 0 for false.
                        writer.Write((bool)InputValues[i] ? (byte)0x01 : (byte)0x00);
                    }
                    else if (type == typeof(string))
                    {
                        // Only the first UTF-8 byte of the string is written; an empty string
                        // writes a zero byte.
                        writer.Write(System.Text.Encoding.UTF8.GetBytes(InputValues[i].ToString()).FirstOrDefault());
                    }
                    else if (type == typeof(byte))
                    {
                        // BinaryWriter writes multi-byte numbers in little-endian order, which
                        // ParseMessageContent also expects after its endianness correction.
                        writer.Write((byte) InputValues[i]);
                    }
                    else if (type == typeof(sbyte))
                    {
                        writer.Write((sbyte) InputValues[i]);
                    }
                    else if (type == typeof(ushort))
                    {
                        writer.Write((ushort) InputValues[i]);
                    }
                    else if (type == typeof(short))
                    {
                        writer.Write((short) InputValues[i]);
                    }
                    else if (type == typeof(uint))
                    {
                        writer.Write((uint) InputValues[i]);
                    }
                    else if (type == typeof(int))
                    {
                        writer.Write((int) InputValues[i]);
                    }
                    else if (type == typeof(ulong))
                    {
                        writer.Write((ulong) InputValues[i]);
                    }
                    else if (type == typeof(long))
                    {
                        writer.Write((long) InputValues[i]);
                    }
                    else if (type == typeof(float))
                    {
                        writer.Write((float) InputValues[i]);
                    }
                    else if (type == typeof(double))
                    {
                        writer.Write((double) InputValues[i]);
                    }
                    else if (type == typeof(EnumEntry))
                    {
                        // Enum values are serialized by EnumEntry itself from the entry's Index
                        // and its Parent definition.
                        EnumEntry.AddToWriter(writer, ((EnumEntry) InputValues[i]).Index, ((EnumEntry)InputValues[i]).Parent);
                    }
                    else if (type == typeof(UnionDefinition) && Parameters[i].ParameterIdentifier.UnionDefinition != null)
                    {
                        // The union value must be a byte sequence and is written raw. This branch
                        // is only taken when the identifier carries a UnionDefinition; otherwise
                        // control reaches the error branch.
                        writer.Write(((IEnumerable<byte>) InputValues[i]).ToArray());
                    }
                    else
                    {
                        //Error                    
                        string communicationErrorTop = ApplicationErrorText;
                        // The user-facing text uses localized pieces, while the log text uses
                        // fixed English wording; both end with the type name.
                        string communicationErrorDetails = UnexpectedDataTypeText + " " +
                                                           Translation.WriteParameterMessageToolCanNotHandleText + " " +
                                                           type.Name;
                        string logText = ApplicationErrorLogText + ": " + UnexpectedDataTypeLogText +
                                         " Tool can not handle: " + type.Name;

                        // Only a report is sent and no exception is thrown. The address and length
                        // already written for this block stay in the stream with no value bytes
                        // after them.
                        CommunicationErrorReport?.SendErrorReport(
                            new ReportEventArgs(MethodName + " (" + Parameters[i]?.ToString() + ")",
                                communicationErrorTop,
                                communicationErrorDetails,
                                logText));
                    }
                }
            }
        }

        /// <summary>
        /// The block count follows the parameter list, including entries that GetContentBytes skips
        /// as null.
        /// </summary>
        public override uint BlockCount => (uint) Parameters.Count;

        /// <summary>
        /// Reads one block per parameter: return code, echoed address, value length and value. It
        /// stops at the first problem, and in that case discards every collected answer at the end.
        /// </summary>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {
            using (MemoryStream stream = new MemoryStream(messageContentResponse))
            {
                // UTF8 only affects character reads on this reader; all reads here are numeric or
                // raw bytes.
                BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.UTF8);

                // Once set, the loop breaks, and the cleanup after the loop turns the whole result
                // into placeholder answers.
                bool parseError = false;
                //Parse response data
                for (int i = 0; i < BlockCount; i++)
                {
                    //Return Code
                    ushort rc = reader.ReadUInt16();
                    //Address data
                    ushort axisId = reader.ReadUInt16();
                    // The echoed address is read in the same field order and widths that
                    // GetContentBytes wrote it.
                    uint id = reader.ReadUInt32();
                    ushort index = reader.ReadUInt16();
                    ushort listIndex = reader.ReadUInt16();
                    //Value Lenght
                    int valueLength = 0;
                    // In the address check below, the null-conditional comparisons are lifted to
                    // nullable types, so a null parameter or identifier compares unequal and is
                    // treated as an address mismatch.
                    byte[] value = null;

                    //Expected value
                    object expectedValue = null;

                    //Compare Address received with Address sent
                    if ((Parameters[i]?.ParameterIdentifier?.AxisId == axisId) &&
                         (Parameters[i]?.ParameterIdentifier?.Id == id) &&
                         (Parameters[i]?.ParameterIdentifier?.Indexer == index) &&
                         (Parameters[i]?.ParameterIdentifier?.ListIndexer == listIndex))
                    {
                        //Read data
                        try
                        {
                            // A length above int.MaxValue becomes negative after the cast, and
                            // ReadBytes then throws ArgumentOutOfRangeException, which the catch
                            // below handles like a short read.
                            valueLength = (int)reader.ReadUInt32();
                            value = reader.ReadBytes(valueLength);
                            // ReadBytes returns fewer bytes instead of throwing at the end of the
                            // stream, so the shortfall is turned into an exception to reach the
                            // same catch.
                            if (value.Length < valueLength)
                            {
                                throw new EndOfStreamException();
                            }
                        }
                        catch (Exception)
                        {
                            //Error                    
                            string communicationErrorTop = SemanticErrorText;
                            string communicationErrorDetails = TooLittleValueDataText + " " +
                                                               Translation.WriteParameterMessageReturnCodeText + " " +
                                                               rc.ToString();
                            string logText = SemanticErrorLogText + ": " + TooLittleValueDataLogText +
                                             "Return Code is: " + rc.ToString();

                                // The length and value are only read when the address matched, and
                                // a failure here is reported with the return code read before it.
                                CommunicationErrorReport?.SendErrorReport(
                                    new ReportEventArgs(
                                        MethodName + " (" + Parameters[i]?.ToString() + ")",
                                        communicationErrorTop,
                                        communicationErrorDetails,
                                        logText));

                            parseError = true;
                            break;
                        }

                        // Only these two return codes are expected to carry value data. Any other
                        // code must arrive with a zero value length and gets an answer with a null
                        // value.
                        if ((rc == 0x0000) || (rc == 0x03EF))
                        {
                            //Value Data
                            if (!BitConverter.IsLittleEndian)
                            {
                                // Reversing the whole array turns a little-endian scalar from the
                                // wire into host order for BitConverter on a big-endian machine.
                                // For union bytes this also reverses the raw sequence.
                                Array.Reverse(value);
                            }

                            Type dataType = Parameters[i]?.ParameterIdentifier?.Type;
                            // The expected length is computed the same way as in GetContentBytes,
                            // so request and response agree on the size per type.
                            uint rightValueLength = CommunicationHelper.GetValueLengthByDatatype(dataType, 
                                Parameters[i]?.ParameterIdentifier?.EnumDefinition, 
                                Parameters[i]?.ParameterIdentifier?.UnionDefinition);

                            // Example: if the helper gives 4 bytes and the response carries 2,
                            // this reports "expected 4 but was 2 bytes". The opposite case, 4
                            // expected and 6 received, is handled by the next branch.
                            if (rightValueLength > valueLength)
                            {
                                //Error                    
                                string communicationErrorTop = ProtocolErrorText;
                                string communicationErrorDetails = TooLittleValueDataText + " " +
                                                                   string.Format(ExpectedButWasText,
                                                                       rightValueLength,
                                                                       valueLength, "bytes") + " " +
                                                                   Translation.WriteParameterMessageReturnCodeText + " " +
                                                                   rc.ToString();
                                string logText = ProtocolErrorLogText + ": " + TooLittleValueDataLogText + " " +
                                                 string.Format(ExpectedButWasLogText,
                                                     rightValueLength,
                                                     valueLength, "bytes") + " Return Code is: " + rc.ToString();

                                    CommunicationErrorReport?.SendErrorReport(
                                        new ReportEventArgs(
                                            MethodName + " (" + Parameters[i]?.ToString() + ")",
                                            communicationErrorTop,
                                            communicationErrorDetails,
                                            logText));

                                parseError = true;
                                break;
                            }
                            else if (rightValueLength < valueLength)
                            {
                                //Error                    
                                string communicationErrorTop = ProtocolErrorText;
                                // Extra value bytes are rejected rather than ignored, so the
                                // lengths must match exactly for a value to be accepted.
                                string communicationErrorDetails = TooMuchValueDataText + " " +
                                                                   string.Format(ExpectedButWasText,
                                                                       rightValueLength,
                                                                       valueLength, "bytes") + " " +
                                                                   Translation.WriteParameterMessageReturnCodeText + " " +
                                                                   rc.ToString();
                                string logText = ProtocolErrorLogText + ": " + TooMuchValueDataLogText + " " +
                                                 string.Format(ExpectedButWasLogText,
                                                     rightValueLength,
                                                     valueLength, "bytes") + " Return Code is: " + rc.ToString();

                                    CommunicationErrorReport?.SendErrorReport(
                                        new ReportEventArgs(
                                            MethodName + " (" + Parameters[i]?.ToString() + ")",
                                            communicationErrorTop,
                                            communicationErrorDetails,
                                            logText));

                                parseError = true;
                                break;
                            }
                            else
                            {
                                // Reached when both lengths are zero, which means the helper gives
                                // no size for this type; this is reported as a parameter that
                                // could not be read.
                                if (valueLength == 0)
                                {
                                    //Error                    
                                    string communicationErrorTop = SemanticErrorText;
                                    string communicationErrorDetails = ParameterCouldNotBeReadText + " " +
                                                                       Translation.WriteParameterMessageReturnCodeText +
                                                                       " " + rc.ToString();
                                    string logText = SemanticErrorLogText + ": " + ParameterCouldNotBeReadLogText +
                                                     " Return Code is: " + rc.ToString();

                                        CommunicationErrorReport?.SendErrorReport(
                                            new ReportEventArgs(MethodName + " (" + Parameters[i]?.ToString() + ")", 
                                            communicationErrorTop,
                                                communicationErrorDetails, 
                                                logText));

                                    parseError = true;
                                    break;
                                }

                                if (dataType == typeof(bool))
                                {
                                    // BitConverter.ToBoolean treats any non-zero first byte as
                                    // true.
                                    expectedValue = BitConverter.ToBoolean(value, 0);
                                }
                                else if (dataType == typeof(string))
                                {
                                    // This yields a lazily evaluated sequence of boxed chars, not
                                    // a string, so consumers comparing against a string must
                                    // materialize or join it.
                                    expectedValue = System.Text.Encoding.UTF8.GetChars(value).Cast<object>();
                                }
                                else if (dataType == typeof(byte))
                                {
                                    // The length check above ensures at least one byte, so
                                    // indexing the first byte is in range for byte and sbyte.
                                    expectedValue = value[0];
                                }
                                else if (dataType == typeof(sbyte))
                                {
                                    expectedValue = (sbyte)value[0];
                                }
                                else if (dataType == typeof(ushort))
                                {
                                    // Each BitConverter call reads from offset 0 and relies on the
                                    // exact-length check above for enough bytes.
                                    expectedValue = BitConverter.ToUInt16(value, 0);
                                }
                                else if (dataType == typeof(short))
                                {
                                    expectedValue = BitConverter.ToInt16(value, 0);
                                }
                                else if (dataType == typeof(uint))
                                {
                                    expectedValue = BitConverter.ToUInt32(value, 0);
                                }
                                else if (dataType == typeof(int))
                                {
                                    expectedValue = BitConverter.ToInt32(value, 0);
                                }
                                else if (dataType == typeof(ulong))
                                {
                                    expectedValue = BitConverter.ToUInt64(value, 0);
                                }
                                else if (dataType == typeof(long))
                                {
                                    expectedValue = BitConverter.ToInt64(value, 0);
                                }
                                else if (dataType == typeof(float))
                                {
                                    expectedValue = BitConverter.ToSingle(value, 0);
                                }
                                else if (dataType == typeof(double))
                                {
                                    expectedValue = BitConverter.ToDouble(value, 0);
                                }
                                else if (dataType == typeof(EnumEntry))
                                {
                                    // Without an EnumDefinition, enumEntry stays null and falls
                                    // into the same error as an unparseable value.
                                    EnumEntry enumEntry = null;
                                    if (Parameters[i]?.ParameterIdentifier?.EnumDefinition != null)
                                    {
                                        enumEntry = EnumEntry.ParseEnumEntryFromByteArray(value, 0,
                                            Parameters[i].ParameterIdentifier.EnumDefinition);
                                    }

                                    // A null result from ParseEnumEntryFromByteArray is treated as
                                    // an unsupported data type, not as a length error.
                                    if (enumEntry == null)
                                    {
                                        //Error                    
                                        string communicationErrorTop = ApplicationErrorText;
                                        string communicationErrorDetails = UnexpectedDataTypeText + " " +
                                                                           Translation
                                                                               .WriteParameterMessageToolCanNotHandleText +
                                                                           " " + dataType.Name + " " +
                                                                           Translation.WriteParameterMessageReturnCodeText +
                                                                           " " + rc.ToString();
                                        string logText = ApplicationErrorLogText + ": " + UnexpectedDataTypeLogText +
                                                         " Tool can not handle: " + dataType.Name +
                                                         " Return Code is: " + rc.ToString();

                                            CommunicationErrorReport?.SendErrorReport(
                                                new ReportEventArgs(
                                                    MethodName + " (" + Parameters[i]?.ToString() + ")",
                                                    communicationErrorTop,
                                                    communicationErrorDetails,
                                                    logText));

                                        parseError = true;
                                        break;
                                    }
                                    else
                                    {
                                        expectedValue = enumEntry;
                                    }
                                }
                                else if (dataType == typeof(UnionDefinition))
                                {
                                    if (Parameters[i]?.ParameterIdentifier?.UnionDefinition != null)
                                    {
                                        // rightValueLength equals valueLength at this point, so
                                        // the copy holds the whole received value in a fresh
                                        // array.
                                        byte[] tmp = new byte[rightValueLength];
                                        Array.Copy(value, 0, tmp, 0, rightValueLength);
                                        expectedValue = tmp;
                                    }
                                    else
                                    {
                                        //Error                    
                                        string communicationErrorTop = ApplicationErrorText;
                                        string communicationErrorDetails = UnexpectedDataTypeText + " " +
                                                                           Translation
                                                                               .WriteParameterMessageToolCanNotHandleText +
                                                                           " " + dataType.Name + " " +
                                                                           Translation.WriteParameterMessageReturnCodeText +
                                                                           " " + rc.ToString();
                                        string logText = ApplicationErrorLogText + ": " + UnexpectedDataTypeLogText +
                                                         " Tool can not handle: " + dataType.Name +
                                                         " Return Code is: " + rc.ToString();


                                            CommunicationErrorReport?.SendErrorReport(
                                                new ReportEventArgs(
                                                    MethodName + " (" + Parameters[i]?.ToString() + ")",
                                                    communicationErrorTop,
                                                    communicationErrorDetails,
                                                    logText));

                                        parseError = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    //Error                    
                                    string communicationErrorTop = ApplicationErrorText;
                                    // Covers types with a nonzero helper length that have no
                                    // decoding branch here.
                                    string communicationErrorDetails = UnexpectedDataTypeText + " " +
                                                                       Translation
                                                                           .WriteParameterMessageToolCanNotHandleText + " " +
                                                                       dataType.Name + " " +
                                                                       Translation.WriteParameterMessageReturnCodeText + " " +
                                                                       rc.ToString();
                                    string logText = ApplicationErrorLogText + ": " + UnexpectedDataTypeLogText +
                                                     " Tool can not handle: " + dataType.Name + " Return Code is: " +
                                                     rc.ToString();

                                        CommunicationErrorReport?.SendErrorReport(
                                            new ReportEventArgs(MethodName + " (" + Parameters[i]?.ToString() + ")",
                                                communicationErrorTop,
                                                communicationErrorDetails,
                                                logText));

                                    parseError = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A return code without value data must have a zero length. Example: a
                            // code other than the two above with 3 value bytes reports "expected 0
                            // but was 3 bytes".
                            if (valueLength > 0)
                            {
                                //Error                    
                                string communicationErrorTop = ProtocolErrorText;
                                string communicationErrorDetails = UnexpectedValueLengthText + " " +
                                                                   string.Format(ExpectedButWasText, 0, valueLength, "bytes") +
                                                                   " " +
                                                                   Translation.WriteParameterMessageReturnCodeText + " " +
                                                                   rc.ToString();
                                string logText = ProtocolErrorLogText + ": " + UnexpectedValueLengthLogText + " " +
                                                 string.Format(ExpectedButWasLogText, 0, valueLength,
                                                     "bytes") + " Return Code is: " + rc.ToString();

                                    CommunicationErrorReport?.SendErrorReport(
                                        new ReportEventArgs(MethodName + " (" + Parameters[i]?.ToString() + ")",
                                            communicationErrorTop,
                                            communicationErrorDetails,
                                            logText));

                                parseError = true;
                                break;
                            }
                        }

                        // The raw return code is cast to MethodReturnCode without a range check,
                        // so codes with no named member are kept as plain numbers.
                        Answers.Add(new ParameterisationAnswer(Parameters[i], expectedValue, (MethodReturnCode) rc));
                    }
                    else
                    {
                        //Error
                        string receivedAddress = string.Format("P{0}.{1}.{2}.{3}", axisId, id, index, listIndex);
                        // The received address is shown as P followed by the four fields joined by
                        // dots, next to the expected parameter's ToString.
                        string communicationErrorTop = SemanticErrorText;
                        string communicationErrorDetails = UnexpectedParameterAddressText + " " +
                                                           string.Format(ExpectedButWasText, Parameters[i],
                                                               receivedAddress, string.Empty) + " " +
                                                           Translation.WriteParameterMessageReturnCodeText + " " +
                                                           rc.ToString();
                        string logText = SemanticErrorLogText + ": " + UnexpectedParameterAddressLogText + " " +
                                         string.Format(ExpectedButWasLogText, Parameters[i],
                                             receivedAddress, string.Empty) + " Return Code is: " + rc.ToString();

                        // An address mismatch stops parsing immediately, because the following
                        // blocks can no longer be paired with the parameters by position.
                        CommunicationErrorReport?.SendErrorReport(
                            new ReportEventArgs(MethodName + " (" + Parameters[i]?.ToString() + ")",
                                communicationErrorTop,
                                communicationErrorDetails,
                                logText));

                        parseError = true;
                        break;
                    }
                }

                // The result is all or nothing: either every parsed answer is kept, or none are.
                if (parseError)
                {
                    // Clearing also drops answers that were added before this parse, not only
                    // those from the blocks read before the failure.
                    Answers.Clear();

                    //Add dummy answers if any
                    for (int i = 0; i < BlockCount; i++)
                    {
                        // One placeholder answer per parameter keeps Answers the same length as
                        // Parameters and in the same order, even after a failure.
                        Answers.Add(new ParameterisationAnswer(Parameters[i]));
                    }
                }
            }
        }
    }
}
