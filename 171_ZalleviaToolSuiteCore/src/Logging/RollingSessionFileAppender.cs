/*
 * A log4net file appender that writes each session to its own file, named from the base File path
 * plus a timestamp taken when the appender is constructed, plus .log. ActivateOptions turns File
 * into a full path, remembers it as the base name, deletes older session files beyond MaxBackups
 * and then lets FileAppender open the file. OpenFile appends the timestamp and .log to the name it
 * is given and always truncates. Deletions rename a file first and report failures through
 * log4net's internal log or the error handler.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using log4net.Appender;
using log4net.Core;
using log4net.Util;

namespace Zallevia.ToolSuite.Core.Logging
{
    public class RollingSessionFileAppender : FileAppender
    {
        /// <summary>
        /// Serializes OpenFile so computing the name and opening the file happen together.
        /// </summary>
        readonly object _lockObj = new object();

        /// <summary>
        /// Formatted with the invariant culture and appended to the base name, so app becomes
        /// app.&lt;year&gt;-&lt;month&gt;-&lt;day&gt;_&lt;hour&gt;-&lt;minute&gt;-&lt;second&gt;-&lt;millisecond&gt;.log.
        /// </summary>
        public string DatePattern { get; set; } = ".yyyy-MM-dd_HH-mm-ss-fff";
        public RollingSessionFileAppender()
        {
            _mNow = DateTime.Now;
            // Each session gets a new file, so appending is turned off; OpenFile also passes false
            // whatever it is asked.
            this.AppendToFile = false;
        }

        /// <summary>
        /// Number of newest session files kept when pruning; left at 0, every matching file found
        /// at activation is deleted.
        /// </summary>
        public int MaxBackups { get; set; }
        protected override void OpenFile(string fileName, bool append)
        {
            lock (_lockObj)
            {
                fileName = this.GetNextOutputFileName(fileName);
                _mScheduledFilename = fileName;
                base.OpenFile(fileName, false);
            }
        }

        protected string GetNextOutputFileName(string fileName)
        {
            fileName = fileName.Trim();

            // The construction-time timestamp is used every time, so reopening within one session
            // reuses and empties the same file.
            fileName = this.CombinePath(fileName, _mNow.ToString(this.DatePattern, DateTimeFormatInfo.InvariantInfo));

            return fileName;
        }

        void RemoveOutDatedBackups()
        {
            string mDirectory;
            string fullBaseFileName;
            using (this.SecurityContext.Impersonate(this))
            {
                fullBaseFileName = Path.GetFullPath(this._mBaseFileName);
            }

            using (this.SecurityContext.Impersonate(this))
            {
                mDirectory = Path.GetDirectoryName(fullBaseFileName);
                
                if (Directory.Exists(mDirectory))
                {
                    var untrimmedBaseFileName = Path.GetFileName(fullBaseFileName);

                    // Matches are sorted newest first by creation time, so the loop keeps the
                    // first MaxBackups and deletes the rest; with MaxBackups 3 and five matches,
                    // the two oldest go.
                    var filesToDelete = Directory.GetFiles(mDirectory, this.GetWildcardPatternForFile(untrimmedBaseFileName),
                                                SearchOption.TopDirectoryOnly)
                                                .Select(f => new FileInfo(f))
                                                .OrderByDescending(i => i.CreationTime).ToList();

                    for (int i = this.MaxBackups; i < filesToDelete.Count; i++)
                    {
                        DeleteFile(filesToDelete[i]);
                    }
                }
            }

            LogLog.Debug(declaringType, "Searched for existing files in [" + mDirectory + "]");
        }

        private string GetWildcardPatternForFile(string baseFileName)
        {
            // Without extension preservation the pattern is the base name plus *, so base app
            // matches app.<timestamp>.log; with it, app.log becomes app*.log.
            return this._mPreserveLogFileNameExtension
                    // When preserving log extension use -in-pattern fileName.???.log
                    ? Path.GetFileNameWithoutExtension(baseFileName) + "*" + Path.GetExtension(baseFileName)
                    // When not, use the -in-pattern filename.log.*
                    : baseFileName + "*";
        }

        public override void ActivateOptions()
        {
            if (this.SecurityContext == null)
            {
                this.SecurityContext = SecurityContextProvider.DefaultProvider.CreateSecurityContext(this);
            }

            using (this.SecurityContext.Impersonate(this))
            {
                this.File = ConvertToFullPath(this.File.Trim());
                _mBaseFileName = this.File;
            }

            // Set only when OpenFile has not already stored a name.
            if (_mScheduledFilename == null)
            {
                this._mScheduledFilename = CombinePath(this.File, this._mNow.ToString(this.DatePattern, DateTimeFormatInfo.InvariantInfo));
            }

            // Pruning runs before base.ActivateOptions, where FileAppender opens the file, so the
            // new session file is not among the files considered.
            this.RemoveOutDatedBackups();

            base.ActivateOptions();
        }

        private string CombinePath(string path1, string path2)
        {
            // Plain concatenation, not Path.Combine: the second part is appended directly to the
            // first and .log is added.
            return path1 + path2 + ".log";
        }

        protected bool FileExists(string path)
        {
            using (this.SecurityContext.Impersonate(this))
            {
                return System.IO.File.Exists(path);
            }
        }

        /// <summary>
        /// Moves the file to a unique name built from the tick count and .DeletePending, then
        /// deletes that; if the move fails, the original is deleted instead.
        /// </summary>
        protected void DeleteFile(FileInfo fileInfo)
        {
            if (this.FileExists(fileInfo.FullName))
            {
                string fileToDelete = fileInfo.FullName;

                // We may not have permission to move the file, but we
                // might be able to delete it! Check now and fall back
                // to the file itself.
                var tempFileToDelete = fileInfo.FullName + "." + Environment.TickCount + ".DeletePending";
                try
                {
                    using (this.SecurityContext.Impersonate(this))
                    {
                        System.IO.File.Move(fileInfo.FullName, tempFileToDelete);
                    }
                    fileToDelete = tempFileToDelete;
                }
                catch (Exception moveEx)
                {
                    // We failed to move the file. Things might still work, though
                    LogLog.Debug(declaringType,
                                 "Exception while moving file to be deleted [" + fileInfo.FullName + "] -> [" + tempFileToDelete + "]",
                                 moveEx);
                }

                try
                {
                    using (this.SecurityContext.Impersonate(this))
                    {
                        System.IO.File.Delete(fileToDelete);
                    }

                    LogLog.Debug(declaringType, "Deleted file [" + fileInfo.FullName + "]");
                }
                catch (Exception deleteEx)
                {
                    // We failed. 
                    if (fileToDelete == fileInfo.FullName)
                    {
                        // Only a failure on the original file reaches the error handler; a failure
                        // on the renamed file is logged at debug level only.
                        this.ErrorHandler.Error("Exception while deleting file [" + fileToDelete +
                                            "]", deleteEx, ErrorCode.GenericFailure);
                    }
                    else
                    {
                        // We were attempting to move it, too. 
                        LogLog.Debug(declaringType,
                                  "Exception while deleting temp file [" + fileToDelete + "]",
                                  deleteEx);
                    }
                }
            }
        }

        private static readonly Type declaringType = typeof(RollingSessionFileAppender);

        /// <summary>
        /// Captured once in the constructor; every file name of this instance derives from it.
        /// </summary>
        readonly DateTime _mNow;
        private bool _mPreserveLogFileNameExtension;
        private string _mBaseFileName;
        private string _mScheduledFilename;
    }
}
