/*
 * Holds the outcome for one parameterisation element: an error code, a value, and a timestamp
 * fixed at construction.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class ParameterisationElementResult : IParameterisationElementResult
    {
        /// <summary>
        /// Defaults to true, so an element counts as successful unless something sets this to
        /// false.
        /// </summary>
        public bool ParameterisationSuccessful { get; set; } = true;

        public ParameterisationElementResult(DateTime timestamp)
        {
            Timestamp = timestamp;
        }

        public MethodReturnCode Error { get; set; }
        public Object ElementValue { get; set; }
        public DateTime Timestamp { get; }
    }
}
