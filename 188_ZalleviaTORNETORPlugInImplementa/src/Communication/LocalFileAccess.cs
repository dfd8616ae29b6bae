/*
 * Gives access to a local folder through the same file access interface used for remote targets,
 * with every relative path resolved against the base folder passed to CreateInstance. Path.Combine
 * ignores the base folder when the argument is already rooted. Upload and download copy between an
 * arbitrary local path and a path under the base folder, creating the target folder when needed.
 * Before a file is deleted or overwritten its read-only flag is cleared so the operation is not
 * refused. Each bool method returns true once it finishes, and errors surface only as exceptions
 * from the file system calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication
{
    public class LocalFileAccess : ICmxrFileAccess
    {
        /// <summary>
        /// Root folder that every relative path argument is combined with.
        /// </summary>
        private readonly string basePath;

        /// <summary>
        /// The constructor is private, so instances are obtained only through this factory.
        /// </summary>
        public static ICmxrFileAccess CreateInstance(string basePath)
        {
            return new LocalFileAccess(basePath);
        }

        private LocalFileAccess(string basePath)
        {
            this.basePath = basePath;
        }

        public bool RemoveFile(string file)
        {
            FileInfo fileInfo = new FileInfo(Path.Combine(basePath, file));
            // A missing file is not an error: the method still returns true.
            if (fileInfo.Exists)
            {
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // XOR clears the flag here because the check above guarantees it is set.
                    fileInfo.Attributes ^= FileAttributes.ReadOnly;
                }
                fileInfo.Delete();
            }
            return true;
        }

        public bool RemoveDirectory(string directory)
        {
            // Deletion is delegated to the shared helper with the full path.
            Utils.RemoveDirectoryContents(Path.Combine(basePath, directory));
            return true;
        }

        public bool CreateDirectory(string directory)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(basePath, directory));
            // Creating an existing folder is skipped, so repeated calls are harmless.
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            return true;
        }

        public bool IsFileExisting(string file)
        {
            return File.Exists(Path.Combine(basePath, file));
        }

        public bool IsDirectoryExisting(string directory)
        {
            return Directory.Exists(Path.Combine(basePath, directory));
        }

        /// <summary>
        /// Returns bare file names without the folder part, so callers must combine them with the
        /// folder again before using them as paths.
        /// </summary>
        public string[] GetFileList(string directory)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(basePath, directory));
            FileInfo[] files = directoryInfo.GetFiles();
            List<string> list = new List<string>(files.Length);
            foreach (FileInfo fileInfo in files)
            {
                list.Add(fileInfo.Name);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns only the names of direct subfolders, in the same way as GetFileList.
        /// </summary>
        public string[] GetDirectoryList(string directory)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(basePath, directory));
            DirectoryInfo[] directories = directoryInfo.GetDirectories();
            List<string> list = new List<string>(directories.Length);
            foreach (DirectoryInfo directoryInfo2 in directories)
            {
                list.Add(directoryInfo2.Name);
            }
            return list.ToArray();
        }

        public bool UploadFile(string sourceFile, string targetFile)
        {
            // The source is a local path used as given, while the target is relative to the base
            // folder.
            FileInfo fileInfo = new FileInfo(sourceFile);
            FileInfo fileInfo2 = new FileInfo(Path.Combine(basePath, targetFile));
            if (fileInfo2.Exists)
            {
                if ((fileInfo2.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfo2.Attributes ^= FileAttributes.ReadOnly;
                }
            }
            // The target's parent folder is created first because CopyTo needs an existing folder.
            DirectoryInfo directoryInfo = new DirectoryInfo(fileInfo2.DirectoryName);
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            // The second argument allows an existing target to be overwritten.
            fileInfo.CopyTo(fileInfo2.FullName, true);
            return true;
        }

        public bool DownloadFile(string sourceFile, string targetFile)
        {
            // The source is relative to the base folder, while the target is a local path used as
            // given.
            FileInfo fileInfo = new FileInfo(Path.Combine(basePath, sourceFile));
            FileInfo fileInfo2 = new FileInfo(targetFile);
            if (fileInfo2.Exists)
            {
                if ((fileInfo2.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfo2.Attributes ^= FileAttributes.ReadOnly;
                }
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(fileInfo2.DirectoryName);
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            fileInfo.CopyTo(targetFile, true);
            return true;
        }

        public DateTime GetModifiedDate(string file)
        {
            // The UTC timestamp is converted to local time before it is returned.
            return Directory.GetLastWriteTimeUtc(Path.Combine(basePath, file)).ToLocalTime();
        }
    }
}
