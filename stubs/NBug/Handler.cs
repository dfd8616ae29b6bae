// Stand-in for NBug's Handler (the crash reporter is not served): turns an exception into a report, asks the custom dialog
// (UIProvider.Custom) whether to send it, and writes the report with the additional files as a zip into the storage folder.
// There is no upload here; "send" keeps the zip in the queue folder, of which at most MaxQueuedReports stay.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NBug.Core.UI;
using NBug.Enums;
using NBug.Events;

namespace NBug
{
    public static class Handler
    {
        public static UnhandledExceptionEventHandler UnhandledException => (sender, e) => Handle(sender, e.ExceptionObject as Exception);

        public static ThreadExceptionEventHandler ThreadException => (sender, e) => Handle(sender, e.Exception);

        public static EventHandler<UnobservedTaskExceptionEventArgs> UnobservedTaskException => (sender, e) =>
        {
            e.SetObserved();
            Handle(sender, e.Exception);
        };

        /// <summary>The last report zip written, or null.</summary>
        public static string LastReportFile { get; private set; }

        private static void Handle(object sender, Exception exception)
        {
            if (exception == null)
                return;
            string report = $"{DateTime.Now:u} {AppDomain.CurrentDomain.FriendlyName}{Environment.NewLine}{exception}";
            Settings.Log("Handling " + exception.GetType().FullName, LoggerCategory.NBugInfo);

            var send = SendReport.Send;
            var flow = ExecutionFlow.ContinueExecution;
            if (Settings.UIProvider == UIProvider.Custom && Settings.UIMode != UIMode.None && Settings.HasCustomUi)
            {
                var args = new CustomUIEventArgs(Settings.UIMode, exception, report);
                Settings.RaiseCustomUi(sender, args);
                send = args.Result.Report;
                flow = args.Result.Execution;
            }

            if (send == SendReport.Send)
                LastReportFile = WriteReport(report);

            if (flow == ExecutionFlow.BreakExecution && Settings.ExitApplicationImmediately)
                Environment.Exit(-1);
        }

        private static string WriteReport(string report)
        {
            string folder = Settings.StoragePath.Folder;
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, $"Exception_{DateTime.Now:yyyyMMdd_HHmmss_fff}.zip");
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(zip.CreateEntry("Exception.txt").Open()))
                    writer.Write(report);
                foreach (var extra in (Settings.AdditionalReportFiles ?? Enumerable.Empty<string>()).Where(File.Exists))
                    zip.CreateEntryFromFile(extra, Path.GetFileName(extra));
            }
            Settings.Log("Report written to " + file, LoggerCategory.NBugInfo);

            foreach (var old in new DirectoryInfo(folder).GetFiles("Exception_*.zip").OrderByDescending(f => f.Name).Skip(Math.Max(1, Settings.MaxQueuedReports)))
                old.Delete();
            return file;
        }
    }
}
