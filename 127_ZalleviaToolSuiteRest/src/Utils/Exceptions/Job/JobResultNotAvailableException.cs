using System;

namespace Zallevia.ToolSuite.Rest.Utils.Exceptions.Job {
    /// <summary>
    /// Exception that is thrown when job result is not available
    /// </summary>
    public class JobResultNotAvailableException : Exception {
        /// <summary>
        /// Not a REST exception, so the filter gives it no status code.
        /// </summary>
        public JobResultNotAvailableException(string message) : base(message) { }
    }
}
