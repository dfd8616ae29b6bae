using System.Collections.Generic;
using System.IO;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// Names the files that go with a crash report.
    /// </summary>
    public interface ICrashReportService
    {
        IEnumerable<FileInfo> GetTempCrashReportFiles();
    }
}
