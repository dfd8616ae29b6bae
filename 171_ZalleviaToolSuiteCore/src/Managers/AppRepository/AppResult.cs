/*
 * Carries the outcome of an app query: a conclusion, the list of apps and any exception behind a
 * failure.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
    public struct AppResult
    {
        public AppResult(AppConclusion conclusion, List<AppModel> apps, Exception innerException)
        {
            Conclusion = conclusion;
            Apps = apps;
            InnerException = innerException;
        }

        public Exception InnerException { get; }
        public List<AppModel> Apps { get; }
        public AppConclusion Conclusion { get; }

        [Flags]
        public enum AppConclusion
        {
            /// <summary>
            /// Zero is the value with no flags set, so default(AppResult) concludes NotReachable,
            /// and HasFlag(NotReachable) is true for every value.
            /// </summary>
            NotReachable = 0,
            Error = 1,
            Success = 2,
            ClientTimeout = 4,
            ServerTimeout = 8,
            Canceled = 16
        }
    }
}
