using System;
using System.IO;
using System.Collections.Generic;
using ControlInterface;
using FileAttributes = ControlInterface.FileService.FileAttributes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication
{
    /// <summary>
    /// Provides access to the files and directories in the CMXR via CIF.
    /// </summary>
    internal class ControlInterfaceFileAccess : ICmxrFileAccess
    {
        /// <summary>
        /// Every path given to this class is relative to this root on the controller.
        /// </summary>
        private const string BasePath = "appldisk";

        private readonly FileService fileService;

        /// <summary>
        /// Creates a new instance of the <see cref="ControlInterfaceFileAccess"/> class.
        /// </summary>
        /// <param name="remoteConnection">An existing CIF connection.</param>
        /// <returns>A new instance of the <see cref="ControlInterfaceFileAccess"/> class.</returns>
        public static ICmxrFileAccess CreateInstance(ControlInterface.IConnection remoteConnection)
        {
            return new ControlInterfaceFileAccess(remoteConnection);
        }

        private ControlInterfaceFileAccess(ControlInterface.IConnection remoteConnection)
        {
            this.fileService = FileService.GetInstance(remoteConnection);
        }

        #region ICmxrFileAccess Members

        /// <summary>
        /// Tries to remove a file.
        /// </summary>
        /// <param name="file">Path to the file to delete.</param>
        /// <returns><c>true</c> if the operation succeeds.</returns>
        public bool RemoveFile(string file)
        {
            var result = this.fileService.DeleteFile(Path.Combine(BasePath, file));
            return (result == FileServiceResult.OK);
        }

        /// <summary>
        /// Tries to remove a directory.
        /// </summary>
        /// <param name="directory">Path to the directory to delete.</param>
        /// <returns><c>true</c> if the operation succeeds.</returns>
        public bool RemoveDirectory(string directory)
        {
            // A missing directory counts as success, which makes removal idempotent.
            if (this.IsDirectoryExisting(directory))
            {
                var result = this.fileService.DeleteDirectory(Path.Combine(BasePath, directory), true);
                return (result == FileServiceResult.OK);
            }

            return true;
        }

        /// <summary>
        /// Tries to create a directory.
        /// </summary>
        /// <param name="directory">Path to the directory to create.</param>
        /// <returns><c>true</c> if the operation succeeds.</returns>
        public bool CreateDirectory(string directory)
        {
            var result = this.fileService.CreateDirectory(Path.Combine(BasePath, directory));
            return (result == FileServiceResult.OK);
        }

        /// <summary>
        /// Checks if a file exists in the file system.
        /// </summary>
        /// <param name="file">Path to the file to check.</param>
        /// <returns><c>true</c> if the file exists.</returns>
        public bool IsFileExisting(string file)
        {
            bool isDirectory;
            // False both when nothing exists and when the path is a directory.
            return this.fileService.FileExists(Path.Combine(BasePath, file), out isDirectory) && !isDirectory;
        }

        /// <summary>
        /// Checks if a directory exists in the file system.
        /// </summary>
        /// <param name="directory">Path to the directory to check.</param>
        /// <returns><c>true</c> if the directory exists.</returns>
        public bool IsDirectoryExisting(string directory)
        {
            bool isDirectory;
            return this.fileService.FileExists(Path.Combine(BasePath, directory), out isDirectory) && isDirectory;
        }

        /// <summary>
        /// Gets a listing of all files in the <paramref name="directory"/>.
        /// </summary>
        /// <param name="directory">File path of the directory to search.</param>
        /// <returns>An array of file names.</returns>
        public string[] GetFileList(string directory)
        {
            ControlInterface.FileService.EntryEnumerator enumerator = this.fileService.GetDirectoryEntries(Path.Combine(BasePath, directory));

            var files = new List<string>();
            while (enumerator.MoveNext())
            {
                if (!enumerator.Current.Directory)
                {
                    files.Add(enumerator.Current.Name);
                }
            }

            return files.ToArray();
        }

        /// <summary>
        /// Gets a listing of all directories in the <paramref name="directory"/>.
        /// </summary>
        /// <param name="directory">File path of the directory to search.</param>
        /// <returns>An array of directory names.</returns>
        public string[] GetDirectoryList(string directory)
        {
            ControlInterface.FileService.EntryEnumerator enumerator = this.fileService.GetDirectoryEntries(Path.Combine(BasePath, directory));

            var directories = new List<string>();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Directory)
                {
                    directories.Add(enumerator.Current.Name);
                }
            }

            return directories.ToArray();
        }

        /// <summary>
        /// Copies a local file to the remote control.
        /// </summary>
        /// <param name="sourceFile">The file to copy.</param>
        /// <param name="targetFile">The file name on the remote control.</param>
        /// <returns><c>true</c> if the operation succeeds.</returns>
        public bool UploadFile(string sourceFile, string targetFile)
        {
            using (var sourceStream = System.IO.File.Open(sourceFile, FileMode.Open, System.IO.FileAccess.Read))
            {
                int blockSize;
                // Chunks use the block size reported by the file service, with FileMode.Create
                // replacing any existing remote file.
                using (var targetStream = this.fileService.OpenFile(Path.Combine(BasePath, targetFile), System.IO.FileAccess.Write, FileMode.Create, out blockSize))
                {
                    var buffer = new byte[blockSize];

                    int readBytes;
                    // The loop ends after a zero-byte read, which also writes one empty chunk. An
                    // empty source therefore produces an empty remote file.
                    do
                    {
                        readBytes = sourceStream.Read(buffer, 0, blockSize);
                        targetStream.Write(buffer, 0, readBytes);
                    }
                    while (readBytes > 0);
                }
            }

            return true;
        }

        /// <summary>
        /// Copies a remote file to the local computer.
        /// </summary>
        /// <param name="sourceFile">The remote file to copy.</param>
        /// <param name="targetFile">The file name on the local computer.</param>
        /// <returns><c>true</c> if the operation succeeds.</returns>
        public bool DownloadFile(string sourceFile, string targetFile)
        {
            var file = new FileInfo(targetFile);

            // XOR only clears the flag here because the check has just confirmed it is set.
            if (file.Exists && ((file.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly))
            {
                // remove readonly attribute
                file.Attributes ^= System.IO.FileAttributes.ReadOnly;
            }

            // Creates missing local parent directories so that File.Open with FileMode.Create
            // succeeds.
            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }

            int blockSize;
            using (var sourceStream = this.fileService.OpenFile(Path.Combine(BasePath, sourceFile), System.IO.FileAccess.Read, FileMode.Open, out blockSize))
            {
                using (var targetStream = System.IO.File.Open(targetFile, FileMode.Create, System.IO.FileAccess.Write))
                {
                    var buffer = new byte[blockSize];
                    int readBytes;
                    do
                    {
                        readBytes = sourceStream.Read(buffer, 0, blockSize);
                        targetStream.Write(buffer, 0, readBytes);
                    }
                    while (readBytes > 0);
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the last modified date of a file.
        /// </summary>
        /// <param name="file">The file to check.</param>
        /// <returns>The last modification date time</returns>
        public DateTime GetModifiedDate(string file)
        {
            FileAttributes result;
            // The service result is ignored.
            this.fileService.GetAttributes(Path.Combine(BasePath, file), out result);
            return result.ModifiedDate;
        }

        #endregion
    }
}
