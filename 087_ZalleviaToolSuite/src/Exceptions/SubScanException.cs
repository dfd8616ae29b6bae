/*
 * An exception type that carries no extra data, so callers can catch it separately. Its three
 * constructors forward the message and the inner exception to Exception.
 */
namespace Zallevia.ToolSuite.Exceptions
{
    using System;

    public class SubScanException : Exception
    {
        public SubScanException() 
        {
        }

        public SubScanException(string message) 
            : base(message)
        {           
        }

        public SubScanException(string message, Exception innerException) 
            : base(message, innerException) 
        {
        }        
    }
}
