/*
 * Builds request frames and checks the replies for a binary request/reply protocol, and leaves the
 * method-specific content to subclasses. A request comes from ToArray in the base class. It is the
 * prefix text "BIN/1.0", a zero byte, a 22-byte header written by GetHeaderBytes, and then the
 * subclass content from GetContentBytes. ParseResponse takes a reply apart in the same order.
 * ParseHeader checks the header against this instance's state, random message ID, method address
 * and block count, and the remaining content goes to ParseMessageContent. Each explicit check that
 * fails first sends a report through CommunicationErrorReport, when one is set, and then throws.
 * Assigning CommunicationErrorReport decides MessageIsCompatibleWithMethodModel, either from the
 * report's cache or by asking the messenger for method definitions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// A bus message
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Cohesion in arrows"), SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification = "Member Needs Access from other Classes")]
    public abstract class Message : MessageFragment, IMessage
    {
        #region Fields

        /// <summary>
        /// Size of the binary header that follows the prefix, as ParseHeader reads it: state and
        /// acknowledge bytes (1 each), message ID and length (4 each), axis ID (2), method ID (4),
        /// indexer (2) and block count (4), so 1+1+4+4+2+4+2+4 = 22.
        /// </summary>
        protected const int StandardHeaderSize = 22;
        /// <summary>
        /// Size of the zero byte that ends the prefix text.
        /// </summary>
        protected const int TerminationSignSize = 1;

        /// <summary>
        /// One generator shared by all instances, so each new message draws its own ID from the
        /// same sequence. Random.Next returns a non-negative int, so IDs stay below 2^31.
        /// </summary>
        private static readonly Random _random = new Random();

        private ICommunicationErrorReport _communicationErrorReport;

        #endregion

        #region Properties

        public ICommunicationErrorReport CommunicationErrorReport
        {
            get { return _communicationErrorReport; }
            // Setting the report runs MethodCheck at once, so the subclass must already be able to
            // answer MethodAddress at that point. Within this class, MethodCheck runs only from
            // here.
            set
            {
                _communicationErrorReport = value;
                MethodCheck();
            }
        }

        public abstract bool BlockTransferCompatible { get; }

        public abstract Type[] RequestParameters { get; }

        public abstract Type[] ResponseParameters { get; }

        public abstract string MethodName { get; }

        /// <summary>
        /// False by default. It is set by MethodCheck from the cache or by
        /// MethodDefinitionsRequestAnswerMethod.
        /// </summary>
        public bool MessageIsCompatibleWithMethodModel { get; private set; }

        /// <summary>
        /// Sent as 0, which the constructor sets. ParseHeader replaces it with the reply's
        /// acknowledge byte before validating it, so after a failed parse it can hold an unknown
        /// code.
        /// </summary>
        public byte Acknowledge { get; private set; }

        /// <summary>
        /// Fixed at construction. ParseHeader rejects any reply carrying a different ID, which ties
        /// a reply to this request.
        /// </summary>
        public uint MessageId { get; }

        public abstract uint MessageContentLength { get; }

        public abstract MethodAddress MethodAddress { get; }

        public abstract uint BlockCount { get; }

        /// <summary>
        /// Byte count in front of the content: prefix text, its zero byte and the 22-byte header.
        /// With the 7-character prefix "BIN/1.0" this is 7 + 22 + 1 = 30.
        /// </summary>
        public static uint MessageHeaderLength => (uint)(MessageHeader.Length + StandardHeaderSize + 1);

        /// <summary>
        /// Length announced in the outgoing header; it is the subclass's content length, not the
        /// whole frame size.
        /// </summary>
        public uint SendMessageLength => MessageContentLength;

        /// <summary>
        /// Content length announced by the reply header. ParseHeader sets it, and ParseResponse
        /// compares it with the bytes actually received.
        /// </summary>
        public uint ReceiveMessageLength { get; protected set; }

        public MethodReturnCode ReturnCode { get; protected set; }

        public uint ContentReceiveMessageLength => ReceiveMessageLength;

        /// <summary>
        /// Outgoing headers always carry Request; ParseHeader accepts only Reply.
        /// </summary>
        public Enums.State State => Enums.State.Request;

        /// <summary>
        /// From here on the properties come in pairs. The plain name is localized from Translation
        /// and goes into the user text of a report; its LogText twin is a fixed English string used
        /// to build the log text.
        /// </summary>
        public string ProtocolErrorText => Translation.MessageInvalidResponseReceivedText;

        public string ProtocolErrorLogText => "Invalid response received";

        public string SemanticErrorText => Translation.MessageUnexpectedResponseText;

        public string SemanticErrorLogText => "Unexpected response received";

        public string ApplicationErrorText => Translation.MessageOperationFailedText;

        public string ApplicationErrorLogText => "Operation failed";

        public string UnknownMessageFormatText => Translation.MessageUnkownMessageFormatText;

        public string UnknownMessageFormatLogText => "Unknown message format.";

        public string TooLittleDataText => Translation.MessageTooLittleDataText;

        public string TooLittleDataLogText => "Too little data.";

        public string TooMuchDataText => Translation.MessageTooMuchDataText;

        public string TooMuchDataLogText => "Too much data.";

        public string NotCorrectDataLengthText => Translation.MessageDataLengthNotCorrectText;

        public string NotCorrectDataLengthLogText => "Data length not correct.";

        public string UnknownMessageIdText => Translation.MessageUnknownMessageIdText;

        public string UnknownMessageIdLogText => "Unknown message ID:";

        public string TooLittleValueDataText => Translation.MessageTooLittleValueDataText;

        public string TooLittleValueDataLogText => "Too little value data.";

        public string TooMuchValueDataText => Translation.MessageTooMuchValueDataText;

        public string TooMuchValueDataLogText => "Too much value data.";

        public string InvalidStateText => Translation.InvalidStateText;

        public string InvalidStateLogText => "Invalid State.";

        public string UnexpectedAckCodeText => Translation.MessageUnexpectedAcknowledgeCodeText;

        public string UnexpectedAckCodeLogText => "Unexpected acknowledge code:";

        public string UnexpectedMethodAddressText => Translation.MessageUnexpectedMethodAddressText;

        public string UnexpectedMethodAddressLogText => "Unexpected method address.";

        public string UnexpectedBlockCountText => Translation.MessageUnexpectedBlockCountText;

        public string UnexpectedBlockCountLogText => "Unexpected block count.";

        public string UnexpectedParameterAddressText => Translation.MessageUnexpectedParameterAddressText;

        public string UnexpectedParameterAddressLogText => "Unexpected parameter address.";

        public string UnexpectedDataTypeText => Translation.MessageUnexpectedDataTypeText;

        public string UnexpectedDataTypeLogText => "Unexpected data type.";

        public string UnexpectedReturnCodeText => Translation.MessageUnexpectedReturnCodeText;

        public string UnexpectedReturnCodeLogText => "Unexpected return code.";

        public string UnexpectedAxisSelectorText => Translation.MessageUnexpectedAxisSelectorText;

        public string UnexpectedAxisSelectorLogText => "Unexpected axis selector.";

        public string UnexpectedReceiveMessageLengthText => Translation.MessageUnexpectedReceiveMessageLengthText;

        public string UnexpectedReceiveMessageLengthLogText => "Unexpected receive message length.";

        public string UnexpectedValueLengthText => Translation.MessageUnexpectedValueLengthText;

        public string UnexpectedValueLengthLogText => "Unexpected value length.";

        public string ParameterCouldNotBeReadText => Translation.MessageParameterCouldNotBeReadText;

        public string ParameterCouldNotBeReadLogText => "Parameter could not be read.";

        public string UnexpectedStartIndexText => Translation.MessageUnexpectedStartIndexText;

        public string UnexpectedStartIndexLogText => "Unexpected start index.";

        public string ValueLengthAndCountNotCorrectText => Translation.MessageValueLengthAndCountNotCompatibleText;

        public string ValueLengthAndCountNotCorrectLogText => "Value length and count are not compatible.";

        public string ExpectedButWasText => Translation.MessageExpectedButWasText;

        /// <summary>
        /// Placeholders {0} and {1} take the two compared values and {2} a unit; every call in this
        /// class passes string.Empty for the unit.
        /// </summary>
        public string ExpectedButWasLogText => "Expected {0} {2} but was {1} {2}.";

        #endregion

        #region Methods

        /// <summary>
        /// The messenger goes to the base class and is later used by MethodCheck to request method
        /// definitions.
        /// </summary>
        protected Message(IMessenger messenger) : base(messenger)
        {
            MessageId = (uint)_random.Next();
            Acknowledge = 0;
        }

        /// <summary>
        /// Built anew on each access; MessageHeader renders it as Major.Minor, giving "BIN/1.0".
        /// </summary>
        private static Version ProtocolVersion => new Version("1.0");

        public static string MessageHeader
        {
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Length is Needed secure error handling"), SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Stream is needed in other methods again.")]
            get { return $"BIN/{ProtocolVersion.Major}.{ProtocolVersion.Minor}"; }
        }

        /// <summary>
        /// Returns the complete frame from MessageFragment.ToArray: prefix, zero byte, header,
        /// content.
        /// </summary>
        public virtual byte[] CreateRequest()
        {
            return ToArray();
        }

        /// <summary>
        /// Expects a reply framed like the request. For example, a 40-byte reply has 40 - 30 = 10
        /// content bytes, and its header must announce a receive length of 10.
        /// </summary>
        public void ParseResponse(byte[] response)
        {
            // A reply shorter than 30 bytes cannot hold prefix and header, so it is reported and
            // rejected before anything is read.
            if (response.Length < MessageHeaderLength)
            {
                var errorText = ProtocolErrorText;
                var tooLittleData = TooLittleDataText;
                var logText = ProtocolErrorLogText + ": " + TooLittleDataLogText;
                CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, tooLittleData, logText));
                throw new ArgumentException(Translation.MessageInvalidResponseLengthExceptionText);
            }

            // Reads characters up to the zero byte; the 22 header bytes are copied from just after
            // it.
            var messageHeader = ParseEngpHeader(response);
            var headerArray = new byte[StandardHeaderSize];
            var destinationIndexStandardHeader = messageHeader.Length + 1;

            Buffer.BlockCopy(response, destinationIndexStandardHeader, headerArray, 0, StandardHeaderSize);

            // Any failure inside ParseHeader, including its own ArgumentExceptions, reaches the
            // caller wrapped as HeaderParseException.
            try
            {
                ParseHeader(headerArray);
            }
            catch (Exception exception)
            {
                throw new HeaderParseException(exception);
            }

            // The content size comes from the fixed MessageHeaderLength, not from the length of
            // the parsed prefix.
            var messageContentResponseLength = response.Length - MessageHeaderLength;

            // ReceiveMessageLength was just read from the reply header, so this compares the
            // announced content size with the received one.
            if (messageContentResponseLength != ReceiveMessageLength)
            {
                var errorText = ProtocolErrorText;
                var unexpectedReceiveMessageLength = UnexpectedReceiveMessageLengthText + " " + string.Format(ExpectedButWasText, messageContentResponseLength, ReceiveMessageLength, string.Empty);
                var logText = ProtocolErrorLogText + ": " + UnexpectedReceiveMessageLengthLogText + " " + string.Format(ExpectedButWasLogText, messageContentResponseLength, ReceiveMessageLength, string.Empty);
                CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, unexpectedReceiveMessageLength, logText));
                throw new HeaderParseException(new ArgumentException(Translation.MessageWrongReceiveMessageLengthExceptionText));
            }

            var messageContentResponse = new byte[messageContentResponseLength];
            var destinationIndexMessageContent = (int)MessageHeaderLength;
            Buffer.BlockCopy(response, destinationIndexMessageContent, messageContentResponse, 0, (int)messageContentResponseLength);

            // Only the content bytes reach the subclass, after the whole header has passed its
            // checks.
            ParseMessageContent(messageContentResponse);
        }

        /// <summary>
        /// Reads the fields in the order GetHeaderBytes writes them, as little-endian BinaryReader
        /// values, and stops at the first failed check. Later fields are then not read, while
        /// Acknowledge and ReceiveMessageLength keep any value already read into them.
        /// </summary>
        protected void ParseHeader(byte[] header)
        {
            string errorText;
            string dataSize;
            string logText;

            // ParseResponse always passes exactly 22 bytes; this check covers other callers of
            // this protected method.
            if (header.Length != StandardHeaderSize)
            {
                errorText = ProtocolErrorText;
                dataSize = UnknownMessageFormatText;
                logText = ProtocolErrorLogText + ": " + UnknownMessageFormatLogText;
                CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                throw new ArgumentException(Translation.MessageWrongHeaderLengthExceptionText);
            }

            using (var stream = new System.IO.MemoryStream(header))
            {
                var reader = new System.IO.BinaryReader(stream, System.Text.Encoding.UTF8);

                var state = (Enums.State)reader.ReadByte();

                // A reply must carry Reply, the counterpart of the Request state this class sends.
                if (state != Enums.State.Reply)
                {
                    errorText = ProtocolErrorText;
                    dataSize = InvalidStateText + " " + string.Format(ExpectedButWasText, state, Enums.State.Reply, string.Empty);
                    logText = ProtocolErrorLogText + ": " + InvalidStateLogText + " " + string.Format(ExpectedButWasLogText, state, Enums.State.Reply, string.Empty);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                    throw new ArgumentException(Translation.MessageWrongMessageStateExceptionText);
                }

                Acknowledge = reader.ReadByte();

                // Any byte that is not a defined AckCode value is rejected here. The default case
                // of the switch below therefore only sees defined codes other than the four named
                // ones.
                if (!((Enums.AckCode[])Enum.GetValues(typeof(Enums.AckCode))).Cast<byte>().Contains(Acknowledge))
                {
                    errorText = ProtocolErrorText;
                    dataSize = UnexpectedAckCodeText + " " + Acknowledge;
                    logText = ProtocolErrorLogText + ": " + UnexpectedAckCodeLogText + " " + Acknowledge;
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                    throw new ArgumentException(Translation.MessageUnknownAcknowledgeCodeExceptionText);
                }

                var ackErrorText = Translation.MessageAcknowledgeCodeErrorText;
                var ackLogText = "Acknowledge code tells error in request: ";
                // Any defined code other than NoError means the other side refused the request.
                // Each case adds its own reason to the texts, and all throw the same exception.
                if (Acknowledge != (byte)Enums.AckCode.NoError)
                {
                    switch ((Enums.AckCode)Acknowledge)
                    {
                        case Enums.AckCode.InvalidState:
                            errorText = ProtocolErrorText;
                            dataSize = ackErrorText + InvalidStateText;
                            logText = ProtocolErrorLogText + ": " + ackLogText + InvalidStateLogText;
                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                            throw new ArgumentException(Translation.MessageAcknowledgeCodeNotValidExceptionText);

                        case Enums.AckCode.InvalidLength:
                            errorText = ProtocolErrorText;
                            dataSize = ackErrorText + NotCorrectDataLengthText;
                            logText = ProtocolErrorLogText + ": " + ackLogText + NotCorrectDataLengthLogText;
                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                            throw new ArgumentException(Translation.MessageAcknowledgeCodeNotValidExceptionText);

                        case Enums.AckCode.InvalidMethodAddress:
                            errorText = ProtocolErrorText;
                            dataSize = ackErrorText + UnexpectedMethodAddressText;
                            logText = ProtocolErrorLogText + ": " + ackLogText + UnexpectedMethodAddressLogText;
                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                            throw new ArgumentException(Translation.MessageAcknowledgeCodeNotValidExceptionText);

                        case Enums.AckCode.InvalidBlockCount:
                            errorText = ProtocolErrorText;
                            dataSize = ackErrorText + UnexpectedBlockCountText;
                            logText = ProtocolErrorLogText + ": " + ackLogText + UnexpectedBlockCountLogText;
                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                            throw new ArgumentException(Translation.MessageAcknowledgeCodeNotValidExceptionText);

                        default:
                            errorText = ProtocolErrorText;
                            dataSize = ackErrorText + Translation.MessageUnknownErrorText;
                            logText = ProtocolErrorLogText + ": " + ackLogText + "Unknown Error.";
                            CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                            throw new ArgumentException(Translation.MessageAcknowledgeCodeNotValidExceptionText);
                    }
                }

                // A different ID means the reply answers some other request.
                var messageId = reader.ReadUInt32();

                if (MessageId != messageId)
                {
                    errorText = ProtocolErrorText;
                    dataSize = UnknownMessageIdText + " " + messageId;
                    logText = ProtocolErrorLogText + ": " + UnknownMessageIdLogText + " " + messageId;
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                    throw new ArgumentException(Translation.MessageWrongMessageIDExceptionText);
                }

                // Stored here without a check; ParseResponse compares it with the content bytes
                // actually received.
                ReceiveMessageLength = reader.ReadUInt32();

                var axisId = reader.ReadUInt16();
                var methodId = reader.ReadUInt32();
                var indexer = reader.ReadUInt16();

                // Axis, method ID and indexer must all match the subclass's MethodAddress.
                if (MethodAddress.AxisId != axisId || MethodAddress.Id != methodId || MethodAddress.Indexer != indexer)
                {
                    errorText = SemanticErrorText;
                    // The own address is the first argument here, so the text reads "expected
                    // <own> but was <received>". The block-count check below uses the same
                    // order.
                    dataSize = UnexpectedMethodAddressText + " " + string.Format(ExpectedButWasText, MethodAddress, $"M{axisId}.{methodId}.{indexer}", string.Empty);
                    logText = SemanticErrorLogText + ": " + UnexpectedMethodAddressLogText + " " + string.Format(ExpectedButWasLogText, MethodAddress, $"M{axisId}.{methodId}.{indexer}", string.Empty);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                    throw new ArgumentException(Translation.MessageWrongMethodAddressExceptionText);
                }

                var blockCount = reader.ReadUInt32();

                // The reply must echo this message's block count.
                if (BlockCount != blockCount)
                {
                    errorText = SemanticErrorText;
                    dataSize = UnexpectedBlockCountText + " " + string.Format(ExpectedButWasText, BlockCount, blockCount, string.Empty);
                    logText = SemanticErrorLogText + ": " + UnexpectedBlockCountLogText + " " + string.Format(ExpectedButWasLogText, BlockCount, blockCount, string.Empty);
                    CommunicationErrorReport?.SendErrorReport(new ReportEventArgs(MethodName, errorText, dataSize, logText));
                    throw new ArgumentException(Translation.MessageWrongBlockCountExceptionText);
                }
            }
        }

        /// <summary>
        /// Supplies the text that ToArray writes before the zero byte.
        /// </summary>
        protected override string GetMessagePrefix()
        {
            return MessageHeader;
        }

        /// <summary>
        /// Sealed so every frame has the header before the content; subclasses only write content
        /// through GetContentBytes.
        /// </summary>
        protected sealed override void GetBytes(System.IO.BinaryWriter writer)
        {
            GetHeaderBytes(writer);
            GetContentBytes(writer);
        }

        /// <summary>
        /// Decodes the response as UTF-8 characters from its start up to the first zero character
        /// and returns them without it. Without a zero byte, ReadChar throws at the end of the
        /// stream.
        /// </summary>
        protected string ParseEngpHeader(byte[] response)
        {
            var messageHeader = string.Empty;
            using (var stream = new System.IO.MemoryStream(response))
            {
                var reader = new System.IO.BinaryReader(stream, System.Text.Encoding.UTF8);
                while (true)
                {
                    var character = reader.ReadChar();
                    if (character == 0x00)
                    {
                        break;
                    }
                    messageHeader = messageHeader + character;
                }
            }
            return messageHeader;
        }

        protected abstract void ParseMessageContent(byte[] messageContentResponse);
        protected abstract void GetContentBytes(System.IO.BinaryWriter writer);

        /// <summary>
        /// The field order here must match the read order in ParseHeader; the length field carries
        /// the content length only.
        /// </summary>
        private void GetHeaderBytes(System.IO.BinaryWriter writer)
        {
            writer.Write((byte)State);
            writer.Write(Acknowledge);
            writer.Write(MessageId);
            writer.Write(SendMessageLength);

            writer.Write(MethodAddress.AxisId);
            writer.Write(MethodAddress.Id);
            writer.Write(MethodAddress.Indexer);
            writer.Write(BlockCount);
        }

        /// <summary>
        /// Uses the report's cached result for this address when one is present. Otherwise it asks
        /// the messenger for method definitions and leaves the decision to
        /// MethodDefinitionsRequestAnswerMethod. With no report or no dictionary it always asks;
        /// with no messenger nothing is set.
        /// </summary>
        protected void MethodCheck()
        {
            if (CommunicationErrorReport?.MethodCheckDictionary?.ContainsKey(MethodAddress) == true)
            {
                MessageIsCompatibleWithMethodModel = CommunicationErrorReport.MethodCheckDictionary[MethodAddress];
            }
            else
            {
                Messenger?.SendRequest(MessageTypeDefines.MethodDefinitionsRequest, new RequestMessageArgs<IEnumerable<IMethodDefinition>>(MethodDefinitionsRequestAnswerMethod, LoggingLevel.MessageServer, "Request method definitions."), nameof(MethodCheck));
            }
        }

        /// <summary>
        /// Takes the first definition whose address equals MethodAddress. A match whose
        /// InputParameters is null leaves the flag as it was; no match sets it to false.
        /// </summary>
        private void MethodDefinitionsRequestAnswerMethod(IEnumerable<IMethodDefinition> methodDefinitions)
        {
            IMethodDefinition methodDefinition = null;

            foreach (var method in methodDefinitions)
            {
                if (Equals(method.MethodIdentifier.MethodAddress, MethodAddress))
                {
                    methodDefinition = method;
                    break;
                }
            }

            if (methodDefinition != null)
            {
                if (methodDefinition.InputParameters != null)
                {
                    MessageIsCompatibleWithMethodModel = IsMethodDefinitionValid(methodDefinition);
                }
            }
            else
            {
                MessageIsCompatibleWithMethodModel = false;
            }

            // Through ?. the ContainsKey result is null when the report or its dictionary is
            // missing, and null == false is false, so nothing is cached then. An existing entry is
            // never overwritten.
            if (CommunicationErrorReport?.MethodCheckDictionary?.ContainsKey(MethodAddress) == false)
            {
                CommunicationErrorReport.MethodCheckDictionary.Add(MethodAddress, MessageIsCompatibleWithMethodModel);
            }
        }

        /// <summary>
        /// Counts as compatible unless the definition has a hard conflict or is not part of the
        /// firmware; subclasses can override to add checks.
        /// </summary>
        protected virtual bool IsMethodDefinitionValid(IMethodDefinition methodDefinition)
        {
            return !(methodDefinition.HasHardConflict || methodDefinition.IsNotPartOfFirmware);
        }

        #endregion
    }
}
