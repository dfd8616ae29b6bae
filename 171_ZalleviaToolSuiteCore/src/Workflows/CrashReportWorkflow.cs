/*
 * Hands an unhandled exception to the NBug crash reporter as a workflow. SetExceptionArguments
 * must be called first to store the sender and the wrapped event arguments. PreExecuteAsync then
 * configures NBug, reads a custom log path from NBug.config, attaches the temporary crash files
 * and, when disk logging is on, subscribes to NBug's internal log. MainExecuteAsync invokes NBug's
 * unhandled-exception handler and always unsubscribes afterwards.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
   using System.Collections.Generic;
   using System.IO;
   using System.Linq;
   using System.Threading;
   using System.Threading.Tasks;
   using System.Xml.Linq;

   using Zallevia.ToolSuite.Core.Data;
   using Zallevia.ToolSuite.Core.Managers.Settings;
   using Zallevia.ToolSuite.Core.Services;
   using Zallevia.ToolSuite.SDK.Workflows;

   using NBug.Core.Util.Storage;
   using NBug.Enums;
   using StoragePath = NBug.Core.Util.Storage.StoragePath;

   public class CrashReportWorkflow : Workflow
   {
      private const string NBugConfigPath = "NBug.config";
      private readonly ICrashReportService _crashFilesService;
      private readonly DefaultNBugSettings _settings;
      private readonly ErrorHandling.ICrashReportExceptionFactory _exceptionFactory;
      private object _sender;
      private System.UnhandledExceptionEventArgs _unhandledExceptionEventArgs;
      private string _customLogOutputPath;

      public CrashReportWorkflow(ICrashReportService crashFilesService, DefaultNBugSettings settings,
         ErrorHandling.ICrashReportExceptionFactory exceptionFactory)
      {
         _crashFilesService = crashFilesService;
         _settings = settings;
         _exceptionFactory = exceptionFactory;
      }

      /// <summary>
      /// The storage path is first set to a Crash Reports folder under the user data path. If
      /// NBug.config exists in the current directory, the method stops there and the other NBug
      /// settings are left to that file. Otherwise every setting is copied from the defaults, and
      /// the storage path is replaced with the defaults' own value.
      /// </summary>
      private static void SetDefaultSettings(DefaultNBugSettings settings)
      {
         NBug.Settings.StoragePath = (StoragePath)Path.Combine(PathManager.UserDataPath, "Crash Reports");
         if (File.Exists(NBugConfigPath))
         {
            return;
         }

         NBug.Settings.UIMode = settings.UiMode;
         NBug.Settings.UIProvider = settings.UiProvider;
         NBug.Settings.SleepBeforeSend = settings.SleepBeforeSend;
         NBug.Settings.MaxQueuedReports = settings.MaxQueuedReports;
         NBug.Settings.StopReportingAfter = settings.StopReportingAfter;
         NBug.Settings.MiniDumpType = settings.MiniDumpType;
         NBug.Settings.WriteLogToDisk = settings.WriteLogToDisk;
         NBug.Settings.ExitApplicationImmediately = settings.ExitApplicationImmediately;
         NBug.Settings.HandleProcessCorruptedStateExceptions = settings.HandleProcessCorruptedStateExceptions;
         NBug.Settings.ReleaseMode = settings.ReleaseMode;
         NBug.Settings.StoragePath = (StoragePath)settings.StoragePath;
      }

      /// <summary>
      /// Replaces the first occurrence of each of %programdata%, %appdata%, %localappdata% and
      /// %tmp%, matched ignoring case, with the matching folder path. For example, "%TMP%trace.log"
      /// becomes the temp path followed by trace.log, because GetTempPath ends with a separator.
      /// Null or empty input yields null.
      /// </summary>
      private static string GetCorrectOutputPath(string data)
      {
         if (string.IsNullOrEmpty(data))
         {
            return null;
         }
         Dictionary<string, string> replaceMap = new Dictionary<string, string>();
         replaceMap.Add("%programdata%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData));
         replaceMap.Add("%appdata%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
         replaceMap.Add("%localappdata%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData));
         replaceMap.Add("%tmp%", Path.GetTempPath());
         foreach (var pair in replaceMap)
         {
            var index = data.IndexOf(pair.Key, System.StringComparison.OrdinalIgnoreCase);
            if (index != -1)
            {
               data = data.Remove(index, pair.Key.Length);
               data = data.Insert(index, pair.Value);
            }
         }
         return data;
      }

      /// <summary>
      /// Uses the value of the first LogFilePath element anywhere in NBug.config. Without the file,
      /// _customLogOutputPath keeps its previous value, which is null on a new instance. Without
      /// the element, it becomes null.
      /// </summary>
      private void SetCustomOutputPath()
      {
         if (!File.Exists(NBugConfigPath))
         {
            return;
         }
         var xDoc = XElement.Load(NBugConfigPath);
         var logPath = xDoc.Descendants("LogFilePath").FirstOrDefault()?.Value;
         _customLogOutputPath = GetCorrectOutputPath(logPath);
      }

      public void SetExceptionArguments(object sender, System.UnhandledExceptionEventArgs args)
      {
         _sender = sender;
         // Both the sender and the wrapped arguments are passed unchanged to NBug's handler in
         // MainExecuteAsync.
         _unhandledExceptionEventArgs = _exceptionFactory.CreateWrappedArgs(args);
      }

      protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
      {
         SetDefaultSettings(_settings);
         SetCustomOutputPath();
         // The full paths of the temporary crash files are attached to the report.
         NBug.Settings.AdditionalReportFiles = _crashFilesService.GetTempCrashReportFiles().Select(a => a.FullName).ToList();
         if (_settings.WriteLogToDisk)
         {
            // Subscribed for this run only; removed once the exception has been handed to NBug.
            NBug.Settings.InternalLogWritten -= LogMessageToDisk;
            // The removal just before this keeps a repeated PreExecuteAsync from adding a second
            // subscription.
            NBug.Settings.InternalLogWritten += LogMessageToDisk;
         }
         return await base.PreExecuteAsync(ct);
      }
      
      protected override Task<bool> MainExecuteAsync(CancellationToken ct)
      {
         try
         {
            // An exception thrown by the NBug handler propagates, but the finally block still
            // removes the log subscription.
            NBug.Handler.UnhandledException.Invoke(_sender, _unhandledExceptionEventArgs);
         }
         finally
         {
            NBug.Settings.InternalLogWritten -= LogMessageToDisk;
         }
         return Task.FromResult(true);
      }

      /// <summary>
      /// Writes only while NBug's WriteLogToDisk is set and a custom path was resolved. Each
      /// message gets a prefix and is appended without a line break, so consecutive traces run
      /// together in the file.
      /// </summary>
      private void LogMessageToDisk(string message, LoggerCategory loggerCategory)
      {
         if (!NBug.Settings.WriteLogToDisk || string.IsNullOrEmpty(_customLogOutputPath))
         {
            return;
         }
         string toWrite = "NBugTrace: " + message;
         System.IO.File.AppendAllText(_customLogOutputPath, toWrite);
      }
   }
}
