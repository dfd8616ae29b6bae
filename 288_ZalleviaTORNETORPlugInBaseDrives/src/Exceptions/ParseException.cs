/*
 * Exception that always carries both a message and the inner exception that caused it.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser.Exceptions {
    public class ParseException : Exception {
        public ParseException(string message, Exception innerException)
            : base(message, innerException) {
        }
    }
}
