/*
 * One page of error report infos whose paging values are strings, so callers must parse Offset,
 * Count and Total themselves.
 */
using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    public class ErrorReportInfosWithHeader
    {
        public string Offset { get; set; }

        public string Count { get; set; }

        public string Total { get; set; }
        public string PreviousHref { get; set; }

        public string NextHref { get; set; }

        public IList<ErrorreportInfo> ErrorReportInfos { get; set; }
    }
}
