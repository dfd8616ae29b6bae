/*
 * Defines the error codes and the exception that carries one, thrown by the decompressor for each
 * failure.
 */
using System;

namespace Zallevia.LzCompression
{
    public enum LzCompressionError
    {
        UnhandledError = 0,
        FileInvalid = 1,
        /// <summary>
        /// Implicit values continue from FileInvalid, so FileTooLarge is 2 and DecompressionFailed
        /// is 3.
        /// </summary>
        FileTooLarge,
        DecompressionFailed
    }

    public class LzCompressionException : Exception
    {
        public LzCompressionException(LzCompressionError lzCompressionError)
            : this(lzCompressionError, null)
        {
        }

        public LzCompressionException(LzCompressionError lzCompressionError, string message)
            : base(message)
        {
            LzCompressionError = lzCompressionError;
        }

        public LzCompressionError LzCompressionError { get; }
    }
}
