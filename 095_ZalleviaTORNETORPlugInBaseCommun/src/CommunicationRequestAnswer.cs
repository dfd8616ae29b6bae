/*
 * Parses a poll reply of the form "BR2=<attribute>,<payload>" or "=<attribute>,<payload>" into its
 * request attribute, payload and a one-letter command state. For example, "BR2=0,123,R" gives
 * attribute "0", payload "123,R" and state "R". A missing prefix, or no digits and comma after it,
 * makes the constructor throw ArgumentException, which ExtractAnswer wraps in
 * AnswerFormatException.
 */
using System;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class CommunicationRequestAnswer
    {
        /// <summary>
        /// The state is the single character after the leading digits and first comma of the
        /// payload, upper-cased. "123,b..." gives "B"; a payload without that shape gives an empty
        /// state.
        /// </summary>
        private static readonly Regex CommandStateRegEx =
            new Regex("^\\d+,(?<_commandState>.)", RegexOptions.Compiled | RegexOptions.ExplicitCapture);

        private static readonly Regex PayloadRegEx =
            new Regex("^(BR2=|=)(?<request_attribute>\\d+),(?<_payload>.+)",
                RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.Singleline);

        private static readonly Regex SimpleResponseRegEx =
            new Regex("^(BR2=|=)", RegexOptions.Compiled | RegexOptions.ExplicitCapture);

        private readonly string _payload;
        private readonly string _requestAttribute;

        public CommunicationRequestAnswer(string receivedData)
        {
            if (!SimpleResponseRegEx.Match(receivedData).Success)
            {
                throw new ArgumentException("The Answer does not starts with \"BR2=\".");
            }

            Match match = PayloadRegEx.Match(receivedData);
            if (!match.Success)
            {
                throw new ArgumentException("Answer too short or no comma found in BR2 Response.");
            }
            _requestAttribute = match.Groups["request_attribute"].Value;
            _payload = match.Groups["_payload"].Value;

            match = CommandStateRegEx.Match(_payload);
            if (match.Success)
            {
                CommandState = match.Groups["_commandState"].Value.ToUpper();
            }
            else
            {
                CommandState = string.Empty;
            }
        }

        public string RequestAttribute
        {
            get { return _requestAttribute; }
        }

        public string Payload
        {
            get { return _payload; }
        }

        /// <summary>
        /// Settable because PollResponse rewrites a busy "B" to "R" when it treats busy as ready.
        /// </summary>
        public string CommandState { get; set; }
    }
}
