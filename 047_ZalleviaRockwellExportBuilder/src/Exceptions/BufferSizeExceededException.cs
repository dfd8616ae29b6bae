/*
 * Defines a serializable exception that can carry a list of string-and-int pairs and an int total,
 * both set only through one constructor.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Rockwell.Export.Builder.Exceptions
{
    [Serializable]
    public class BufferSizeExceededException : Exception
    {
        public List<Tuple<string, int>> ModuleToParameterLength { get; private set; }
        /// <summary>
        /// Stored exactly as passed, never summed from the list.
        /// </summary>
        public int ModulesParameterLengthSum { get; private set; }

        /// <summary>
        /// Leaves both properties at null and zero, as do the message-only and inner-exception
        /// constructors.
        /// </summary>
        public BufferSizeExceededException() : base() { }

        public BufferSizeExceededException(string message) : base(message) { }

        public BufferSizeExceededException(string message, List<Tuple<string, int>> modulesToParameterLength, int modulesParameterLengthSum) : base(message)
        {
            ModuleToParameterLength = modulesToParameterLength;
            ModulesParameterLengthSum = modulesParameterLengthSum;
        }

        public BufferSizeExceededException(string message, Exception innerException) : base(message, innerException) { }
    }
}
