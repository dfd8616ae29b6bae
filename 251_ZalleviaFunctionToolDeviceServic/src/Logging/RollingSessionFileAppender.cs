/*
 * Writes each logging session to its own file, named by the configured File path followed by a
 * timestamp taken when the appender is constructed and ".log". ActivateOptions turns File into a
 * full path, keeps it as the base name, deletes older files matching that base beyond MaxBackups,
 * then lets FileAppender activate, which opens the file through the OpenFile override. Existing
 * files are never appended to.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Util;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Zallevia.FunctionTool.DeviceServices.Logging
{
    /// <summary>
    /// Enhanced File appender for FTK that introduces rolling files based on date for the current session
    /// </summary>
    public class RollingSessionFileAppender : FileAppender
    {
        private string _mScheduledFilename;
        /// <summary>
        /// Captured once, so every name this instance builds carries the same timestamp.
        /// </summary>
        private readonly DateTime _mNow;
        private bool _mPreserveLogFileNameExtension;
        private string _mBaseFileName;

        /// <summary>
        /// Formatted with the invariant culture and appended directly after the base path.
        /// </summary>
        public string DatePattern { get; set; } = ".yyyy-MM-dd_HH-mm-ss-fff";

        public RollingSessionFileAppender() : base()
        {
            _mNow = DateTime.Now;
            // OpenFile passes false to the base anyway, so each session starts a fresh file.
            AppendToFile = false;
        }



        /// <summary>
        /// Number of newest matching files kept; at the default of 0, every matching file found at
        /// activation is deleted.
        /// </summary>
        public int MaxBackups { get; set; }

        protected override void OpenFile(string fileName, bool append)
        {
            lock (this)
            {
                // The name passed in is the base path; the session timestamp and extension are
                // added here.
                fileName = GetNextOutputFileName(fileName);
                _mScheduledFilename = fileName;

                base.OpenFile(fileName, false);
            }
        }

        /// <summary>
        /// Returns the session file name for the given base file name.
        /// </summary>
        /// <param name="fileName">original filename base</param>
        /// <returns>complete filename</returns>
        protected string GetNextOutputFileName(string fileName)
        {
            fileName = fileName.Trim();

            fileName = CombinePath(fileName, _mNow.ToString(DatePattern, DateTimeFormatInfo.InvariantInfo));

            return fileName;
        }


        private void RemoveOutDatedBackups()
        {
            string fullFileName;
            string fileDirectoryToRollInto;

            using (SecurityContext.Impersonate(this))
            {
                // Relies on _mBaseFileName, which ActivateOptions sets before calling this method.
                fullFileName = Path.GetFullPath(this._mBaseFileName);
            }

            using (SecurityContext.Impersonate(this))
            {
                fileDirectoryToRollInto = Path.GetDirectoryName(fullFileName);
                if (Directory.Exists(fileDirectoryToRollInto))
                {
                    string baseFileNameWithoutPath = Path.GetFileName(fullFileName);
                    // Searches the log directory only, without subdirectories, and orders matches
                    // newest first by creation time.
                    var existingFiles = Directory.GetFiles(fileDirectoryToRollInto,
                                                    GetWildcardPatternForFile(baseFileNameWithoutPath),
                                                    SearchOption.TopDirectoryOnly)
                                    .Select(f => new FileInfo(f))
                                    .OrderByDescending(i => i.CreationTime)
                                    .ToList();

                    // With MaxBackups 3 and five matches, indices 3 and 4, the two oldest, are
                    // deleted; this runs before base.ActivateOptions opens the new file, so that
                    // file is not counted.
                    for (int i = MaxBackups; i < existingFiles.Count; i++)
                        DeleteFile(existingFiles[i]);

                }
            }
            LogLog.Debug(GetType(), "Searched for existing files in [" + fileDirectoryToRollInto + "]");
        }

        /// <summary>
        /// Without extension preservation the pattern is the base name plus "*", so "ftk" gives
        /// "ftk*"; with it, "ftk.txt" gives "ftk*.txt".
        /// </summary>
        private string GetWildcardPatternForFile(string baseFileName)
        {
            if (_mPreserveLogFileNameExtension)
                return Path.GetFileNameWithoutExtension(baseFileName) + "*" + Path.GetExtension(baseFileName);
            else
                return baseFileName + "*";
        }


        public override void ActivateOptions()
        {
            if (SecurityContext == null)
                SecurityContext = SecurityContextProvider.DefaultProvider.CreateSecurityContext(this);

            // We need to do this regardless        
            using (SecurityContext.Impersonate(this))
            {
                // File is replaced by its trimmed full path, which also becomes the base name for
                // backup cleanup.
                File = ConvertToFullPath(File.Trim());

                _mBaseFileName = File;
            }

            // Computed only if OpenFile has not already set it.
            if (_mScheduledFilename == null) 
                _mScheduledFilename = CombinePath(File, _mNow.ToString(DatePattern, DateTimeFormatInfo.InvariantInfo));

            RemoveOutDatedBackups();

            base.ActivateOptions();
        }

        /// <summary>
        /// Combines the two path 
        /// </summary>
        /// <param name="path1">first path</param>
        /// <param name="path2">second path</param>
        /// <returns>combined path</returns>
        private string CombinePath(string path1, string path2)
        {
            // Plain concatenation without a separator: "ftk" and "_2" give "ftk_2.log".
            return path1 + path2 + ".log";

        }

        /// <summary>
        /// Tests if a file exists.
        /// In high security environments the test for the existence of the file
        /// will fail.
        /// </summary>
        /// <param name="path">the path to test</param>
        /// <returns><c>true</c> if the file exists, otherwise <c>false</c>.</returns>
        protected bool FileExists(string path)
        {
            using (SecurityContext.Impersonate(this))
            {
                return System.IO.File.Exists(path);
            }
        }

        /// <summary>
        /// Renames the file to a .DeletePending name before deleting it, so the original name is
        /// gone even if the delete then fails; if the rename fails, the original path is deleted
        /// instead.
        /// </summary>
        protected void DeleteFile(System.IO.FileInfo fileInfo)
        {
            if (FileExists(fileInfo.FullName))
            {
                var filePathToDelete = fileInfo.FullName;
                // Environment.TickCount makes the temp name differ between calls.
                var tempFileToDelete = fileInfo.FullName + "." + Environment.TickCount + ".DeletePending";

                try
                {
                    using (SecurityContext.Impersonate(this))
                    {
                        System.IO.File.Move(fileInfo.FullName, tempFileToDelete);
                    }

                    filePathToDelete = tempFileToDelete;
                }
                catch (Exception moveEx)
                {
                    LogLog.Debug(GetType(),
                                 "Exception while moving file to be deleted [" + fileInfo.FullName + "] -> [" + tempFileToDelete + "]",
                                 moveEx);
                }

                try
                {
                    using (SecurityContext.Impersonate(this))
                    {
                        System.IO.File.Delete(filePathToDelete);
                    }
                    LogLog.Debug(GetType(),
                                 "Deleted file [" + fileInfo.FullName + "]");
                }
                catch (Exception e)
                {
                    // Only a failure to delete the original path goes to the ErrorHandler; a
                    // leftover temp file is just logged internally.
                    if (filePathToDelete == fileInfo.FullName)
                    {
                        ErrorHandler.Error("Exception while deleting file [" + filePathToDelete + "]", e,
                                           ErrorCode.GenericFailure);
                    }
                    else
                        LogLog.Debug(GetType(),
                                     "Exception while deleting temp file [" + filePathToDelete + "]",
                                     e);
                }

            }
        }

    }
}
