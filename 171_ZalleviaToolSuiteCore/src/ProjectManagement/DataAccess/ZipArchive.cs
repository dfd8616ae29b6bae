using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    using Extensions = Zallevia.ProjectModel.Core.Extensions;
    /// <summary>
    /// Handles compression and extraction of zip archives.
    /// </summary>
    public class ZipArchive : IArchive
    {
        /// <summary>
        /// Holds an IFileAccess object to be used
        /// when composing and extracting file/folders.
        /// </summary>
        private readonly IFileAccess _fileAccess;

        /// <summary>
        /// Constructor that gets the IFileAccess using DI.
        /// </summary>
        /// <param name="fileAccess">An IFileAccess that handles file/directory tasks.</param>
        public ZipArchive(IFileAccess fileAccess)
        {
            _fileAccess = fileAccess;
        }

        /// <summary>
        /// Creates a zip archive using all files and sub-directories from 
        /// source directory and saving it to the destination file.
        /// </summary>
        /// <param name="source">Uri for the source directory.</param>
        /// <param name="destination">Uri for the destination file.</param>
        public void Compose(Uri source, Uri destination)
        {
            // The zip stream is disposed before the file stream, which writes the central
            // directory before the file is closed.
            using (var writeStream = _fileAccess.CreateWritableStream(destination))
            using (var zipOutputStream = new ZipOutputStream(writeStream))
            {
                AddFilesToZipOutputStream(source, zipOutputStream);
            }
        }

        /// <summary>
        /// Extracts an archive to the destination directory.
        /// </summary>
        /// <param name="source">Uri containing the path of the archive to extract.</param>
        /// <param name="destinationDir">Uri for the destination the archive is going to be extracted.</param>
        /// <param name="filesToRename">Contains the mapping to the zip file entries that needs to be renamed</param>
        /// <exception cref="FileNotFoundException">Thrown when source archive file
        /// could not be found.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when directory to extract
        /// the archive file could not be found.</exception>
        public void Extract(Uri source, Uri destinationDir, FilesToRename filesToRename)
        {
            // The stream is kept outside the using so it is still disposed if the ZipInputStream
            // constructor throws.
            Stream inputStream = null;
            try
            {
                if (!_fileAccess.FileExists(source))
                {
                    throw new FileNotFoundException(source.LocalPath);
                }

                inputStream = _fileAccess.CreateReadableStream(source);
                using (var zipInputStream = new ZipInputStream(inputStream))
                {
                    // Once the zip stream owns the input, the local is cleared so finally does not
                    // dispose it a second time.
                    inputStream = null;
                    ZipEntry theEntry;
                    while ((theEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        // Directory entries are skipped; folders come into being when their files
                        // are written.
                        if (theEntry.IsDirectory)
                        {
                            continue;
                        }

                        var fileName = theEntry.Name;
                        if (Path.IsPathRooted(fileName))
                        {
                            // A rooted entry name loses its root, e.g. "C:\x\y.txt" becomes
                            // "x\y.txt", so it is placed under destinationDir.
                            fileName = fileName.Substring(Path.GetPathRoot(fileName).Length);
                        }

                        // do we have a mapping to create new name for the current file?
                        fileName = filesToRename.NewNameOf(fileName);

                        // The containment check runs after renaming, so a mapped name cannot lead
                        // outside destinationDir either.
                        var fileUri = Extensions.AppendFile(destinationDir, fileName);
                        // Entries with ".." segments that resolve outside destinationDir stop
                        // extraction with InvalidDataException; files written before that point
                        // remain.
                        if (!IsInsideDirectory(destinationDir, fileUri))
                        {
                            throw new InvalidDataException(
                                "Archive entry resolves to a location outside the destination directory: " + theEntry.Name);
                        }

                        using (var destinationStream = _fileAccess.CreateWritableStream(fileUri))
                        {
                            // The zip stream delivers only the current entry's data, so CopyTo
                            // stops at the end of that entry.
                            zipInputStream.CopyTo(destinationStream);
                        }

                        // Sets the last write time for file as in the zipfile entry
                        if (theEntry.DateTime != default(DateTime) 
                            && theEntry.DateTime != DateTime.MaxValue 
                            && theEntry.DateTime != DateTime.MinValue)
                        {
                            // The entry time is marked as local time; default, min and max values are
                            // skipped, so those files keep the time they were written.
                            var lastWriteTime = DateTime.SpecifyKind(theEntry.DateTime, DateTimeKind.Local);
                            _fileAccess.SetLastWriteTime(fileUri, lastWriteTime);
                        }
                    }
                }
            }
            finally
            {
                inputStream?.Dispose();
            }
        }

        /// <summary>
        /// Determines whether the file location lies within the given directory.
        /// </summary>
        /// <param name="directory">Uri of the directory.</param>
        /// <param name="file">Uri of the file.</param>
        /// <returns>True if the file lies within the directory, false otherwise.</returns>
        private static bool IsInsideDirectory(Uri directory, Uri file)
        {
            // A separator is appended so "C:\out" does not count as containing "C:\output\file".
            var basePath = Path.GetFullPath(directory.LocalPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var filePath = Path.GetFullPath(file.LocalPath);
            // The comparison ignores case, which fits case-insensitive Windows paths.
            return filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the first entry that the filter matches for, in an archive.
        /// Only the first occurrence of the file is returned.
        /// </summary>
        /// <param name="location">Uri containing the path to the archive
        /// where the entry is being searched for.</param>
        /// <param name="filter">func thas has as input the name of the file and returns true/false to indicate
        /// if this file has been found.</param>
        /// <returns>Returns the FileEntry if a found, containing the found
        /// file name and the MemoryStream, or null if no file was found.</returns>
        /// <exception cref="FileNotFoundException">Thrown if the file
        /// that contains the archive is not found on the system.</exception>
        public FileEntry First(Uri location, Func<string, bool> filter)
        {
            // If no entry matches, the result still comes back as a FileEntry with an empty name
            // and a null stream, never as null.
            Stream memoryStream = null;
            string fileName = string.Empty;
            if (!_fileAccess.FileExists(location))
            {
                throw new FileNotFoundException(location.LocalPath);
            }

            using (var fileStream = _fileAccess.CreateReadableStream(location))
            using (var zipInputStream = new ZipInputStream(fileStream))
            {
                ZipEntry zipEntry;
                while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                {
                    if (zipEntry.IsDirectory)
                    {
                        continue;
                    }

                    var entryFileName = zipEntry.Name;
                    if (Path.IsPathRooted(entryFileName))
                    {
                        // Rooted names are stripped the same way as in Extract, so the filter sees
                        // relative names.
                        entryFileName = entryFileName.Substring(Path.GetPathRoot(entryFileName).Length);
                    }

                    if (filter(entryFileName))
                    {
                        fileName = entryFileName;
                        memoryStream = new MemoryStream();

                        // The matched entry is buffered in memory so it outlives the file stream;
                        // its position is reset to the start.
                        zipInputStream.CopyTo(memoryStream);
                        memoryStream.Position = 0;
                        break;
                    }
                }
            }

            return new FileEntry(fileName, memoryStream);
        }

        /// <summary>
        /// Tests an archive for integrity.
        /// If the archive is found invalid, it does not throw an
        /// exception, but simply returns false.
        /// </summary>
        /// <param name="location">The location of the archive to be tested.</param>
        /// <returns>Returns true if the archive is valid, false otherwise.</returns>
        /// <exception cref="FileNotFoundException">Thrown if the location
        /// specified in the parameter where the archive is supposed to be
        /// is not found on the system.</exception>
        public bool Test(Uri location)
        {
            if (!_fileAccess.FileExists(location))
            {
                throw new FileNotFoundException(location.LocalPath);
            }

            using (var fileStream = _fileAccess.CreateReadableStream(location))
            {
                // The archive is tested with the CRC check enabled, and corruption returns false
                // instead of throwing.
                try
                {
                    var isValidArchive = new ZipFile(fileStream).TestArchive(true);
                    return isValidArchive;
                }
                catch (ZipException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Composes a zip file at the destination path with the files of the source path.
        /// Tests the resulting archive if it's a valid file.
        /// If it's invalid, the file at the destination path is deleted and re-composed.
        /// </summary>
        /// <param name="source">The path were the source files and folders are prolonged.</param>
        /// <param name="destination">The path were the zip file should be placed.</param>
        /// <param name="maxAttempts">Sets the max amounts numbers of attempts to create a valid zip file.</param>
        public bool ComposeAndTestArchive(Uri source, Uri destination, int maxAttempts = 2)
        {
            var isValidZipArchive = false;
            // With the post-increment test, the loop runs up to maxAttempts + 1 times, e.g. 3
            // compositions for the default of 2.
            var attempt = 0;

            do
            {
                Compose(source, destination);
                isValidZipArchive = Test(destination);

                if (!isValidZipArchive)
                {
                    // An invalid archive is deleted, so when false is returned no file is left at
                    // the destination.
                    _fileAccess.DeleteFile(destination);
                }

                if (isValidZipArchive)
                {
                    break;
                }
            } while (attempt++ < maxAttempts);

            return isValidZipArchive;
        }

        /// <summary>
        /// Helper method, that adds the files from the source
        /// to the destination ZipOutputStream.
        /// </summary>
        /// <param name="source">Uri containing the path with the files to be zipped.</param>
        /// <param name="destination">Destination ZipOutputStream to add the files from the scource to.</param>
        private void AddFilesToZipOutputStream(Uri source, ZipOutputStream destination)
        {
            var files = _fileAccess.GetFiles(source, true); //recursive

            foreach (var file in files)
            {
                string zipEntryPath = file.ToString().Replace(source.ToString(), string.Empty).TrimStart('/', '\\');
                using (var readStream = _fileAccess.CreateReadableStream(file))
                {
                    WriteZipEntry(zipEntryPath, destination, readStream);
                }
            }
        }

        /// <summary>
        /// Writes a zip entry to an existing output stream.
        /// </summary>
        /// <param name="source">Source of the file that's going to be added
        /// to the zip output stream (excluding this source).</param>
        /// <param name="destination">Existing zip OutputStream to receive the zip entry.</param>
        /// <param name="stream">Stream containing the file's content
        /// to be added to the OutputStream.</param>
        /// <exception cref="ArgumentNullException">To be thrown from ZipOutputStream if
        /// any of the 'source', 'destination' or the 'stream' parameters are null.</exception>
        private void WriteZipEntry(string source, ZipOutputStream destination, Stream stream)
        {
            if (destination == null) throw new ArgumentNullException(nameof(destination));
            if (stream == null) throw new ArgumentNullException(nameof(stream));

            // Size is set before PutNextEntry so the local header carries the length.
            var entry = new ZipEntry(source)
            {
                Size = stream.Length
            };
            destination.PutNextEntry(entry);
            // The content is copied in 32 KB chunks, so large files are never held in memory
            // whole.
            var buffer = new byte[32768];
            for (;;)
            {
                var size = stream.Read(buffer, 0, buffer.Length);
                if (size <= 0)
                {
                    break;
                }
                destination.Write(buffer, 0, size);
            }
            destination.CloseEntry();
        }
    }
}
