using System;
using System.IO;
using System.Linq;
using log4net.Core;
using log4net.Layout;
using Xunit;
using Zallevia.Plugin.Hosting;

namespace Hosting.Tests
{
    /// <summary>
    /// The hosting's session log: one timestamped file per session, older ones pruned to MaxBackups.
    /// </summary>
    public class SessionLogTests
    {
        [Fact]
        public void SessionLog_WritesANewTimestampedFile_AndPrunesOldSessions()
        {
            var directory = Path.Combine(Path.GetTempPath(), "session-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                var baseName = Path.Combine(directory, "Host");
                for (var day = 1; day <= 3; day++)
                {
                    File.WriteAllText(baseName + ".2020-01-0" + day + ".log", "old session");
                }

                var appender = new RollingSessionFileAppender { File = baseName, MaxBackups = 1, Layout = new PatternLayout("%message%newline") };
                appender.ActivateOptions();
                appender.DoAppend(new LoggingEvent(new LoggingEventData { Message = "plug-in host started", Level = Level.Info, TimeStampUtc = DateTime.UtcNow }));
                appender.Close();

                var files = Directory.GetFiles(directory).Select(Path.GetFileName).ToArray();
                Assert.Equal(2, files.Length);
                Assert.Single(files, f => f.StartsWith("Host.2020-01-0"));
                var session = Directory.GetFiles(directory).Single(f => !Path.GetFileName(f).StartsWith("Host.2020"));
                Assert.Matches(@"Host\.\d{4}-\d{2}-\d{2}_\d{2}-\d{2}-\d{2}-\d{3}\.log$", session);
                Assert.Equal("plug-in host started", File.ReadAllText(session).Trim());
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }
    }
}
