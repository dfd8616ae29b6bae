/*
 * Reads an XML control file into the Directories tree with XmlSerializer, finds a directory by a
 * path split on the platform separator, and turns each of its DirectoryFile entries into a
 * FileInformation. The instance path needs DeSerializeControlFile to run before GetFiles, which
 * returns null until a tree is loaded; the static firmware lookup reads the file again on each
 * call. A null, empty or nonexistent path yields null rather than an exception, while a read or
 * parse failure is logged with the file's text and rethrown. UploadControlFile fetches a file from
 * a URL with HttpDownloader and throws the downloader's last error when the download reports
 * failure.
 */
using Zallevia.Common.Logging;
using Zallevia.Sys.Net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace Zallevia.Scan.Services.InternetUpdate
{
    public class FileUpdateService : IFileUpdateService
    {
        private static readonly ILogger Logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        /// <summary>
        /// Tree set by DeSerializeControlFile; it stays null before that call or after loading a
        /// path that does not exist, and GetFiles then returns null.
        /// </summary>
        private Directories _directories;

        public FileUpdateService()
        {
        }

        /// <summary>
        /// Returns null for a null or empty path or a file that does not exist, so callers can tell
        /// an absent control file from an unreadable one, which throws.
        /// </summary>
        private static Directories GetDirectoriesFromControlFile(string rootedControlFile)
        {
            FileStream stream = null;
            StreamReader reader = null;

            if (String.IsNullOrEmpty(rootedControlFile))
                return null;

            if (!File.Exists(rootedControlFile))
                return null;


            Directories directories;
            XmlSerializer ser = new XmlSerializer(typeof(Directories));
            try
            {
                stream = new FileStream(rootedControlFile, FileMode.Open, FileAccess.Read);
                // Because throwOnInvalidBytes is false, invalid UTF-8 bytes are replaced instead
                // of failing the read.
                reader = new StreamReader(stream, new UTF8Encoding(true, false));

                directories = (Directories) ser.Deserialize(reader);
            }
            catch (Exception e)
            {
                if (stream != null)
                {
                    // Rewinds to the start so the whole file text, not only the part the
                    // serializer left unread, goes into the error log.
                    stream.Position = 0;
                    reader = new StreamReader(stream, new UTF8Encoding(true, false));
                }

                string rdString = reader?.ReadToEnd();
                string errorString = "Accessing or deserializing '" + rootedControlFile + "' caused an error.";
                if (Logger.IsLogLevelError)
                    Logger.Error(errorString + "\r\n" + rdString);
                // The original exception is kept as the inner exception, so the parse position and
                // cause stay available to callers.
                throw new Exception(errorString, e);
            }
            finally
            {
                stream?.Close();
                reader?.Close();
            }
            return directories;
        }

        public static List<IFileInformation> GetFirmwareFilesFromControlFile(string rootedControlFile)
        {
            var directories = GetDirectoriesFromControlFile(rootedControlFile);

            if (directories == null)
                return null;

            // "Firmware" contains no separator, so only top-level Directory nodes are compared,
            // case-insensitively.
            var firmware = GetDirectory("Firmware", directories);
            if (firmware == null)
                return null;

            List<IFileInformation> firmwareFiles = new List<IFileInformation>();
            // A directory with no File elements gives an empty list, while a missing directory
            // gives null.
            if (firmware.File != null)
            {
                // convert list of DirectoryFile in list of FileInformation
                foreach (var directoryFile in firmware.File)
                    firmwareFiles.Add(new FileInformation(directoryFile));
            }
            return firmwareFiles;
        }

        public void DeSerializeControlFile(string path)
        {
            // Replaces any earlier tree; a path that does not exist resets it to null.
            _directories = GetDirectoriesFromControlFile(path);
        }

        public List<IFileInformation> GetFiles(string directory)
        {
            if (_directories == null)
                return null;

            var directoryNode = GetDirectory(directory, _directories);
            if (directoryNode == null)
                return null;

            List<IFileInformation> frameFiles = new List<IFileInformation>();
            if (directoryNode.File != null)
            {
                // convert list of DirectoryFile in list of FileInformation
                foreach (var directoryFile in directoryNode.File)
                    frameFiles.Add(new FileInformation(directoryFile));
            }
            return frameFiles;
        }

        public void UploadControlFile(string url, string file)
        {
            HttpDownloader downloader = new HttpDownloader();
            if (!downloader.Download(url, file, false))
            {
                throw downloader.GetLastError();
            }
        }

        private static Directory GetDirectory(string directory, Directories directoryList)
        {
            // For example, "Frames\Tool" on Windows splits into "Frames" and "Tool", matched level
            // by level from the root nodes.
            string[] directories = directory.Split(Path.DirectorySeparatorChar);
            return GetDirectory(directoryList.Directory, directories, 0);
        }

        /// <summary>
        /// depth indexes the path part being matched at this level; the first match in document
        /// order wins.
        /// </summary>
        private static Directory GetDirectory(Directory[] directoryNodes, string[] directories, int depth)
        {
            if (directoryNodes == null)
                return null;
            foreach (Directory node in directoryNodes)
            {
                // Both sides are upper-cased with the invariant culture, so "firmware" matches a
                // node named "Firmware".
                if (directories[depth].ToUpperInvariant() == node.Name.ToUpperInvariant())
                {
                    if (directories.Length == (depth + 1)) 
                        return node;
                    else
                    {
                        // The deeper search uses depth + 1, so after a failed deeper search the
                        // remaining siblings at this level are still compared against the same
                        // path part.
                        Directory result = GetDirectory(node.Directory1, directories, depth + 1);
                        if (result != null)
                            return result;
                    }
                }
            }
            return null;
        }
    }
}
