/*
 * Builds and reads tar archives, doing all file opening, existence checks and timestamp changes
 * through the injected IFileAccess. Compose walks the source folder and its subfolders and writes
 * each file as one entry named by its path relative to the source. Extract streams the entries
 * back out under a destination folder after stripping any root, applying renames and rejecting
 * paths that climb out. First returns the first file entry whose root-stripped name passes a
 * filter, buffered in memory.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Tar;

namespace Zallevia.ProjectModel.Core.DataAccess {
    public class TarArchive : IArchive {
        readonly IFileAccess _fileAccess;

        public TarArchive(IFileAccess fileAccess) {
            _fileAccess = fileAccess;
        }

        /// <summary>
        ///     Compose all files and folders into tar Archive from "source" location to "destination"
        /// </summary>
        /// <param name="source">Path (minus drive letter and colon) to files including those in subfolders.</param>
        /// <param name="destination">Location of the created archive.</param>
        public void Compose(Uri source, Uri destination) {
            // The nested usings dispose the tar stream before the file stream, so the archive is
            // finished while the underlying stream is still open.
            using (var outputStream = _fileAccess.CreateWritableStream(destination))
            using (var tar = new TarOutputStream(outputStream)) {
                AddFilesToTarOutputStream(source, tar);
            }
        }

        /// <summary>
        ///     Extract file or files from tar archive
        /// </summary>
        /// <param name="source"> Archive file </param>
        /// <param name="destinationDir"> Destination directory </param>
        /// <param name="filesToRename"> What files to rename </param>
        public void Extract(Uri source, Uri destinationDir, FilesToRename filesToRename) {
            Stream sourceStream = null;

            try {
                if (!_fileAccess.FileExists(source))
                    throw new FileNotFoundException(source.LocalPath);

                sourceStream = _fileAccess.CreateReadableStream(source);
                using (var tarArchiveStream = new TarInputStream(sourceStream)) {
                    sourceStream = null; // Stop "CA2202 Do not dispose objects multiple times" warning

                    TarEntry tarArchiveEntry;
                    while ((tarArchiveEntry = tarArchiveStream.GetNextEntry()) != null) {
                        if (!tarArchiveEntry.IsDirectory) {
                            var filePath = tarArchiveEntry.Name;
                            // A rooted name such as "/etc/x" loses its root and becomes "etc/x",
                            // so it lands under the destination folder.
                            if (Path.IsPathRooted(filePath))
                                filePath = filePath.Substring(Path.GetPathRoot(filePath).Length);

                            // The escape check runs after renaming, so a rename result cannot
                            // leave the destination either; for example "a/../../b" is rejected.
                            filePath = filesToRename.NewNameOf(filePath);
                            if (LeavesBaseFolder(filePath))
                                throw new InvalidDataException("Archive entry is outside of the destination folder: " + tarArchiveEntry.Name);

                            var filePathDest = Extensions.AppendFile(destinationDir, filePath);
                            using (var outputStream = _fileAccess.CreateWritableStream(filePathDest)) {
                                tarArchiveStream.CopyEntryContents(outputStream);
                            }

                            // Zero, minimum and maximum times are treated as unset, and the file
                            // keeps the write time it got during extraction.
                            if (tarArchiveEntry.ModTime != default(DateTime) &&
                                tarArchiveEntry.ModTime != DateTime.MaxValue &&
                                tarArchiveEntry.ModTime != DateTime.MinValue) {
                                // SpecifyKind only relabels the value as UTC; it does not shift
                                // it.
                                var time = DateTime.SpecifyKind(tarArchiveEntry.ModTime, DateTimeKind.Utc);
                                _fileAccess.SetLastWriteTime(filePathDest, time);
                            }
                        }
                    }
                }
            }
            finally {
                // This is non-null only if the TarInputStream constructor failed after the stream
                // was opened; otherwise the tar stream owns the stream and disposes it.
                sourceStream?.Dispose();
            }
        }

        /// <summary>
        /// Reading stops at the first match; if nothing matches, the result has an empty name and a
        /// null stream.
        /// </summary>
        public FileEntry First(Uri location, Func<string, bool> filter) {
            Stream outputStream = null;
            var entry = string.Empty;

            if (!_fileAccess.FileExists(location))
                throw new FileNotFoundException(location.LocalPath);

            using (Stream sourceStream = _fileAccess.CreateReadableStream(location))
            using (var tarArchiveStream = new TarInputStream(sourceStream)) {
                TarEntry tarArchiveEntry;
                while ((tarArchiveEntry = tarArchiveStream.GetNextEntry()) != null) {
                    if (!tarArchiveEntry.IsDirectory) {
                        var filePath = tarArchiveEntry.Name;
                        if (Path.IsPathRooted(filePath))
                            filePath = filePath.Substring(Path.GetPathRoot(filePath).Length);

                        if (filter(filePath)) {
                            entry = filePath;
                            outputStream = new MemoryStream();
                            tarArchiveStream.CopyEntryContents(outputStream);
                            break;
                        }
                    }
                }
            }

            return new FileEntry(entry, outputStream);
        }

        /// <summary>
        ///     Adds all files in the given folder and its subfolders.
        /// </summary>
        /// <param name="source">Directory to be archived</param>
        /// <param name="destination">Output stream of the archive</param>
        void AddFilesToTarOutputStream(Uri source, TarOutputStream destination) {
            var files = _fileAccess.GetFiles(source, includeSubDirectories: true);
            foreach (var file in files) {
                var entryPath = file.ToString()
                    .Replace(source.ToString(), string.Empty)
                    .TrimStart('/', '\\');
                using (Stream inputStream = _fileAccess.CreateReadableStream(file)) {
                    WriteTarEntry(entryPath, destination, inputStream);
                }
            }
        }

        /// <summary>
        /// Returns true for rooted paths or any segment that equals ".." after trimming spaces, so
        /// "x/ .. /y" counts as leaving; null or empty counts as staying inside.
        /// </summary>
        static bool LeavesBaseFolder(string relativePath) {
            if (string.IsNullOrEmpty(relativePath))
                return false;
            if (Path.IsPathRooted(relativePath))
                return true;

            foreach (var segment in relativePath.Split('/', '\\')) {
                if (segment.Trim() == "..")
                    return true;
            }

            return false;
        }

        void WriteTarEntry(string source, TarOutputStream destination, Stream stream) {
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            var tarEntry = TarEntry.CreateTarEntry(source);
            // Size has to be set before PutNextEntry because it goes into the entry header, so the
            // stream must support Length.
            tarEntry.Size = stream.Length;

            destination.PutNextEntry(tarEntry);

            // The entry is copied in 32 KB chunks until Read returns zero; CloseEntry then
            // completes the entry before the next one starts.
            var buffer = new byte[32 * 1024];
            while (true) {
                var bytesRead = stream.Read(buffer, 0, buffer.Length);
                if (bytesRead <= 0)
                    break;

                destination.Write(buffer, 0, bytesRead);
            }

            destination.CloseEntry();
        }
    }
}
