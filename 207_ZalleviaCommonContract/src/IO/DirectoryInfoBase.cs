using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zallevia.Common.Contract.IO
{
    /// <summary>
    /// Base of the repository's directories: the navigation members of <see cref="IDirectoryInfo"/> built on the
    /// members each kind of directory supplies.
    /// </summary>
    public abstract class DirectoryInfoBase : IDirectoryInfo
    {
        private static readonly char[] Separators = { '\\', '/' };

        public abstract string Name { get; }
        public abstract bool CanCreate { get; }
        public abstract bool CanRename { get; }
        public abstract bool CanDelete { get; }
        public abstract bool Exists { get; }
        public abstract bool CanCreateSubDirectory { get; }
        public abstract bool CanCreateFile { get; }

        public abstract void Create();
        public abstract void Rename(string newName);
        public abstract void Delete();
        public abstract void Refresh();
        public abstract IEnumerable<IDirectoryInfo> GetDirectories(string searchPattern = null);
        public abstract IEnumerable<IFileInfo> GetFiles(string searchPattern = null);
        public abstract IDirectoryInfo CreateSubDirectory(string relativePath);
        public abstract IFileInfo CreateFile(string relativePath);
        public abstract void Delete(bool recursive);

        public virtual IDirectoryInfo Parent { get; set; }

        public IDirectoryInfo Root => Parent?.Root ?? this;

        public string GetRootPath()
        {
            return Parent == null ? string.Empty : Path.Combine(Parent.GetRootPath(), Name);
        }

        public string[] GetDirectoryNames(string searchPattern = null)
        {
            return GetDirectories(searchPattern).Select(d => d.Name).ToArray();
        }

        public string[] GetFileNames(string searchPattern = null)
        {
            return GetFiles(searchPattern).Select(f => f.Name).ToArray();
        }

        /// <summary>
        /// Walks the relative path ('\' or '/' separated) down from this directory; a missing step throws.
        /// </summary>
        public IDirectoryInfo GetDirectory(string relativePath)
        {
            IDirectoryInfo current = this;
            foreach (var part in (relativePath ?? string.Empty).Split(Separators, StringSplitOptions.RemoveEmptyEntries))
            {
                var name = part;
                current = current.GetDirectories().FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase))
                          ?? throw new DirectoryNotFoundException(relativePath);
            }

            return current;
        }

        /// <summary>
        /// The file at the relative path, or null when its directory or the file is missing.
        /// </summary>
        public IFileInfo GetFile(string relativePath)
        {
            var parts = (relativePath ?? string.Empty).Split(Separators, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return null;
            }

            IDirectoryInfo directory;
            try
            {
                directory = GetDirectory(string.Join("/", parts.Take(parts.Length - 1)));
            }
            catch (DirectoryNotFoundException)
            {
                return null;
            }

            var fileName = parts[parts.Length - 1];
            return directory.GetFiles().FirstOrDefault(f => string.Equals(f.Name, fileName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
