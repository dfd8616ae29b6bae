/*
 * Outcome of a request: it starts as unsuccessful with an empty reason and no exception, and
 * SupportToken stays null until it is set.
 */
using System;

namespace Zallevia.Cloud.Interfaces
{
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
