/*
 * Keeps a directory tree and its files entirely in memory behind the IDirectoryInfo and IFileInfo
 * abstractions. A MemoryDirectoryInfo owns lists of child directories and files.
 * CreateSubDirectory and CreateFile add to these lists and point the child back at this directory,
 * while Delete on a child removes it from its parent's list and clears that link. Each
 * MemoryFileInfo holds its content in one MemoryStream, and every OpenRead or OpenWrite hands out
 * a new SharedStream over that same stream. Nothing is kept on disk, so Refresh has no work to do
 * and a directory always reports that it exists.
 */
using Zallevia.Common.Contract.IO;
using Zallevia.ToolSuite.SDK.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.FunctionTool.APServices.ApddHandling.IO
{
    public sealed class MemoryDirectoryInfo : DirectoryInfoBase
    {
        /// <summary>
        /// Children keep their insertion order, and names are not checked for duplicates, so two
        /// entries may share a name.
        /// </summary>
        private readonly List<MemoryDirectoryInfo> _subDirectories;
        private readonly List<MemoryFileInfo> _files;

        private string _name;
        /// <summary>
        /// Only the parent's CreateSubDirectory sets this, and Delete clears it. A directory built
        /// directly with a constructor has no parent and acts as a root.
        /// </summary>
        private IDirectoryInfo _parent;

        public MemoryDirectoryInfo()
        {
            _subDirectories = new List<MemoryDirectoryInfo>();
            _files = new List<MemoryFileInfo>();
        }

        public MemoryDirectoryInfo(string name)
            : this()
        {
            _name = name;
        }

        public override void Create()
        {
            // A memory directory exists from the moment it is constructed, so there is nothing to
            // create. CanCreate returns false to match.
            throw new InvalidOperationException("Already created");
        }

        public override void Rename(string newName)
        {
            _name = newName;
        }

        public override void Delete()
        {
            // Deleting only unlinks this node from its parent. A root, or a directory whose parent
            // is of another type, is left untouched. Its own children stay attached to it, so the
            // whole subtree leaves with it.
            var parentMemoryDicector = Parent as MemoryDirectoryInfo;
            if (parentMemoryDicector == null)
                return;

            if (parentMemoryDicector._subDirectories.Remove(this))
                _parent = null;
        }

        public override void Refresh()
        {
        }

        /// <summary>
        /// Clears the file's Directory link only if the file was really in this list, and returns
        /// whether it was.
        /// </summary>
        internal bool RemoveFile(MemoryFileInfo file)
        {
            var remove = _files.Remove(file);
            if (remove)
                file.Directory = null;

            return remove;
        }

        #region FileSystemInfoBase overrides

        public override string Name
        {
            get { return _name; }
        }

        public override bool CanCreate
        {
            get { return false; }
        }

        public override bool CanRename
        {
            get { return true; }
        }

        public override bool CanDelete
        {
            get { return Parent != null; }
        }

        public override bool Exists
        {
            get { return true; }
        }

        public override IEnumerable<IDirectoryInfo> GetDirectories(string searchPattern = null)
        {
            // Both branches return a copy, so callers cannot change the internal list, and later
            // additions do not show up in an earlier result.
            if (searchPattern == null)
                return _subDirectories.ToList();

            var regexPattern = WildCardToRegular(searchPattern);
            return _subDirectories.Where(d => Regex.IsMatch(d.Name, regexPattern, RegexOptions.IgnoreCase)).ToArray();
        }

        public override IEnumerable<IFileInfo> GetFiles(string searchPattern = null)
        {
            if (searchPattern == null)
                return _files.ToList();

            var regexPattern = WildCardToRegular(searchPattern);
            return _files.Where(f => Regex.IsMatch(f.Name, regexPattern, RegexOptions.IgnoreCase)).ToArray();
        }

        /// <summary>
        /// Turns a wildcard into an anchored regex. For example, Regex.Escape turns "*.xml" into
        /// "\*\.xml", the replacements then give "^.*\.xml$", and each ? becomes a single-character
        /// dot.
        /// </summary>
        private static string WildCardToRegular(string value)
        {
            return "^" + Regex.Escape(value).
              Replace("\\?", ".").
              Replace("\\*", ".*") + "$";
        }

        #endregion FileSystemInfoBase overrides

        #region IDirectoryInfoEx Members

        public override IDirectoryInfo CreateSubDirectory(string relativePath)
        {
            // The whole argument becomes the new directory's name and is not split into path
            // segments. The parent link is set before the child joins the list.
            var subDir = new MemoryDirectoryInfo(relativePath) { _parent = this };
            _subDirectories.Add(subDir);
            return subDir;
        }

        public override IFileInfo CreateFile(string name)
        {
            // Files are created only directly in this directory, so a name containing a backslash
            // is rejected. Any other name is stored as given.
            if (name.Contains("\\"))
                throw new InvalidOperationException("MemoryDirectoryInfo.CreateFile() does not support relative paths !!");

            var file = new MemoryFileInfo(name) { Directory = this };
            _files.Add(file);
            return file;
        }

        /// <summary>
        /// The recursive flag changes nothing, because unlinking a directory already takes its
        /// subtree with it.
        /// </summary>
        public override void Delete(bool recursive)
        {
            Delete();
        }

        public override IDirectoryInfo Parent
        {
            get { return _parent; }
        }

        public override bool CanCreateSubDirectory
        {
            get { return true; }
        }

        public override bool CanCreateFile
        {
            get { return true; }
        }

        #endregion IDirectoryInfoEx Members
    }

    public class MemoryFileInfo : IFileInfo
    {
        /// <summary>
        /// Holds the file content. Delete sets it to null, and Create makes a new empty stream only
        /// in that case.
        /// </summary>
        private MemoryStream _innerStream;

        /// <summary>
        /// A MemoryStream built over a supplied array has a fixed size, so writes cannot grow the
        /// content past the length of data.
        /// </summary>
        public MemoryFileInfo(string name, byte[] data)
        {
            _innerStream = new MemoryStream(data);
            Name = name;
        }

        public MemoryFileInfo(string name)
        {
            _innerStream = new MemoryStream();
            Name = name;
        }

        #region IFileInfoEx Members

        public void Create()
        {
            if (_innerStream == null)
                _innerStream = new MemoryStream();
        }

        public void Rename(string newName)
        {
            Name = newName;
        }

        public void Delete()
        {
            var directory = Directory as MemoryDirectoryInfo;
            if (directory != null)
                directory.RemoveFile(this);
            _innerStream = null;
        }

        public void Refresh()
        {
        }

        public string Name { get; private set; }

        public bool CanCreate
        {
            get { return false; }
        }

        public bool CanRename
        {
            get { return true; }
        }

        public bool CanDelete
        {
            get { return Directory != null; }
        }

        public bool Exists
        {
            get
            {
                // Inside a memory directory, existence is decided by looking the name up there. A
                // file with no such directory exists while it still has content.
                var directory = Directory as MemoryDirectoryInfo;
                return directory != null ? directory.GetFile(Name) != null : _innerStream != null;
            }
        }

        public Stream OpenRead()
        {
            // Each call wraps the same inner stream, so all readers and writers of this file share
            // one buffer.
            return new SharedStream(_innerStream);
        }

        public Stream OpenWrite(bool append)
        {
            var stream = new SharedStream(_innerStream);
            // When appending, writing starts at the end. Otherwise it starts at the beginning and
            // overwrites the existing bytes.
            stream.Seek(0, append ? SeekOrigin.End : SeekOrigin.Begin);
            return stream;
        }

        public IDirectoryInfo Directory { get; internal set; }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public long Length
        {
            get { return _innerStream.Length; }
        }

        #endregion IFileInfoEx Members

        public override string ToString()
        {
            return "Memory: " + Name;
        }
    }
}
