/*
 * Defines the exception thrown by CodeByDesign.Assert when a condition fails. It offers the usual
 * constructors, and the protected serialization constructor matches the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    [global::System.Serializable]
    public class CodeByDesignException : Exception
    {
        public CodeByDesignException() { }
        public CodeByDesignException(string message) : base(message) { }
        public CodeByDesignException(string message, Exception inner) : base(message, inner) { }
        protected CodeByDesignException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }
}
