/*
 * Base report data with a three-level State and hex colour constants for derived reports.
 */
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Services.Reports
{
    public class ReportParams
    {
        protected const string RED = "#FF0000";
        protected const string GREEN = "#00C000";

        public enum State { OK, WARNING, ERROR };

        public State ReportState { get; protected set; }

        public ReportParams(IEditorServiceProvider serviceProvider)
        {
        }
    }
}
