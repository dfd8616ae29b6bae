/*
 * Exception raised by ServiceFileParser for a malformed line, carrying that 1-based line number in
 * Line beside the formatted message.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.Scan.Services
{
    public class ServiceFileParserException : Exception
    {
        public uint Line { get; private set; }

        public ServiceFileParserException(uint line, string message) : base (message)
        {
            Line = line;
        }

        protected ServiceFileParserException(SerializationInfo info, StreamingContext context): base (info, context)
        {
            
        }
    }
}
