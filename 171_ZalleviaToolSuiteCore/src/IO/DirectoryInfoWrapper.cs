/*
 * Adapts a DirectoryInfo to the IDirectoryInfo abstraction, forwarding create, rename, delete and
 * refresh to it and wrapping the directories and files it returns in DirectoryInfoWrapper or
 * FileInfoWrapper. Existence is checked on disk each time instead of from the cached DirectoryInfo
 * state, and the Can flags build on that check. Relative paths are walked one backslash-separated
 * segment at a time, each segment used as a search pattern, and a segment that matches nothing
 * ends the walk with null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Common.Contract.IO;

namespace Zallevia.ToolSuite.Core.IO
{
    public class DirectoryInfoWrapper : IDirectoryInfo
    {
        private readonly DirectoryInfo _directory;
        public DirectoryInfoWrapper(DirectoryInfo directory)
        {
            this._directory = directory;
        }
        public void Create()
        {
            this._directory.Create();
        }

        public void Rename(string newName)
        {
            var parentDirectory = this._directory.Parent;
            // MoveTo needs a full target path, so the new name is placed beside the current
            // directory; a directory without a parent gets the bare name, which resolves against
            // the process's current directory.
            this._directory.MoveTo(parentDirectory != null ? Path.Combine(parentDirectory.FullName, newName) : newName);
        }

        public void Delete()
        {
            this._directory.Delete();
        }
        public void Delete(bool recursive)
        {
            this._directory.Delete(recursive);
        }

        public void Refresh()
        {
            this._directory.Refresh();
        }

        public string Name
        {
            get { return this._directory.Name; }
        }
        public bool CanCreate
        {
            get { return !this.Exists; }
        }
        /// <summary>
        /// Renaming is reported as possible whether or not the directory exists.
        /// </summary>
        public bool CanRename
        {
            get { return true; }
        }
        public bool CanDelete
        {
            get { return this.Exists; }
        }
        public bool Exists
        {
            // Directory.Exists on the full path is asked on each call, so the answer stays current
            // even if the wrapped DirectoryInfo predates the directory.
            get { return Directory.Exists(this._directory.FullName); }
        }
        /// <summary>
        /// Rebuilds the full path from the chain of parents, outermost first, adding a backslash
        /// after each name that lacks one and ending with one. For C:\a\b the parents are a and
        /// C:\, giving C:\ then a\ then b\, so C:\a\b\.
        /// </summary>
        public string GetRootPath()
        {
            DirectoryInfo dir = this._directory.Parent;
            var parents = new List<DirectoryInfo>();

            while (dir != null)
            {
                parents.Add(dir);
                dir = dir.Parent;
            }

            var sb = new StringBuilder();

            for (var i = parents.Count - 1; i >= 0; i--)
            {
                var name = parents[i].Name;
                sb.Append(name);

                if (!name.EndsWith("\\"))
                {
                    sb.Append("\\");
                }
            }

            sb.Append(this.Name);

            if (!this.Name.EndsWith("\\"))
            {
                sb.Append("\\");
            }

            return sb.ToString();
        }

        public IEnumerable<IDirectoryInfo> GetDirectories(string searchPattern = null)
        {
            // The directory array is read at once, while the wrappers are created only as the
            // result is enumerated.
            if (searchPattern == null)
            {
                return this._directory.GetDirectories()
                    .Select(d => new DirectoryInfoWrapper(d));
            }
            return this._directory.GetDirectories(searchPattern)
                .Select(d => new DirectoryInfoWrapper(d));
        }

        /// <summary>
        /// Each segment is matched as a search pattern and the first match is followed, so a
        /// segment with wildcards takes whichever directory is listed first; the result becomes
        /// null as soon as a segment matches nothing.
        /// </summary>
        public IDirectoryInfo GetDirectory(string relativePath)
        {
            var directories = relativePath.Split('\\');
            IDirectoryInfo finalDirectory = this;
            foreach (var directory in directories)
            {
                finalDirectory = finalDirectory.GetDirectories(directory).FirstOrDefault();
                if (finalDirectory == null) { break; }
            }

            return finalDirectory;
        }

        public IEnumerable<IFileInfo> GetFiles(string searchPattern = null)
        {
            if (searchPattern == null)
            {
                return this._directory.GetFiles()
                    .Select(f => new FileInfoWrapper(f));
            }
            return this._directory.GetFiles(searchPattern)
                .Select(f => new FileInfoWrapper(f));
        }

        public IFileInfo GetFile(string relativePath)
        {
            var directories = relativePath.Split('\\');
            // The last segment is the file name and only the segments before it are walked as
            // directories; with no backslash the file is looked up directly in this directory.
            var fileName = directories[directories.Length - 1];
            IDirectoryInfo finalDirectory = this;
            for (var i = 0; i < directories.Length - 1; i++)
            {
                finalDirectory = finalDirectory.GetDirectories(directories[i]).FirstOrDefault();
                if (finalDirectory == null) { break; }
            }

            return finalDirectory == null ? null : finalDirectory.GetFiles(fileName).FirstOrDefault();
        }

        public IDirectoryInfo CreateSubDirectory(string relativePath)
        {
            var subDirectoryInfo = this._directory.CreateSubdirectory(relativePath);
            return new DirectoryInfoWrapper(subDirectoryInfo);
        }

        public IFileInfo CreateFile(string relativePath)
        {
            // A file in a missing directory is refused up front with DirectoryNotFoundException.
            if (!this.Exists)
            {
                throw new DirectoryNotFoundException();
            }

            // FileMode.CreateNew throws IOException when the file already exists, so an existing
            // file is not truncated.
            var filePath = Path.Combine(this._directory.FullName, relativePath);
            // Create the file and close the handle for now
            using (var _ = new FileStream(filePath, FileMode.CreateNew))
            { }

            // Return a fileInfo-wrapper
            return this.GetFiles(relativePath).FirstOrDefault();
        }

        public string[] GetDirectoryNames(string searchPattern = null)
        {
            return this.GetDirectories(searchPattern)?.Select(d => d.Name).ToArray() ?? new string[0];
        }

        public string[] GetFileNames(string searchPattern = null)
        {
            return this.GetFiles(searchPattern)?.Select(f => f.Name).ToArray() ?? new string[0];
        }

        public IDirectoryInfo Parent
        {
            get
            {
                var parentDirectory = this._directory.Parent;
                return parentDirectory != null ? new DirectoryInfoWrapper(parentDirectory) : null;
            }
        }
        /// <summary>
        /// Root wraps the volume root, for example C:\ for any directory on that drive.
        /// </summary>
        public IDirectoryInfo Root => new DirectoryInfoWrapper(this._directory.Root);
        public bool CanCreateSubDirectory => this.Exists;
        public bool CanCreateFile => this.Exists;
    }
}
