// Zallevia.MyPS.Model is not in the checkout: these types are written from their callers (parts 125, 281, 291, 087, 150).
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
