using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Util;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// File appender that writes a new log per session, named with the appender's start time, and
    /// keeps at most MaxBackups older files.
    /// </summary>
    public class RollingSessionFileAppender : FileAppender
    {
        private string _mScheduledFilename;
        private readonly DateTime _mNow;
        private bool _mPreserveLogFileNameExtension;

        private string _mBaseFileName;

        static readonly Type DeclaringType = typeof(RollingSessionFileAppender);

        public RollingSessionFileAppender()
        {
            // The time is taken once, so every file opened by this instance shares one timestamp.
            _mNow = DateTime.Now;
            AppendToFile = false;
        }

        /// <summary>
        /// Example: app.log-style File "x" at 2024 start gives "x.2024-01-02_03-04-05-006.log".
        /// </summary>
        public string DatePattern { get; set; } = ".yyyy-MM-dd_HH-mm-ss-fff";

        public int MaxBackups { get; set; }

        /// <summary>
        /// The append flag is ignored; the session file is always truncated.
        /// </summary>
        protected override void OpenFile(string fileName, bool append)
        {
            lock (this)
            {
                fileName = GetNextOutputFileName(fileName);
                _mScheduledFilename = fileName;

                base.OpenFile(fileName, false);
            }
        }

        protected string GetNextOutputFileName(string fileName)
        {
            fileName = fileName.Trim();
            fileName = CombinePath(fileName, _mNow.ToString(DatePattern, DateTimeFormatInfo.InvariantInfo));
            return fileName;
        }

        private void RemoveOutDatedBackups()
        {
            string baseFilePath;
            using (SecurityContext.Impersonate(this))
            {
                baseFilePath = Path.GetFullPath(_mBaseFileName);
            }

            string directoryPath;
            using (SecurityContext.Impersonate(this))
            {
                directoryPath = Path.GetDirectoryName(baseFilePath);
                if (Directory.Exists(directoryPath))
                {
                    // Lookup each backup file
                    string baseFileName = Path.GetFileName(baseFilePath);

                    var fileInfoByCreationDateTime = Directory.GetFiles(directoryPath, GetWildcardPatternForFile(baseFileName), SearchOption.TopDirectoryOnly)
                        .Select(f => new FileInfo(f))
                        .OrderByDescending(i => i.CreationTime)
                        .ToList();

                    // Newest first by creation time, so indexes from MaxBackups on are deleted;
                    // MaxBackups 0 deletes every match.
                    for (int i = MaxBackups; i < fileInfoByCreationDateTime.Count; i++)
                    {
                        DeleteFile(fileInfoByCreationDateTime[i]);
                    }
                }
            }

            LogLog.Debug(DeclaringType, "Searched for existing files in [" + directoryPath + "]");
        }

        private string GetWildcardPatternForFile(string baseFileName)
        {
            if (_mPreserveLogFileNameExtension)
            {
                // This flag is never set here, so the else pattern, base name plus "*", is always
                // used.
                return Path.GetFileNameWithoutExtension(baseFileName) + "*" + Path.GetExtension(baseFileName);
            }

            return baseFileName + "*";
        }

        public override void ActivateOptions()
        {
            if (SecurityContext == null)
            {
                SecurityContext = SecurityContextProvider.DefaultProvider.CreateSecurityContext(this);
            }

            using (SecurityContext.Impersonate(this))
            {
                // The base name must be stored before cleanup runs, because the wildcard is built
                // from it.
                File = ConvertToFullPath(File.Trim());
                _mBaseFileName = File;
            }

            if (_mScheduledFilename == null)
            {
                _mScheduledFilename = CombinePath(File, _mNow.ToString(DatePattern, DateTimeFormatInfo.InvariantInfo));
            }

            // Cleanup runs before the new file is opened, so the current session's file is never
            // among those counted.
            RemoveOutDatedBackups();

            base.ActivateOptions();
        }

        private string CombinePath(string path1, string path2)
        {
            // No separator is added; path2 is expected to start with its own delimiter, as
            // DatePattern does.
            return path1 + path2 + ".log";
        }

        protected bool FileExists(string path)
        {
            using (SecurityContext.Impersonate(this))
            {
                return System.IO.File.Exists(path);
            }
        }

        protected void DeleteFile(FileInfo fileInfo)
        {
            if (FileExists(fileInfo.FullName))
            {
                string fileToDelete = fileInfo.FullName;

                // Renaming first moves a locked or reused name out of the way, so a failed delete
                // leaves a .DeletePending file and not the log name.
                string tempFileToDelete = fileInfo.FullName + "." + Environment.TickCount + ".DeletePending";

                // Try to move the file to temp name if that succeeds we are safe to delete it
                try
                {
                    using (SecurityContext.Impersonate(this))
                    {
                        System.IO.File.Move(fileInfo.FullName, tempFileToDelete);
                    }

                    // We are now safe to delete the file
                    fileToDelete = tempFileToDelete;
                }
                catch (Exception moveEx)
                {
                    // We failed to move the file, swallow the error and carry on
                    // and try to delete the original
                    LogLog.Debug(DeclaringType, "Exception while moving file to be deleted [" + fileInfo.FullName + "] -> [" + tempFileToDelete + "]", moveEx);
                }

                try
                {
                    // Try to delete the file (either the original or the moved temp file)
                    using (SecurityContext.Impersonate(this))
                    {
                        System.IO.File.Delete(fileToDelete);
                    }
                    LogLog.Debug(DeclaringType, "Deleted file [" + fileInfo.FullName + "]");
                }
                catch (Exception deleteEx)
                {
                    if (fileToDelete == fileInfo.FullName)
                    {
                        // We failed to move the file and then also failed to
                        // delete it in its original location.
                        // Raise the error.
                        ErrorHandler.Error("Exception while deleting file [" + fileToDelete + "]", deleteEx, ErrorCode.GenericFailure);
                    }
                    else
                    {
                        // We failed to delete the file in its temp location
                        // so leave it as a .DeletePending file
                        LogLog.Debug(DeclaringType, "Exception while deleting temp file [" + fileToDelete + "]", deleteEx);
                    }
                }
            }
        }
    }
}
