/*
 * Adapts a FileInfo to the IFileInfo abstraction, forwarding file operations to it and wrapping
 * its directory in DirectoryInfoWrapper; existence is read from disk on each call.
 */
using System.IO;
using Zallevia.Common.Contract.IO;

namespace Zallevia.ToolSuite.Core.IO
{
    public class FileInfoWrapper : IFileInfo
    {
        private readonly FileInfo _file;
        public FileInfoWrapper(FileInfo file)
        {
            this._file = file;
        }

        public void Create()
        {
            // The stream from FileInfo.Create is disposed at once, so the file ends up created or
            // emptied and no handle stays open.
            using (this._file.Create())
            { }
        }

        public void Rename(string newName)
        {
            var directory = this._file.Directory;
            this._file.MoveTo(directory != null ? Path.Combine(directory.FullName, newName) : newName);
        }

        public void Delete()
        {
            this._file.Delete();
        }

        public void Refresh()
        {
            this._file.Refresh();
        }

        public string Name
        {
            get { return this._file.Name; }
        }
        public IDirectoryInfo Directory
        {
            get
            {
                return this._file.Directory == null
                    ? null
                    : new DirectoryInfoWrapper(this._file.Directory);
            }
        }
        public bool CanCreate
        {
            get { return !this.Exists; }
        }
        /// <summary>
        /// Renaming depends only on the read-only attribute, not on whether the file exists.
        /// </summary>
        public bool CanRename
        {
            get { return !this.IsReadOnly; }
        }
        public bool CanDelete
        {
            get { return this.Exists; }
        }
        public bool Exists
        {
            get { return File.Exists(this._file.FullName); }
        }
        public Stream OpenRead()
        {
            return this._file.OpenRead();
        }

        public Stream OpenWrite(bool append)
        {
            // Append keeps existing content and writes at its end, otherwise Create empties or
            // creates the file; FileShare.None locks out other openers until the caller disposes
            // the stream.
            var mode = append ? FileMode.Append : FileMode.Create;
            return new FileStream(this._file.FullName, mode, FileAccess.Write, FileShare.None);
        }

        public bool IsReadOnly
        {
            get { return this._file.IsReadOnly; }
        }
        /// <summary>
        /// Length reads FileInfo's cached state, so it can be stale until Refresh and throws
        /// FileNotFoundException for a missing file.
        /// </summary>
        public long Length { get { return this._file.Length; }
        }
    }
}
