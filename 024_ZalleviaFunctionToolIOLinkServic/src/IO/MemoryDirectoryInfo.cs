/*
 * Holds a directory tree in memory as lists of child directories and MemoryFileInfo objects, and
 * can build such a tree from a ZIP archive. FromZipStream walks the archive entries, creates or
 * reuses one subdirectory per path segment and copies each entry's bytes into a new in-memory
 * file. A file removes itself through the internal RemoveFile when it is deleted, which clears its
 * Directory link and releases its data. Dispose releases every file and subdirectory in the tree.
 */
using Zallevia.Common.Contract.IO;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.FunctionTool.IOLinkServices.IO
{
    /// <summary>
    /// DirectoryInfo die im Hauptspeicher liegt
    /// </summary>
    public sealed class MemoryDirectoryInfo : DirectoryInfoBase, IDisposable
    {
        private readonly List<MemoryDirectoryInfo> _subDirectories;
        private readonly List<MemoryFileInfo> _files;
        string _name;
        IDirectoryInfo _parent;
        /// <summary>
        /// Erzeugt eine DirectoryInfo-Objekt von einem ZIP-File
        /// </summary>
        public static MemoryDirectoryInfo FromZipFile(IFileInfo zipFile)
        {
            // The using disposes the ZIP stream here, because FromZipStream leaves it open.
            using (var zipStream = zipFile.OpenRead())
                return FromZipStream(zipStream, zipFile.Name);
        }
        /// <summary>
        /// Erzeugt eine DirectoryInfo-Objekt von einem ZIP-File Stream
        /// </summary>
        public static MemoryDirectoryInfo FromZipStream(Stream zipStream, string name = null)
        {
            MemoryDirectoryInfo root = new MemoryDirectoryInfo(name ?? string.Empty);
            // IsStreamOwner is false, so disposing the ZipInputStream does not close the caller's
            // stream.
            using (ZipInputStream inputStream = new ZipInputStream(zipStream)
            {
                IsStreamOwner = false,
            })
            {
                ZipEntry zipEntry;
                while ((zipEntry = inputStream.GetNextEntry()) != null)
                {
                    // Directory entries are skipped and folders are made only from file paths, so
                    // an empty folder in the archive does not appear in the tree.
                    if (!zipEntry.IsDirectory)
                    {
                        // create Directories if needed
                        var path = zipEntry.Name.Split('/');
                        var dir = (IDirectoryInfo)root;
                        // Example: the entry "a/b/c.txt" splits into ["a","b","c.txt"]; the loop
                        // visits "a" and "b", reusing existing folders or creating them, and the
                        // last segment becomes the file name.
                        for (var i = 0; i < path.Length - 1; i++)
                        {
                            var relPathItem = path[i];
                            dir = dir.GetDirectory(relPathItem) ?? dir.CreateSubDirectory(relPathItem);
                        }
                        // copy the file
                        using (var target = dir.CreateFile(path.Last()).OpenWrite(true))
                            inputStream.CopyTo(target);
                    }
                }
            }
            return root;
        }

        public MemoryDirectoryInfo()
        {
            _subDirectories = new List<MemoryDirectoryInfo>();
            _files = new List<MemoryFileInfo>();
        }
        public MemoryDirectoryInfo(string name):this()
        {
            _name = name;
        }
        public override void Create()
        {
            throw new InvalidOperationException("Already created");
        }

        public override void Rename(string newName)
        {
            _name = newName;
        }

        public override void Delete()
        {
            // Only detaches this directory from a MemoryDirectoryInfo parent; its files and
            // subdirectories are not disposed. A root directory has no parent, so nothing happens.
            var parent = Parent as MemoryDirectoryInfo;
            if (parent?._subDirectories.Remove(this) == true)
                _parent = null;
        }

        public override void Refresh()
        {            
        }
        /// <summary>
        /// Returns false and leaves the file untouched when it is not in this directory; otherwise
        /// it unlinks the file and releases its data.
        /// </summary>
        internal bool RemoveFile(MemoryFileInfo file)
        {
            var res = _files.Remove(file);
            if(res)
            {
                file.Directory = null;
                file.Dispose();
            }
            return res;
        }
        /// <summary>
        /// Name des Verzeichnisses
        /// </summary>
        public override string Name
        {
            get
            {
                return _name;
            }
        }

        public override bool CanCreate
        {
            get
            {
                return false;
            }
        }

        public override bool CanRename
        {
            get
            {
                return true;
            }
        }

        public override bool CanDelete
        {
            get
            {
                // The root has no parent and cannot be deleted.
                return Parent != null;
            }
        }

        public override bool Exists
        {
            get
            {
                // An in-memory directory counts as existing for its whole lifetime; Create
                // therefore throws.
                return true;
            }
        }
        /// <summary>
        /// Greift auf die Unterverzeichnisse zu
        /// </summary>
        /// <param name="searchPattern"></param>
        /// <returns>Leit mit Unterverzeichnis-Zugriffs-Objekten</returns>
        public override IEnumerable<IDirectoryInfo> GetDirectories(string searchPattern = null)
        {
            // Returns a new list or array, so callers can delete or create directories while
            // iterating the result.
            if (searchPattern == null)
                return _subDirectories.ToList();
            var regexPattern = WildCardToRegular(searchPattern);
            return _subDirectories.Where(d => Regex.IsMatch(d.Name, regexPattern, RegexOptions.IgnoreCase)).ToArray();
        }
        /// <summary>
        /// Greift auf die Dateien im Verzeichnis zu
        /// </summary>
        public override IEnumerable<IFileInfo> GetFiles(string searchPattern = null)
        {
            if (searchPattern == null)
                return _files.ToList();
            var regexPattern = WildCardToRegular(searchPattern);

            return _files.Where(f => Regex.IsMatch(f.Name, regexPattern, RegexOptions.IgnoreCase)).ToArray();
        }
        /// <summary>
        /// wandelt WildCards in einen regulären Expressions um.
        /// </summary>
        static string WildCardToRegular(string value)
        {
            // Example: "*.json" is escaped to "\*\.json" and becomes "^.*\.json$"; each "?"
            // matches one character. The anchors force a whole-name match, which the callers
            // perform ignoring case.
            return "^" + Regex.Escape(value).
                Replace("\\?", ".").
                Replace("\\*", ".*") + "$";
        }
        /// <summary>
        /// Erzeugt ein neues Unterverzeichnis
        /// </summary>
        public override IDirectoryInfo CreateSubDirectory(string relativePath)
        {
            // The name is stored as given, without splitting on path separators, and no check is
            // made for an existing directory with the same name.
            var subDir = new MemoryDirectoryInfo(relativePath)
            {
                _parent = this,
            };
            _subDirectories.Add(subDir);
            return subDir;
        }
        /// <summary>
        /// Erzeugt ein Datei im Verzeichnis
        /// </summary>
        public override IFileInfo CreateFile(string name)
        {
            // Only backslashes are rejected; a name that already exists in the directory is added
            // as a second entry.
            if (name.Contains("\\"))
                throw new InvalidOperationException("MemoryDirectoryInfo.CreateFile() does not support relative paths !!");
            var file = new MemoryFileInfo(name)
            {
                Directory = this,
            };
            _files.Add(file);
            return file;
        }
        /// <summary>
        /// Löscht das Verzeichnis.
        /// </summary>
        public override void Delete(bool recursive)
        {
            // The recursive flag is ignored; the behavior is the same as Delete().
            Delete();
        }

        public override IDirectoryInfo Parent
        {
            get
            {
                return _parent;
            }
        }
        /// <summary>
        /// Deletes all files and directories unrecoverable
        /// </summary>
        public void Dispose()
        {
            // MemoryFileInfo.Dispose does not modify this list, so iterating it while disposing
            // each file is valid; the list is cleared afterwards.
            foreach (var file in _files)
                file.Dispose();
            _files.Clear();
            foreach (var subDir in _subDirectories)
                subDir.Dispose();
            _subDirectories.Clear();
        }

        public override bool CanCreateSubDirectory
        {
            get
            {
                return true;
            }
        }

        public override bool CanCreateFile
        {
            get
            {
                return true;
            }
        }
    }
}
