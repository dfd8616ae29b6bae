/*
 * Defines the error codes and the exception that LzCompression throws. The code is carried in a
 * read-only property, so callers can tell failure kinds apart even when no message text is given.
 */
using System;

namespace Zallevia.Tool.Sdk.ZipContainerHandler
{
    public enum LzCompressionError : int
    {
        UnhandledError = 0,
        FileInvalid = 1,
        FileTooLarge = 2,
        DecompressionFailed = 3,
    }

    public class LzCompressionException : Exception
    {
        /// <summary>
        /// Passes a null message, so the base Exception supplies its default text.
        /// </summary>
        public LzCompressionException(LzCompressionError lzCompressionError) : this(lzCompressionError, null)
        {
        }

        public LzCompressionException(LzCompressionError lzCompressionError, string message) : base(message)
        {
            LzCompressionError = lzCompressionError;
        }

        public LzCompressionError LzCompressionError { get; }
    }
}
