/*
 * Exception for archive failures that records a ZipError code. Deriving from AggregateException
 * lets the params constructor keep several causes, such as both failed format attempts, in
 * InnerExceptions.
 */
using System;

namespace Zallevia.Commissioning.Common.ZipContainerHandler
{
    [Serializable]
    public class ZipException : AggregateException
    {
        public ZipException(ZipError zipError)
        {
            ZipError = zipError;
        }

        public ZipException(ZipError zipError, string message) : base(message)
        {
            ZipError = zipError;
        }

        public ZipException(ZipError zipError, string message, params Exception[] innerException) : base(message, innerException)
        {
            ZipError = zipError;
        }

        public ZipError ZipError { get; private set; }
    }
}
