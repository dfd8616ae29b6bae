/*
 * Wraps a failure met while parsing a message header, with a localized fixed message and the
 * original exception kept as the inner exception.
 */
using System;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    public class HeaderParseException : Exception
    {
        #region Construcors

        public HeaderParseException(Exception innerException) : base(Translation.HeaderParseExceptionMessageText, innerException)
        { }

        #endregion Construcors
    }
}
