using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.ProjectModel.Core.DataAccess;

namespace Zallevia.ProjectModel.Windows
{
    /// <summary>
    /// The file system access the project model's source handlers, archive and recent projects list run on
    /// (handed in by the suite's bootstrapper).
    /// </summary>
    public class WindowsFileAccess : IFileAccess
    {
        /// <summary>
        /// Creates (or truncates) the file, creating its folder first; a missing drive is reported.
        /// </summary>
        public Stream CreateWritableStream(Uri location)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            var directory = Path.GetDirectoryName(location.LocalPath);
            if (!CheckRootExists(location))
            {
                throw new DriveNotFoundException("Could not find " + Path.GetPathRoot(location.LocalPath));
            }

            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            return new FileStream(location.LocalPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
        }

        public Stream CreateReadableStream(Uri location)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            return new FileStream(location.LocalPath, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public bool CheckRootExists(Uri location)
        {
            return Directory.Exists(Path.GetPathRoot(location.LocalPath));
        }

        public bool FileExists(Uri filePath)
        {
            if (filePath == null) throw new ArgumentNullException(nameof(filePath));

            return File.Exists(filePath.LocalPath);
        }

        public bool DirectoryExists(Uri directoryPath)
        {
            if (directoryPath == null) throw new ArgumentNullException(nameof(directoryPath));

            return Directory.Exists(directoryPath.LocalPath);
        }

        /// <summary>
        /// Deleting a missing file does nothing.
        /// </summary>
        public void DeleteFile(Uri location)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            if (FileExists(location))
            {
                File.Delete(location.LocalPath);
            }
        }

        /// <summary>
        /// Deleting a missing folder does nothing; a folder that is not empty needs <paramref name="recursive"/>.
        /// </summary>
        public void DeleteDirectory(Uri location, bool recursive)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            if (DirectoryExists(location))
            {
                Directory.Delete(location.LocalPath, recursive);
            }
        }

        /// <summary>
        /// The files of a folder (and its subfolders); none for a missing folder.
        /// </summary>
        public IEnumerable<Uri> GetFiles(Uri location, bool includeSubDirectories)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            if (!DirectoryExists(location))
            {
                return new List<Uri>();
            }

            return Directory.GetFiles(location.LocalPath, "*",
                    includeSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                .Select(f => new Uri(f)).ToList();
        }

        /// <summary>
        /// The subfolders of a folder (and theirs); none for a missing folder.
        /// </summary>
        public IEnumerable<Uri> GetDirectories(Uri location, bool recursive)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));

            if (!DirectoryExists(location))
            {
                return new List<Uri>();
            }

            return Directory.GetDirectories(location.LocalPath, "*",
                    recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                .Select(d => new Uri(d)).ToList();
        }

        /// <summary>
        /// A new folder of its own under the temporary folder; the URI ends with a separator, so that
        /// relative names resolve inside it.
        /// </summary>
        public Uri CreateTemporaryDirectory()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(path);
            return new Uri(path + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Copies the files of a folder (and its subfolders) into another; existing files are not overwritten.
        /// </summary>
        public void CopyDirectory(Uri source, Uri destination, bool recursive)
        {
            CopyDirectory(source.LocalPath, destination.LocalPath, recursive);
        }

        /// <summary>
        /// Moves a folder; across drives it is copied and the source deleted.
        /// </summary>
        public void MoveDirectory(Uri source, Uri destination)
        {
            var sourceDirectory = source.LocalPath.TrimEnd(Path.DirectorySeparatorChar);
            var destinationDirectory = destination.LocalPath.TrimEnd(Path.DirectorySeparatorChar);
            if (Path.GetPathRoot(sourceDirectory) == Path.GetPathRoot(destinationDirectory))
            {
                Directory.Move(sourceDirectory, destinationDirectory);
            }
            else
            {
                CopyDirectory(sourceDirectory, destinationDirectory, true);
                Directory.Delete(sourceDirectory, true);
            }
        }

        public void SetLastWriteTime(Uri fileName, DateTime lastModificationDate)
        {
            if (fileName == null) throw new ArgumentNullException(nameof(fileName));

            File.SetLastWriteTime(fileName.LocalPath, lastModificationDate);
        }

        private static void CopyDirectory(string sourceDirectory, string destinationDirectory, bool recursive)
        {
            var directory = new DirectoryInfo(sourceDirectory);
            if (!directory.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirectory);
            }

            var subDirectories = directory.GetDirectories();
            Directory.CreateDirectory(destinationDirectory);
            foreach (var file in directory.GetFiles())
            {
                file.CopyTo(Path.Combine(destinationDirectory, file.Name), false);
            }

            if (recursive)
            {
                foreach (var subDirectory in subDirectories)
                {
                    CopyDirectory(subDirectory.FullName, Path.Combine(destinationDirectory, subDirectory.Name), true);
                }
            }
        }
    }
}
