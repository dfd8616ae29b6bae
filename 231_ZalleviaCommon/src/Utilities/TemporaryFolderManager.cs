using System;
using System.IO;

namespace Zallevia.Common.Utilities
{
    /// <summary>
    /// Keeps downloaded files (document download and open, the suite's file manager) in one temporary folder of this
    /// process, under their own names, so that a program can open them.
    /// </summary>
    public sealed class TemporaryFolderManager
    {
        private static readonly Lazy<TemporaryFolderManager> LazyInstance = new Lazy<TemporaryFolderManager>(() => new TemporaryFolderManager());

        private TemporaryFolderManager()
        {
            FolderPath = Path.Combine(Path.GetTempPath(), "Zallevia", Guid.NewGuid().ToString("N"));
        }

        public static TemporaryFolderManager Instance => LazyInstance.Value;

        public string FolderPath { get; }

        /// <summary>
        /// Writes the stream (from its current position) to the file of that name in the folder, replacing an older one,
        /// and returns the file's full path.
        /// </summary>
        public string SaveFileStream(Stream stream, string fileName)
        {
            Directory.CreateDirectory(FolderPath);
            var path = Path.Combine(FolderPath, Path.GetFileName(fileName));
            using (var file = File.Create(path))
            {
                stream.CopyTo(file);
            }
            return path;
        }
    }
}
