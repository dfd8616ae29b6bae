/*
 * Builds an error description from a controller's error reply and keeps both the sent command and
 * the raw reply. The reply is cut into group, index, code and message by position, using the first
 * 'E', the first '.' and the first ':'. The private constructor leaves the static factory as the
 * only way to create one. The factory derives the numeric id from group plus index and falls back
 * to 0 when that fails. Each property parses the stored reply again on every access.
 */
using Zallevia.Common.Logging;
using System.Reflection;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class CommandExecutionErrorDescription : ErrorDescription
    {
        #region Members

        private readonly string m_ReceivedDataString;
        private readonly string m_SendDataString;

        #endregion Members

        #region Logging
        private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        #endregion Logging

        #region Constructors

        private CommandExecutionErrorDescription(string function, string description, int errorId, DriverErrorClassification classification, DriverErrorSeverity severity, string sendDataString, string receivedDataString)
            : base(function, description, errorId, classification, severity)
        {
            m_SendDataString = sendDataString;
            m_ReceivedDataString = receivedDataString;
        }

        #endregion Constructors

        #region Public Properties

        public string SendDataString
        {
            get { return m_SendDataString; }
        }

        public string ReceivedDataString
        {
            // The raw reply is kept unchanged; only this view drops every "\r\n>" sequence.
            get { return m_ReceivedDataString.Replace("\r\n>", ""); }
        }

        public string ErrorGroup
        {
            get { return GetErrorGroup(m_ReceivedDataString); }
        }

        public string ErrorIndex
        {
            get { return GetErrorIndex(m_ReceivedDataString); }
        }

        public string ErrorMessage
        {
            get { return GetErrorMessage(m_ReceivedDataString); }
        }

        public string ErrorCode
        {
            get { return GetErrorCode(m_ReceivedDataString); }
        }

        #endregion Public Properties

        #region Parsing

        /// <summary>
        /// Example: for the reply "E10.05:Text" the group is "10" and the index is "05", so the id
        /// is int.Parse("1005") = 1005. The code is "10.05" and the message is "Text".
        /// </summary>
        public static CommandExecutionErrorDescription CreateErrorDescription(
            string rule, DriverErrorClassification classification, DriverErrorSeverity severity, string sendDataString, string receivedDataString)
        {
            var errorId = 0;
            try
            {
                errorId = int.Parse(GetErrorGroup(receivedDataString) + GetErrorIndex(receivedDataString));
            }
            catch
            {
                logger.Log(LogLevel.Warn, string.Format("Unable to get error id from received data string {0}", receivedDataString));
            }
            return new CommandExecutionErrorDescription(rule, GetErrorMessage(receivedDataString), errorId,
                                                        classification, severity, sendDataString, receivedDataString);
        }

        private static string GetErrorCode(string receivedDataString)
        {
            // The code runs from just after the first 'E' up to the first ':'. With no 'E' the
            // start is 0. With no ':' the length goes negative and Substring throws.
            return receivedDataString.Substring(receivedDataString.IndexOf('E') + 1, receivedDataString.IndexOf(':') - receivedDataString.IndexOf('E') - 1);
        }

        private static string GetErrorGroup(string receivedDataString)
        {
            // Takes exactly the two characters after the first 'E'. It throws if fewer than two
            // remain.
            return receivedDataString.Substring(receivedDataString.IndexOf('E') + 1, 2);
        }

        private static string GetErrorIndex(string receivedDataString)
        {
            // Takes exactly the two characters after the first '.'. With no '.' this reads the
            // first two characters of the reply.
            return receivedDataString.Substring(receivedDataString.IndexOf('.') + 1, 2);
        }

        private static string GetErrorMessage(string receivedDataString)
        {
            // Takes everything after the first ':', or the whole reply when there is no ':'
            // (IndexOf gives -1, so the start is 0). The prompt sequence and NUL characters are
            // removed.
            return receivedDataString.Substring(receivedDataString.IndexOf(':') + 1).Replace("\r\n>", "").Replace("\0", "");
        }
        #endregion    
    }
}
