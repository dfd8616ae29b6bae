using System.Collections.Generic;
using System.IO;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// Written for this build from its callers: names the files that go with a crash report.
    /// </summary>
    public interface ICrashReportService
    {
        IEnumerable<FileInfo> GetTempCrashReportFiles();
    }
}
