using System;

namespace Zallevia.MyPS.Model.Common
{
    /// <summary>
    /// Outcome of an upload or report request.
    /// </summary>
    public class CompletedRequestInfo
    {
        public CompletedRequestInfo()
        {
            IsSuccess = false;
            Reason = string.Empty;
            Exception = null;
        }

        public bool IsSuccess { get; set; }

        public string Reason { get; set; }

        public Exception Exception { get; set; }

        public string SupportToken { get; set; }
    }
}
