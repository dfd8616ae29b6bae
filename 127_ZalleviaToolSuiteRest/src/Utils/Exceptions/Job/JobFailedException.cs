using System;

namespace Zallevia.ToolSuite.Rest.Utils.Exceptions.Job
{
    /// <summary>
    /// Exception that is thrown when job executuin directly fails
    /// </summary>
    public class JobFailedException : Exception
    {
        /// <summary>
        /// Not a REST exception, so the filter gives it no status code.
        /// </summary>
        public JobFailedException(string message) : base(message) { }
        public JobFailedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
