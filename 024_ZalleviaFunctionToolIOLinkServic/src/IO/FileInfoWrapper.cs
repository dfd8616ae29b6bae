/*
 * Wraps a System.IO.FileInfo behind IFileInfo, forwarding create, rename, delete and stream
 * opening to the framework type. Exists is checked by path at each read. Name, IsReadOnly and
 * Length come from the FileInfo, whose cached state Refresh updates.
 */
using System.IO;
using Zallevia.Common.Contract.IO;

namespace Zallevia.FunctionTool.IOLinkServices.IO
{
    internal class FileInfoWrapper : IFileInfo
    {
        private readonly FileInfo _file;

        public FileInfoWrapper(FileInfo file)
        {
            _file = file;
        }

        public void Create()
        {
            // Disposing the stream from Create releases the handle and leaves an empty file.
            using (_file.Create())
            {
            }
        }

        public void Rename(string newName)
        {
            DirectoryInfo parent = _file.Directory;
            _file.MoveTo(parent != null
                ? Path.Combine(parent.FullName, newName)
                : newName);
        }

        public void Delete()
        {
            _file.Delete();
        }

        public void Refresh()
        {
            _file.Refresh();
        }

        public string Name => _file.Name;

        /// <summary>
        /// Builds a new wrapper on each read, and its Parent is not set.
        /// </summary>
        public IDirectoryInfo Directory => new DirectoryInfoWrapper(_file.Directory);

        public bool CanCreate => !Exists;

        public bool CanRename => !IsReadOnly;

        public bool CanDelete => Exists;

        public bool Exists => File.Exists(_file.FullName);

        public Stream OpenRead()
        {
            return _file.OpenRead();
        }

        /// <summary>
        /// Overwrite mode truncates any existing content before writing;
        /// append mode opens with FileShare.None and blocks other readers.
        /// </summary>
        public Stream OpenWrite(bool append)
        {
            if (!append)
            {
                Stream stream = _file.OpenWrite();
                // FileInfo.OpenWrite does not truncate. Without this line, a 100-byte file
                // overwritten with 10 bytes would keep its last 90 bytes.
                stream.SetLength(0);
                return stream;
            }

            return new FileStream(_file.FullName, FileMode.Append, FileAccess.Write, FileShare.None);
        }

        public bool IsReadOnly => _file.IsReadOnly;

        public long Length => _file.Length;
    }
}
