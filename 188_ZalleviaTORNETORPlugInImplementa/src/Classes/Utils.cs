using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes
{
    /// <summary>
    /// This class contains some utility functions that can be used
    /// by several implementation modules.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Type definition of the delegate method for calling the
        /// progress callback method.
        /// </summary>
        public delegate void CopyDirectoryProgressCallback();

        /// <summary>
        /// Type definition of the delegate method for calling the
        /// delete callback method.
        /// </summary>
        /// <param name="fileName">The name of the file that has been copied.</param>
        /// <param name="oldFile">The file in the destination directory with the same name.</param>
        /// <param name="newFile">The file in the source directory with the same name.</param>
        /// <returns>True, if the old file should be overwritten, otherwise false.</returns>
        public delegate bool CopyDirectoryFileExistsCallback(string fileName, FileInfo oldFile, FileInfo newFile);

        /// <summary>
        /// Copies a directory and its contents into another directory
        /// without further control.
        /// The copied directory takes the name of the source directory
        /// and is copied into the destination directory.
        /// </summary>
        /// <param name="sourceDirectory">The directory with the files and subdirectories that
        /// should be copied.</param>
        /// <param name="targetDirectory">The directory the source directory should be copied into.</param>
        /// <param name="callbackMethod">The method that should be called after each copied file / folder.</param>
        /// <param name="overwriteExistingFile">The method that is called if a file already exists.</param>
        public static void CopyDirectory(
            string sourceDirectory,
            string targetDirectory,
            CopyDirectoryProgressCallback callbackMethod,
            CopyDirectoryFileExistsCallback overwriteExistingFile)
        {
            // Both paths are resolved before any check, so a relative path is taken against the
            // current working directory at call time.
            DirectoryInfo sourceInfo = new DirectoryInfo(sourceDirectory);
            DirectoryInfo targetInfo = new DirectoryInfo(targetDirectory);

            // A missing source throws instead of returning quietly, unlike RemoveDirectoryContents
            // and CountFiles, which treat a missing directory as empty.
            if (sourceInfo.Exists)
            {
                // create target directory if it not exists
                if (!targetInfo.Exists)
                {
                    targetInfo.Create();
                }

                // copy all files into the target directory
                foreach (FileInfo file in sourceInfo.GetFiles())
                {
                    // The target keeps the source file name, so a file "a.txt" lands at
                    // targetDirectory\a.txt.
                    FileInfo targetFile = new FileInfo(Path.Combine(targetInfo.FullName, file.Name));

                    // Short-circuit order matters: the overwrite callback is asked only when a
                    // callback exists and the target file already exists; with no callback every
                    // file is overwritten.
                    if ((overwriteExistingFile == null) ||
                        !targetFile.Exists ||
                        overwriteExistingFile(file.Name, targetFile, file))
                    {
                        // Overwrite is passed as true because an existing target has already been
                        // approved by the test above.
                        file.CopyTo(targetFile.FullName, true);
                    }

                    // Progress is reported once per source file, whether or not it was copied, so
                    // the tick count matches CountFiles.
                    if (callbackMethod != null)
                    {
                        callbackMethod();
                    }
                }

                // copy all subdirectories into the target directory
                foreach (DirectoryInfo directory in sourceInfo.GetDirectories())
                {
                    // CreateSubdirectory succeeds when the folder already exists, so copying into
                    // a filled target merges the contents.
                    DirectoryInfo newTarget = targetInfo.CreateSubdirectory(directory.Name);
                    CopyDirectory(directory.FullName, newTarget.FullName, callbackMethod, overwriteExistingFile);
                    // The timestamp is set after the recursive copy, because writing files into
                    // the folder would change its write time again.
                    newTarget.LastWriteTimeUtc = directory.LastWriteTimeUtc;
                    // A subdirectory also counts as one tick, as CountFiles adds one for each
                    // subdirectory.
                    if (callbackMethod != null)
                    {
                        callbackMethod();
                    }
                }

                // This runs last so that the files and folders created above do not overwrite the
                // copied time.
                targetInfo.LastWriteTimeUtc = sourceInfo.LastWriteTimeUtc;
            }
            else
            {
                throw new DirectoryNotFoundException("Source directory is not existent!");
            }
        }

        /// <summary>
        /// Type definition of the delegate method for calling the
        /// progress callback method.
        /// </summary>
        public delegate void RemoveDirectoryContentsProgressCallback();

        /// <summary>
        /// Removes all files and subdirectories from the given directory.
        /// </summary>
        /// <param name="directory">The directory from which all contents should be removed.</param>
        public static void RemoveDirectoryContents(string directory)
        {
            RemoveDirectoryContents(directory, null);
        }

        /// <summary>
        /// Removes all files and subdirectories from the given directory.
        /// </summary>
        /// <param name="directory">The directory from which all contents should be removed.</param>
        /// <param name="callbackMethod">The method that should be called after each removed file or folder.</param>
        public static void RemoveDirectoryContents(string directory, RemoveDirectoryContentsProgressCallback callbackMethod)
        {
            DirectoryInfo dir = new DirectoryInfo(directory);
            if (dir.Exists)
            {
                // first remove all subdirectory contents
                foreach (DirectoryInfo subDir in dir.GetDirectories())
                {
                    // Contents are emptied first so the folder has nothing left when its attribute
                    // is cleared and it is deleted.
                    RemoveDirectoryContents(subDir.FullName, callbackMethod);

                    // remove "read only" attribute
                    if ((subDir.Attributes & FileAttributes.ReadOnly) != 0)
                    {
                        // XOR clears the flag only because the test above has just confirmed that
                        // it is set.
                        subDir.Attributes ^= FileAttributes.ReadOnly;
                    }
                    // Called after its contents are removed, so the recursive delete only has to
                    // remove the empty folder itself.
                    subDir.Delete(true);

                    if (callbackMethod != null)
                    {
                        callbackMethod();
                    }
                }

                // now remove all files from the target
                foreach (FileInfo file in dir.GetFiles())
                {
                    // remove "read only" attribute
                    if ((file.Attributes & FileAttributes.ReadOnly) != 0)
                    {
                        file.Attributes ^= FileAttributes.ReadOnly;
                    }
                    file.Delete();

                    if (callbackMethod != null)
                    {
                        callbackMethod();
                    }
                }
            }
        }

        /// <summary>
        /// Removes all files and subdirectories from the given remote directory.
        /// </summary>
        /// <remarks>
        /// During the removement of existing files and directories the callback method is
        /// called.
        /// </remarks>
        /// <param name="remoteAccess">The remote file access interface.</param>
        /// <param name="directory">The directory from which all contents should be removed.</param>
        /// <param name="callbackMethod">The method that should be called after each removed file or folder.</param>
        public static void RemoveDirectoryContents(
            ICmxrFileAccess remoteAccess,
            string directory,
            RemoveDirectoryContentsProgressCallback callbackMethod)
        {
            // A missing directory is treated as already empty and nothing is reported.
            if (remoteAccess.IsDirectoryExisting(directory))
            {
                string[] directories = remoteAccess.GetDirectoryList(directory);
                foreach (string relativeDirectory in directories)
                {
                    // Path.Combine uses the local separator, so remote paths get a backslash, as
                    // in "dir\sub".
                    string fullSourceDirectory = Path.Combine(directory, relativeDirectory);
                    // Emptied first, so RemoveDirectory is only asked to remove an empty folder.
                    RemoveDirectoryContents(remoteAccess, fullSourceDirectory, callbackMethod);
                    // The return value is ignored, so a failed removal does not stop the loop and
                    // is still counted as progress.
                    remoteAccess.RemoveDirectory(fullSourceDirectory);
                    if (callbackMethod != null)
                    {
                        callbackMethod();
                    }
                }

                string[] files = remoteAccess.GetFileList(directory);
                foreach (string relativeFile in files)
                {
                    // A failed removal is also ignored here; the progress tick still follows.
                    remoteAccess.RemoveFile(Path.Combine(directory, relativeFile));
                    if (callbackMethod != null)
                    {
                        callbackMethod();
                    }
                }
            }
        }

        /// <summary>
        /// Count the number of files and subdirectories in the given directory.
        /// </summary>
        /// <param name="directory">The directory that should be analyzed how many files and subdirectories are present.</param>
        /// <returns>The number of files and subdirectories present in the given directory.</returns>
        public static int CountFiles(DirectoryInfo directory)
        {
            int numberOfFiles = 0;
            // A missing directory counts as 0.
            if (directory.Exists)
            {
                // count subdirectory contents
                foreach (DirectoryInfo subDir in directory.GetDirectories())
                {
                    // the subdirectory itself counts as a file
                    numberOfFiles += CountFiles(subDir) + 1;
                }

                // count all files from in target
                numberOfFiles += directory.GetFiles().Length;
            }

            return numberOfFiles;
        }

        /// <summary>
        /// Count the number of files and subdirectories in the given remote directory.
        /// </summary>
        /// <param name="remoteFileAccess">The remote file access interface.</param>
        /// <param name="directory">The directory that should be analyzed how many files and subdirectories are present.</param>
        /// <returns>The number of files and subdirectories present in the given directory.</returns>
        public static int CountFiles(ICmxrFileAccess remoteFileAccess, string directory)
        {
            int numberOfFiles = 0;
            if (remoteFileAccess.IsDirectoryExisting(directory))
            {
                string[] directories = remoteFileAccess.GetDirectoryList(directory);
                foreach (string fullSubDirectoryName in directories)
                {
                    // Each subdirectory adds its own contents plus one for the folder itself, as
                    // in the local overload.
                    numberOfFiles += CountFiles(remoteFileAccess, Path.Combine(directory, fullSubDirectoryName)) + 1;
                }

                numberOfFiles += remoteFileAccess.GetFileList(directory).Length;
            }

            return numberOfFiles;
        }

        /// <summary>
        /// Encodes the given input string into a gzipped Base64 encoded string.
        /// </summary>
        /// <param name="input">The un-encoded string as input.</param>
        /// <returns>The encoded base64 string which is also zipped.</returns>
        public static string CompressString(string input)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                // leaveOpen is true so that memStream can still be read after the gzip stream is
                // closed.
                using (System.IO.Compression.GZipStream gzipStream = new System.IO.Compression.GZipStream(
                        memStream,
                        System.IO.Compression.CompressionMode.Compress,
                        true))
                {
                    byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                    gzipStream.Write(inputBytes, 0, inputBytes.Length);
                    gzipStream.Flush();
                    // The stream must be closed before reading, because the gzip footer is written
                    // only on close; without it the output is cut short.
                    gzipStream.Close();

                    // memStream.Length is int-sized here; ToArray would give the same bytes.
                    byte[] result = new byte[memStream.Length];
                    memStream.Position = 0;
                    memStream.Read(result, 0, result.Length);

                    string base64 = Convert.ToBase64String(result);
                    return base64;
                }
            }
        }

        /// <summary>
        /// Decodes the given base64 encoded string.
        /// </summary>
        /// <param name="input">The gzipped Base64 end encoded string as input.</param>
        /// <returns>The decoded string that was hidden by the base64 encoding.</returns>
        public static string DecompressString(string input)
        {
            // Throws FormatException when the input is not valid Base64; the data must be GZip
            // data of UTF-8 text, as made by CompressString.
            byte[] base64AsBytes = Convert.FromBase64String(input);
            using (MemoryStream memStream = new MemoryStream(base64AsBytes))
            {
                using (System.IO.Compression.GZipStream gzipStream = new System.IO.Compression.GZipStream(
                        memStream,
                        System.IO.Compression.CompressionMode.Decompress))
                {
                    using (MemoryStream output = new MemoryStream())
                    {
                        byte[] buffer = new byte[1024];
                        int size;
                        // The data is read in 1024-byte blocks until Read returns 0, because the
                        // decompressed length is not known in advance.
                        while ((size = gzipStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, size);
                        }

                        output.Position = 0;
                        byte[] result = new byte[output.Length];
                        output.Read(result, 0, result.Length);
                        string decodedString = Encoding.UTF8.GetString(result);
                        return decodedString;
                    }
                }
            }
        }

        /// <summary>
        /// normalizes a directory path
        /// </summary>
        public static string NormalizeDirectoryPath(string directoryPath)
        {
            // A null or empty path is returned as it is, not resolved to the current directory.
            if (string.IsNullOrEmpty(directoryPath))
                return directoryPath;

            // A path that DirectoryInfo rejects, for example one with invalid characters, falls
            // back to the input unchanged instead of throwing.
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(directoryPath);
                return dirInfo.FullName;
            }
            catch
            {
                return directoryPath;
            }
        }
    }
}
