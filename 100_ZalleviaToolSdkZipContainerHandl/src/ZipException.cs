/*
 * Defines the error codes and the exception raised by Uncompress. The code is set once in the
 * constructor, and the message stays at the default.
 */
using System;

namespace Zallevia.Tool.Sdk.ZipContainerHandler
{
    public enum ZipError
    {
        FileFormatNotSupported,
        FileNullOrEmpty
    }
    public class ZipException : Exception
    {
        public ZipException(ZipError zipError)
        {
            ZipError = zipError;
        }

        public ZipError ZipError { get; private set; }
    }
}
