using log4net.Appender;
using log4net.Core;
using log4net.Util;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;

namespace Zallevia.ProjectConverter.Logging
{
    /// <summary>
    /// File appender that writes one file per session, named after the time the appender was
    /// created, and keeps at most MaxBackups older session files.
    /// </summary>
    public class RollingSessionFileAppender : FileAppender
    {
        private string _mScheduledFilename;

        private readonly DateTime _mNow;
        private string _mBaseFileName;

        /// <summary>
        /// Gets or sets the date pattern to be used for generating file names
        /// of the session log.
        /// </summary>
        /// <value>
        /// The date pattern to be used for generating file names.
        /// </value>
        /// <remarks>
        /// <para>
        /// Takes a string in the same format as expected by
        /// <see cref="DateTimeFormatInfo"/>.
        /// </para>
        /// </remarks>
        public string DatePattern { get; set; } = ".yyyy-MM-dd_HH-mm-ss-fff";

        public RollingSessionFileAppender()
        {
            // The session time is captured once, so every file name of this appender instance uses
            // the same timestamp.
            _mNow = DateTime.Now;
            AppendToFile = false;
        }

        /// <summary>
        /// With the default of zero, the deletion loop starts at index 0 and every matching file is
        /// deleted.
        /// </summary>
        public int MaxBackups { get; set; }

        public bool PreserveLogFileNameExtension { get; set; }

        /// <summary>
        /// Opens the log file of the current session, named after the session start time.
        /// </summary>
        protected override void OpenFile(string fileName, bool append)
        {
            // Calculates the session file name and always opens it for overwriting, whatever
            // append flag is passed in.
            lock (this)
            {
                // Calculate the current filename from the current date
                fileName = GetNextOutputFileName(fileName);

                _mScheduledFilename = fileName;

                // Open the file as normal
                base.OpenFile(fileName, false);
            }
        }

        /// <summary>
        /// Determines the next file name to use.
        /// </summary>
        protected string GetNextOutputFileName(string fileName)
        {
            fileName = fileName.Trim();
            // Example: "app" with the default pattern gives "app.2024-01-31_12-00-00-000.log".
            fileName = CombinePath(fileName, _mNow.ToString(DatePattern, DateTimeFormatInfo.InvariantInfo));

            return (fileName);
        }

        /// <summary>
        /// Removes files outside the backup scheme
        /// </summary>
        private void RemoveOutDatedBackups()
        {
            string baseFileNameFullPath;
            using (SecurityContext.Impersonate(this))
            {
                baseFileNameFullPath = Path.GetFullPath(_mBaseFileName);
            }

            string path;
            using (SecurityContext.Impersonate(this))
            {
                path = Path.GetDirectoryName(baseFileNameFullPath);
                if (Directory.Exists(path))
                {
                    var file = Path.GetFileName(baseFileNameFullPath);
                    var filesToDelete =
                        Directory.GetFiles(path, GetWildcardPatternForFile(file), SearchOption.TopDirectoryOnly)
                                 .Select(f => new FileInfo(f))
                                 .OrderByDescending(i => i.CreationTime)
                                 .ToList();

                    // Files are sorted newest first by creation time, so the first MaxBackups are
                    // kept and the rest are deleted.
                    for (int i = MaxBackups; i < filesToDelete.Count; i++)
                    {
                        DeleteFile(filesToDelete[i]);
                    }
                }
            }

            LogLog.Debug(DeclaringType, "Searched for existing files in [" + path + "]");
        }


        /// <summary>
        /// From 2.38, FileAppender can have extension preserver when setting RollingFileAppender filename property.
        /// Filename "log.txt" with DatePattern ".yyyyMMdd.HHmmss" will look like "log.txt.20130901.183500".
        /// PreserveLogFileNameExtension merely matches original file name and inserts DatePattern between file and extension.
        /// Example "log.TIMESTAMP.txt" (instead of "log.txt.TIMESTAMP").
        /// </summary>
        /// <param name="baseFileName"></param>
        /// <returns></returns>
        private string GetWildcardPatternForFile(string baseFileName)
        {
            if (PreserveLogFileNameExtension)
            {
                // Example: "app.log" gives the pattern "app*.log".
                return Path.GetFileNameWithoutExtension(baseFileName) + "*" + Path.GetExtension(baseFileName);
            }
            else
            {
                return baseFileName + "*";
            }
        }


        /// <summary>
        /// Resolves the full path of the log file, removes outdated backups
        /// and activates the appender.
        /// </summary>
        public override void ActivateOptions()
        {
            // We don't check for append mode here - we want to roll files over on activation even if in append mode.
            // See http://jira.qos.ch/browse/LOG4NET-52

            if (SecurityContext == null)
            {
                SecurityContext = SecurityContextProvider.DefaultProvider.CreateSecurityContext(this);
            }


            using (SecurityContext.Impersonate(this))
            {
                // The file path is made absolute before it is stored as the base name, because the
                // pruning step derives its search directory from it.
                File = FileAppender.ConvertToFullPath(File.Trim());
                _mBaseFileName = File;
            }


            if (_mScheduledFilename == null)
            {
                _mScheduledFilename = CombinePath(File, _mNow.ToString(DatePattern, DateTimeFormatInfo.InvariantInfo));
            }

            // Old files are pruned before the base class opens this session's file, so the new
            // file is not yet counted.
            RemoveOutDatedBackups();
            base.ActivateOptions();
        }

        private string CombinePath(string path1, string path2)
        {
            // The ".log" extension is always appended after the timestamp.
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
                // The file is renamed before deletion, so a locked file can at least be moved out
                // of the matching pattern; the tick count keeps renamed names apart.
                string fileToMove = fileInfo.FullName + "." + Environment.TickCount + ".DeletePending";

                try
                {
                    using (SecurityContext.Impersonate(this))
                    {
                        System.IO.File.Move(fileInfo.FullName, fileToMove);
                    }
                    fileToDelete = fileToMove;
                }
                catch (Exception moveEx)
                {
                    LogLog.Debug(DeclaringType, "Exception while moving file to be deleted [" + fileInfo.FullName + "] -> [" + fileToMove + "]", moveEx);
                }

                try
                {
                    using (SecurityContext.Impersonate(this))
                    {
                        System.IO.File.Delete(fileToDelete);
                    }
                    LogLog.Debug(DeclaringType, "Deleted file [" + fileInfo.FullName + "]");
                }
                catch (Exception ex)
                {
                    // Only a failure to delete the original, unmoved file is reported through the
                    // error handler; leftover renamed files are only logged at debug level.
                    if (fileToDelete == fileInfo.FullName)
                    {
                        ErrorHandler.Error("Exception while deleting file [" + fileToDelete + "]", ex, ErrorCode.GenericFailure);
                    }
                    else
                    {
                        LogLog.Debug(DeclaringType, "Exception while deleting temp file [" + fileToDelete + "]", ex);
                    }
                }
            }
        }

        private static readonly Type DeclaringType = typeof(RollingSessionFileAppender);
    }
}
