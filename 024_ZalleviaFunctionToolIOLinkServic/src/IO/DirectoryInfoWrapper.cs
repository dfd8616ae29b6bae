/*
 * Wraps a System.IO.DirectoryInfo behind the DirectoryInfoBase contract, forwarding each operation
 * to the wrapped instance or to static File and Directory helpers. Subdirectories it returns are
 * new wrappers with Parent set to this instance, and files are wrapped in FileInfoWrapper. The
 * Can* properties are derived from a live Exists check, so they reflect the disk when read.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Common.Contract.IO;

namespace Zallevia.FunctionTool.IOLinkServices.IO
{
    internal class DirectoryInfoWrapper : DirectoryInfoBase
    {
        private readonly DirectoryInfo _directory;

        public DirectoryInfoWrapper(DirectoryInfo directory)
        {
            _directory = directory;
        }

        public override void Create()
        {
            _directory.Create();
        }

        public override void Rename(string newName)
        {
            // The target path stays in the same parent: C:\data\old renamed to "new" moves to
            // C:\data\new. With no parent, newName is passed to MoveTo unchanged.
            DirectoryInfo parent = _directory.Parent;
            _directory.MoveTo(parent != null
                ? Path.Combine(parent.FullName, newName)
                : newName);
        }

        public override void Delete()
        {
            _directory.Delete();
        }

        public override void Refresh()
        {
            _directory.Refresh();
        }

        public override string Name => _directory.Name;

        public override bool CanCreate => !Exists;

        public override bool CanRename => true;

        public override bool CanDelete => Exists;

        /// <summary>
        /// Checks the full path on the disk at each read, unlike DirectoryInfo.Exists, which keeps
        /// a cached value until Refresh.
        /// </summary>
        public override bool Exists => Directory.Exists(_directory.FullName);

        public override IEnumerable<IDirectoryInfo> GetDirectories(string searchPattern = null)
        {
            if (searchPattern == null)
            {
                // The framework call builds its array at once, but Select is deferred, so each
                // enumeration creates fresh wrappers.
                return _directory.GetDirectories().Select(d =>
                    new DirectoryInfoWrapper(d)
                    {
                        Parent = this
                    });
            }

            return _directory.GetDirectories(searchPattern).Select(d =>
                new DirectoryInfoWrapper(d)
                {
                    Parent = this
                });
        }

        public override IEnumerable<IFileInfo> GetFiles(string searchPattern = null)
        {
            if (searchPattern == null)
            {
                return _directory.GetFiles().Select(f => (IFileInfo)new FileInfoWrapper(f));
            }

            return _directory.GetFiles(searchPattern).Select(f => (IFileInfo)new FileInfoWrapper(f));
        }

        public override IDirectoryInfo CreateSubDirectory(string name)
        {
            return new DirectoryInfoWrapper(_directory.CreateSubdirectory(name))
            {
                Parent = this
            };
        }

        public override IFileInfo CreateFile(string name)
        {
            if (!Exists)
            {
                throw new DirectoryNotFoundException();
            }

            // File.Create truncates an existing file of that name. Disposing the returned stream
            // releases the handle before the file is listed.
            using (File.Create(Path.Combine(_directory.FullName, name)))
            {
            }

            // Finds the new file again by using its name as the search pattern.
            return GetFiles(name).FirstOrDefault();
        }

        public override void Delete(bool recursive)
        {
            _directory.Delete(recursive);
        }

        public override bool CanCreateSubDirectory => Exists;

        public override bool CanCreateFile => Exists;
    }
}
