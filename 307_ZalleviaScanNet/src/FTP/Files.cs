using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Scan.Net.FTP
{
    /// <summary>
    /// Pairs a local file path with the remote URI it should be uploaded to.
    /// </summary>
    public class Files
    {
        /// <summary>
        /// Gets the path of the file on the local file system.
        /// </summary>
        public string File { get; private set; }


        /// <summary>
        /// Gets the file name without any path prepended.
        /// </summary>
        public string FileName
        {
            get { return Path.GetFileName(this.File); }
        }


        /// <summary>
        /// Gets the uri path of the file on the remote system.
        /// </summary>
        public string Uri { get; private set; }

        
        public Files(string uri, string file)
        {
			// Copy arguments to members
            this.Uri = uri;
            this.File = file;
        }

        private static void AddFiles(List<Files> files, string baseUri, string baseDirectory, string directory)
        {
            foreach (string file in Directory.GetFiles(directory))
            {
                // Assumes the directory starts with baseDirectory. For base C:\data and directory
                // C:\data\a\b this gives a/b.
                string subFolders = directory.Remove(0, baseDirectory.Length);
                subFolders = subFolders.TrimStart(new[] { '\\' });
                subFolders = subFolders.Replace("\\", "/");

                string fileUri = String.Format("{0}/{1}", baseUri, subFolders).TrimEnd(new[] { '/' });
                fileUri = String.Format("{0}/{1}", fileUri, Path.GetFileName(file));

                Files transferedFile = new Files(fileUri, file);
                files.Add(transferedFile);
            }
        }

        public static List<Files> GetFiles(string baseUri, string directory, SearchOption searchOption)
        {
            List<Files> files = new List<Files>();

            AddFiles(files, baseUri, directory, directory);

            // Folders come either from the top level only or from the whole tree, and files in
            // each are added after the root files.
            foreach (string subDirectory in Directory.GetDirectories(directory, "*", searchOption))
            {
                AddFiles(files,  baseUri, directory, subDirectory);
            }

            return files;
        }
    }
}
