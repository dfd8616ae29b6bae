/*
 * Exception with one fixed message about a project that could not be opened, with or without an
 * inner exception.
 */
using System;

namespace CodesysAccess.Exceptions
{
    public class InvalidProjectException : Exception
    {
        private const string ExceptionMessage = "The CoDeSys project could not be opened!";

        public InvalidProjectException() : base(ExceptionMessage) { }

        public InvalidProjectException(Exception innerException) : base(ExceptionMessage, innerException) { }
    }
}
