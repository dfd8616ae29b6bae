using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    /// <summary>
    /// Reads and writes from and to file system.
    /// </summary>
    public class WindowsFileAccess : IFileAccess
    {
        /// <summary>
        /// Uses Windows file system to create an IFileStream object to write on it.
        /// DriveNotFoundException is thrown if the root of the location parameter
        /// is not found.
        /// PathTooLongException if the location parameter is longer than 1000.
        /// </summary>
        /// <param name="location">Uri containing the path to create a writable stream.</param>
        /// <returns>IFileStream to he the created stream.</returns>
        public Stream CreateWritableStream(Uri location)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            var directory = new Uri(location, ".");
            // A missing drive is reported before any directory creation is attempted, so nothing
            // is created on an unavailable root.
            if (!Directory.Exists(Path.GetPathRoot(directory.LocalPath)))
            {
                throw new DriveNotFoundException(@"Could not find " + Path.GetPathRoot(directory.LocalPath));
            }

            // The parent folder is created on demand, so callers can write into folders that do
            // not exist yet.
            if (!Directory.Exists(directory.LocalPath))
            {
                Directory.CreateDirectory(directory.LocalPath);
            }

            // The length limit is checked after the folder has been created, so an over-long path
            // can still leave an empty folder behind.
            if (location.LocalPath.Length > 1000)
            {
                throw new PathTooLongException();
            }

            // FileMode.Create truncates an existing file; FileShare.Read lets others read while
            // this stream is open.
            return new FileStream(location.LocalPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
        }

        
        /// <summary>
        /// Unlike the other members, this has no null check, so a null location fails when
        /// LocalPath is read.
        /// </summary>
        public bool CheckRootExists(Uri location)
        {
            return Directory.Exists(Path.GetPathRoot(location.LocalPath));
        }

        /// <summary>
        /// Uses Windows file system to create an IFileStream object to read from it.
        /// </summary>
        /// <param name="location">Uri containing the path to create a readable stream.</param>
        /// <returns>IFileStream to he the created stream.</returns>
        public Stream CreateReadableStream(Uri location)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            return new FileStream(location.LocalPath, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Uses Windows fileaccess to create a directory.
        /// <exception cref="ArgumentNullException">If 'directoryPath' is null</exception>
        /// </summary>
        /// <param name="directoryPath">Uri for the new created directory.</param>
        public void CreateDirectory(Uri directoryPath)
        {
            if (directoryPath == null) throw new ArgumentNullException(nameof(directoryPath));

            if (!Directory.Exists(directoryPath.LocalPath))
            {
                Directory.CreateDirectory(directoryPath.LocalPath);
            }
        }

        /// <summary>
        /// Uses Windows file system to delete a file.
        /// If the file to be deleted does not exist, no exception is thrown.
        /// <exception cref="ArgumentNullException">If 'location' is null</exception>
        /// </summary>
        /// <param name="location">Uri containing the path of the file.</param>
        public void DeleteFile(Uri location)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));
            // Deleting a missing file is a no-op instead of an error.
            if (!FileExists(location)) return;
            File.Delete(location.LocalPath);
        }

        /// <summary>
        /// Writes the content into the windows file system.
        /// Note that no encoding is being performed before reading.
        /// <exception cref="ArgumentNullException">If 'location' is null</exception>
        /// </summary>
        /// <param name="location">Uri containing the path to write to.</param>
        /// <param name="contents">String containing the content to write.</param>
        public void WriteAllText(Uri location, string contents)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            File.WriteAllText(location.LocalPath, contents);
        }

        /// <summary>
        /// Uses Windows file system to delete a directory.
        /// If the directory to be deleted doesn't exist, no exception is thrown.
        /// <exception cref="ArgumentNullException">If 'location' is null</exception>
        /// </summary>
        /// <param name="location">Uri containing the path of the directory.</param>
        /// <param name="recursive">If true deletes child-directories as well.</param>
        public void DeleteDirectory(Uri location, bool recursive)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));
            // Deleting a missing directory is a no-op; a non-empty one still throws unless
            // recursive is true.
            if (!DirectoryExists(location)) return;
            Directory.Delete(location.LocalPath, recursive);
        }

        /// <summary>
        /// Checks if a file exists.
        /// </summary>
        /// <param name="filePath">The file path that's going to be checked.</param>
        /// <returns>If true, file exists.</returns>
        public bool FileExists(Uri filePath)
        {
            if (filePath == null) throw new ArgumentNullException(nameof(filePath));

            return File.Exists(filePath.LocalPath);
        }

        /// <summary>
        /// Checks if a directory exists.
        /// </summary>
        /// <param name="directoryPath">The directory that's going to be checked.</param>
        /// <returns>If true, directory exists.</returns>
        public bool DirectoryExists(Uri directoryPath)
        {
            if (directoryPath == null) throw new ArgumentNullException(nameof(directoryPath));

            return Directory.Exists(directoryPath.LocalPath);
        }

        /// <summary>
        /// Gets the files from a windows directory.
        /// </summary>
        /// <param name="location">Uri for the directory.</param>
        /// <param name="recursive">If true, gets also child-directories files.</param>
        /// <returns>Returns a list of Uri of all files.</returns>
        public IEnumerable<Uri> GetFiles(Uri location, bool recursive)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            if (DirectoryExists(location))
            {
                // EnumerateFiles is lazy, so files are listed as the caller iterates and changes
                // made meanwhile may or may not show up.
                return Directory.EnumerateFiles(location.LocalPath, @"*", recursive
                    ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).Select(f => new Uri(f));
            }
            // A missing directory gives an empty sequence, never null or an exception.
            IEnumerable<Uri> list = new List<Uri>();
            return list;
        }

        /// <summary>
        /// Creates a temporary directory.
        /// </summary>
        /// <returns>Returns a temporary Uri created from a new directory.</returns>
        public Uri CreateTemporaryDirectory()
        {
            // A new Guid as the folder name keeps concurrent callers from sharing a temporary
            // directory.
            var tempDir = new Uri(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            CreateDirectory(tempDir);
            return tempDir;
        }

        /// <summary>
        /// Moves a directory in windows.
        /// If the source and the destination are on the same root, the method
        /// uses Directory.Move. If they are on different roots, uses CopyDirectory.
        /// Overwriting destination directory is allowed.
        /// </summary>
        /// <param name="source">Source directory.</param>
        /// <param name="destination">Destination directory, overwriting is allowed.</param>
        public void MoveDirectory(Uri source, Uri destination)
        {
            // Neither uri is null-checked; a null source or destination fails here with
            // NullReferenceException.
            var sourceDir = source.LocalPath;
            var destDir = destination.LocalPath;

            // Roots are compared as strings, case-sensitively, so "C:\" and "c:\" take the
            // copy-and-delete path.
            if (Path.GetPathRoot(sourceDir) == Path.GetPathRoot(destDir))
            {
                // Directory.Move cannot cross volumes, hence the same-root check; it also throws
                // if the destination already exists.
                Directory.Move(sourceDir, destDir);
            }
            else
            {
                // Across roots the move is a copy followed by a delete; if the copy fails, the
                // source stays in place and the destination may be partly filled.
                CopyDirectory(sourceDir, destDir, true);
                Directory.Delete(sourceDir, true);
            }
        }

        /// <summary>
        /// Copies a directory.
        /// </summary>
        /// <param name="source">The source directory.</param>
        /// <param name="destination">The destination directory.</param>
        /// <param name="recursive">If true, copies also sub-directories, recursivelly</param>
        public void CopyDirectory(Uri source, Uri destination, bool recursive)
        {
            CopyDirectory(source.LocalPath, destination.LocalPath, recursive);
        }

        /// <summary>
        /// Helper method, that actually performs the copy of directories.
        /// </summary>
        /// <param name="sourceDirName">Source directory to be copied.</param>
        /// <param name="destDirName">Destination directory... to be copied.</param>
        /// <param name="recursive">If true, copies also sub-directories, recursivelly.</param>
        /// <exception cref="DirectoryNotFoundException">If the source directory doesn't exist.</exception>
        /// <exception cref="PathTooLongException">If the path contains too many char (limit specified in this scenario).</exception>
        private static void CopyDirectory(string sourceDirName, string destDirName, bool recursive)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }
            // Subdirectories are listed before any copying, so a destination nested inside the
            // source is not picked up again while copying.
            DirectoryInfo[] directories = dir.GetDirectories();

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            foreach (FileInfo file in dir.GetFiles())
            {
                string targetFilePath = Path.Combine(destDirName, file.Name);
                // Paths over 1000 characters are rejected before the copy, matching the limit in
                // CreateWritableStream.
                if (targetFilePath.Length > 1000)
                {
                    throw new PathTooLongException();
                }
                // overwrite is false, so copying onto an existing file throws IOException partway
                // through the copy.
                file.CopyTo(targetFilePath, false);
            }

            if (recursive)
            {
                foreach (DirectoryInfo subDir in directories)
                {
                    string newDestinationDir = Path.Combine(destDirName, subDir.Name);
                    CopyDirectory(subDir.FullName, newDestinationDir, true);
                }
            }
        }

        /// <summary>
        /// Sets the file last modification date to the specified time.
        /// </summary>
        /// <param name="fileName">Uri containing the path of the file.</param>
        /// <param name="lastModificationDate">DateTime object containing date used
        /// to set the file last modification date.</param>
        /// <exception cref="ArgumentNullException">Thrown if 'fileName' is null.</exception>
        public void SetLastWriteTime(Uri fileName, DateTime lastModificationDate)
        {
            if (fileName == null) throw new ArgumentNullException(nameof(fileName));
            File.SetLastWriteTime(fileName.LocalPath, lastModificationDate);
        }

        /// <summary>
        /// Returns the child directories of the directory specified
        /// in the location parameter.
        /// IF the directory cannot b found, no exception is thrown
        /// and an empty list is returned.
        /// </summary>
        /// <param name="location">Uri containing the path
        /// of the directory to scan for child-directories.</param>
        /// <param name="recursive">If true, searches also child-directories recursivelly.</param>
        /// <returns>Enumerable containing all child-directories,
        /// in the directory specified in the location parameter.</returns>
        public IEnumerable<Uri> GetDirectories(Uri location, bool recursive)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            if (DirectoryExists(location))
            {
                return Directory.EnumerateDirectories(location.LocalPath, @"*", recursive
                    ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).Select(f => new Uri(f));
            }
            IEnumerable<Uri> list = new List<Uri>();
            return list;
        }

        /// <summary>
        /// Reads all text from the file specified in 'location'.
        /// Note that no encoding is being performed before reading.
        /// </summary>
        /// <param name="location">Uri of the file to be read.</param>
        /// <returns>A string containing the read result.</returns>
        /// <exception cref="ArgumentNullException">Thrown if 'location' is null.</exception>
        public string ReadAllText(Uri location)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));
            // A missing file gives null instead of FileNotFoundException; callers must check for
            // it.
            if (!FileExists(location)) return null;

            return File.ReadAllText(location.LocalPath);
        }
        
        /// <summary>
        /// Writes the content into the windows file system.
        /// Note that no encoding is being performed before reading.
        /// <exception cref="ArgumentNullException">If 'location' is null</exception>
        /// </summary>
        /// <param name="location">Uri containing the path to write to.</param>
        /// <param name="content">Byte array containing the content to write.</param>
        public void WriteAllBytes(Uri location, byte[] content)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));
            // Despite its name, this holds the parent folder path; it is null or empty for a root
            // path, so no folder is created then.
            var fileName = Path.GetDirectoryName(location.LocalPath);

            if (!string.IsNullOrEmpty(fileName) && !Directory.Exists(fileName))
            {
                Directory.CreateDirectory(fileName);
            }
                
            File.WriteAllBytes(location.LocalPath, content);
        }

        /// <summary>
        /// Reads all bytes from the file specified in 'location'.
        /// Note that no encoding is being performed before reading.
        /// </summary>
        /// <param name="location">Uri of the file to be read.</param>
        /// <returns>A byte array containing the read result.</returns>
        /// <exception cref="ArgumentNullException">Thrown if 'location' is null.</exception>
        public byte[] ReadAllBytes(Uri location)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));
            // A missing file gives null instead of throwing.
            if (!FileExists(location)) return null;

            return File.ReadAllBytes(location.LocalPath);
        }

        /// <summary>
        /// Gets a LinkedFileBuffer from the specified 'location' in Windows FS.
        /// </summary>
        /// <param name="location">Uri location to obtain the buffer from.</param>
        /// <param name="readOnly"> Indicated if mode is read or read/write.</param>
        /// <returns></returns>
        public IBuffer GetFile(Uri location, bool readOnly = true)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));
            // A missing file gives null rather than a buffer.
            if (!FileExists(location)) return null;
            return new LinkedFileBuffer(new FileInfo(location.LocalPath), readOnly);
        }
    }
}
