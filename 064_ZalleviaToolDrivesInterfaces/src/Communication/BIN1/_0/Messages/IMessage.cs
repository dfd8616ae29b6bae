using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    ///     Message defines the methods to create a request object from it and to get the response data from the response.
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// The result of the exchange. The text properties below give a user-facing form and a log
        /// form for each kind of failure.
        /// </summary>
        MethodReturnCode ReturnCode { get; }
        /// <summary>
        /// Text for protocol-level errors.
        /// </summary>
        string ProtocolErrorText { get; }
        /// <summary>
        /// Log form of the protocol error text.
        /// </summary>
        string ProtocolErrorLogText { get; }
        /// <summary>
        /// Text for semantic errors reported for the request.
        /// </summary>
        string SemanticErrorText { get; }
        /// <summary>
        /// Log form of the semantic error text.
        /// </summary>
        string SemanticErrorLogText { get; }
        /// <summary>
        /// Text for application-level errors.
        /// </summary>
        string ApplicationErrorText { get; }
        /// <summary>
        /// Log form of the application error text.
        /// </summary>
        string ApplicationErrorLogText { get; }
        /// <summary>
        /// Text for a response whose format is not recognised.
        /// </summary>
        string UnknownMessageFormatText { get; }
        /// <summary>
        /// Log form of the unknown format text.
        /// </summary>
        string UnknownMessageFormatLogText { get; }
        /// <summary>
        /// Text for a response shorter than expected.
        /// </summary>
        string TooLittleDataText { get; }
        /// <summary>
        /// Log form of the too-little-data text.
        /// </summary>
        string TooLittleDataLogText { get; }
        /// <summary>
        /// Text for a response longer than expected.
        /// </summary>
        string TooMuchDataText { get; }
        /// <summary>
        /// Log form of the too-much-data text.
        /// </summary>
        string TooMuchDataLogText { get; }
        /// <summary>
        /// Text for a response whose data length does not match.
        /// </summary>
        string NotCorrectDataLengthText { get; }
        /// <summary>
        /// Log form of the data length text.
        /// </summary>
        string NotCorrectDataLengthLogText { get; }
        /// <summary>
        /// Text for a response carrying an unknown message id.
        /// </summary>
        string UnknownMessageIdText { get; }
        /// <summary>
        /// Log form of the unknown message id text.
        /// </summary>
        string UnknownMessageIdLogText { get; }
        /// <summary>
        /// Text for too few value bytes.
        /// </summary>
        string TooLittleValueDataText { get; }
        /// <summary>
        /// Log form of the too-little-value-data text.
        /// </summary>
        string TooLittleValueDataLogText { get; }
        /// <summary>
        /// Text for too many value bytes.
        /// </summary>
        string TooMuchValueDataText { get; }
        /// <summary>
        /// Log form of the too-much-value-data text.
        /// </summary>
        string TooMuchValueDataLogText { get; }
        /// <summary>
        /// Text for a request the device cannot serve in its current state.
        /// </summary>
        string InvalidStateText { get; }
        /// <summary>
        /// Log form of the invalid state text.
        /// </summary>
        string InvalidStateLogText { get; }
        /// <summary>
        /// Text for an acknowledge code that does not match the expected one.
        /// </summary>
        string UnexpectedAckCodeText { get; }
        /// <summary>
        /// Log form of the acknowledge code text.
        /// </summary>
        string UnexpectedAckCodeLogText { get; }
        /// <summary>
        /// Text for a response from a different method address than requested.
        /// </summary>
        string UnexpectedMethodAddressText { get; }
        /// <summary>
        /// Log form of the method address text.
        /// </summary>
        string UnexpectedMethodAddressLogText { get; }
        /// <summary>
        /// Text for a block count that does not match.
        /// </summary>
        string UnexpectedBlockCountText { get; }
        /// <summary>
        /// Log form of the block count text.
        /// </summary>
        string UnexpectedBlockCountLogText { get; }
        /// <summary>
        /// Text for a response about a different parameter than requested.
        /// </summary>
        string UnexpectedParameterAddressText { get; }
        /// <summary>
        /// Log form of the parameter address text.
        /// </summary>
        string UnexpectedParameterAddressLogText { get; }
        /// <summary>
        /// Text for an unexpected data type in the response.
        /// </summary>
        string UnexpectedDataTypeText { get; }
        /// <summary>
        /// Log form of the data type text.
        /// </summary>
        string UnexpectedDataTypeLogText { get; }
        /// <summary>
        /// Text for an unexpected return code.
        /// </summary>
        string UnexpectedReturnCodeText { get; }
        /// <summary>
        /// Log form of the return code text.
        /// </summary>
        string UnexpectedReturnCodeLogText { get; }
        /// <summary>
        /// Text for a response naming a different axis than requested.
        /// </summary>
        string UnexpectedAxisSelectorText { get; }
        /// <summary>
        /// Log form of the axis selector text.
        /// </summary>
        string UnexpectedAxisSelectorLogText { get; }
        /// <summary>
        /// Text for a total received length that does not match.
        /// </summary>
        string UnexpectedReceiveMessageLengthText { get; }
        /// <summary>
        /// Log form of the receive length text.
        /// </summary>
        string UnexpectedReceiveMessageLengthLogText { get; }
        /// <summary>
        /// Text for a value length that does not match.
        /// </summary>
        string UnexpectedValueLengthText { get; }
        /// <summary>
        /// Log form of the value length text.
        /// </summary>
        string UnexpectedValueLengthLogText { get; }
        /// <summary>
        /// Text for a parameter that could not be read.
        /// </summary>
        string ParameterCouldNotBeReadText { get; }
        /// <summary>
        /// Log form of the parameter read text.
        /// </summary>
        string ParameterCouldNotBeReadLogText { get; }
        /// <summary>
        /// Text for a response starting at a different index than requested.
        /// </summary>
        string UnexpectedStartIndexText { get; }
        /// <summary>
        /// Log form of the start index text.
        /// </summary>
        string UnexpectedStartIndexLogText { get; }
        /// <summary>
        /// Text for a value length that is inconsistent with the count.
        /// </summary>
        string ValueLengthAndCountNotCorrectText { get; }
        /// <summary>
        /// Log form of the value length and count text.
        /// </summary>
        string ValueLengthAndCountNotCorrectLogText { get; }
        /// <summary>
        /// Template text for expected-versus-actual value reports.
        /// </summary>
        string ExpectedButWasText { get; }
        /// <summary>
        /// Log form of the expected-versus-actual text.
        /// </summary>
        string ExpectedButWasLogText { get; }
        /// <summary>
        /// Will be given by the constructor
        /// </summary>
        string MethodName { get; }
        /// <summary>
        /// Will provide the communicationErrorReport
        /// </summary>
        /// <remarks>Will be set by the Communication Handler via <see cref="Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.ICommunicationClient"/></remarks>
        ICommunicationErrorReport CommunicationErrorReport { get; set; }

        /// <summary>
        /// Indicates whether messages contents are compatible with the XML model.
        /// </summary>
        bool MessageIsCompatibleWithMethodModel { get; }
        /// <summary>
        /// Acknowledge byte taken from the response, which can be compared against the expected
        /// code.
        /// </summary>
        byte Acknowledge { get; }
        /// <summary>
        /// Identifies the message kind. A mismatch here is the case the unknown message id texts
        /// describe.
        /// </summary>
        uint MessageId { get; }
        /// <summary>
        /// Content length only, excluding any surrounding framing.
        /// </summary>
        uint MessageContentLength { get; }
        /// <summary>
        /// Total byte length of the request as sent.
        /// </summary>
        uint SendMessageLength { get; }
        /// <summary>
        /// Total byte length the response is expected to have.
        /// </summary>
        uint ReceiveMessageLength { get; }
        /// <summary>
        /// Content part of the expected response length.
        /// </summary>
        uint ContentReceiveMessageLength { get; }
        /// <summary>
        /// Target method on the device; responses are checked against it.
        /// </summary>
        MethodAddress MethodAddress { get; }
        /// <summary>
        /// Number of blocks expected for the exchange.
        /// </summary>
        uint BlockCount { get; }
                
        /// <summary>
        ///     Creates the request.
        /// </summary>
        /// <returns></returns>
        byte[] CreateRequest();

        /// <summary>
        ///     Parses the response.
        /// </summary>
        /// <param name="response">The response.</param>
        void ParseResponse(byte[] response);

        /// <summary>
        ///     Serializes the message into an array.
        /// </summary>
        /// <returns>The message as an byte array.</returns>
        byte[] ToArray();
    }
}
