using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// The suite's bootstrapper creates it with the user and the application data folder: the files a crash report carries are the log files in the "Logs" folder below either of them.
    /// </summary>
    public class CrashReportService : ICrashReportService
    {
        private readonly string[] _dataPaths;

        public CrashReportService(string userDataPath, string applicationDataPath)
        {
            _dataPaths = new[] { userDataPath, applicationDataPath };
        }

        public IEnumerable<FileInfo> GetTempCrashReportFiles()
        {
            return _dataPaths
                .Where(p => !string.IsNullOrEmpty(p))
                .Select(p => new DirectoryInfo(Path.Combine(p, "Logs")))
                .Where(d => d.Exists)
                .SelectMany(d => d.GetFiles("*.log*"))
                .ToList();
        }
    }
}
