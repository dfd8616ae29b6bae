using Zallevia.Common.Contract.IO;
using Zallevia.ToolSuite.SDK.Data;
using System;
using System.IO;

namespace Zallevia.FunctionTool.IOLinkServices.IO
{
    /// <summary>
    /// Datei die im Haspeicher liegt
    /// </summary>
    public class MemoryFileInfo : IFileInfo, IFileSystemInfo, IDisposable
    {
        /// <summary>
        /// A null stream marks the file as deleted or disposed, so Exists, Length and the Open
        /// methods all test it.
        /// </summary>
        private MemoryStream _innerStream;
        //
        // Summary:
        //     Erzeugt eine Datei aus den Daten im Argumentenbereich
        //
        // Parameters:
        //   name:
        //     Name der Datei
        //
        //   data:
        //     Initialdaten der Datei
        //
        // Remarks:
        //     ownership (!!!!) goes to MemoryFileInfo
        public MemoryFileInfo(string name, byte[] data)
        {
            _innerStream = new MemoryStream(data);
            Name = name;
        }
        /// <summary>
        /// Erzeugt eine leere Datei
        /// </summary>
        public MemoryFileInfo(string name)
        {
            _innerStream = new MemoryStream();
            Name = name;
        }
        /// <summary>
        /// Erzeugt die Datei.
        /// </summary>
        public void Create()
        {
            // This recreates an empty stream after Delete or Dispose, even though CanCreate
            // reports false.
            if (_innerStream == null)
                _innerStream = new MemoryStream();
        }
        /// <summary>
        /// Ändert den Namen der Datei.
        /// </summary>
        public void Rename(string newName)
        {
            Name = newName;
        }
        /// <summary>
        /// Löscht die Datei.
        /// </summary>
        public void Delete()
        {
            var dir = Directory as MemoryDirectoryInfo;
            // The file is removed from its folder first; RemoveFile also disposes this file, so
            // the two lines after it are for files that have no folder.
            dir?.RemoveFile(this);
            _innerStream?.Dispose();
            _innerStream = null;
        }
        /// <summary>
        /// Refresh to prepare info.
        /// </summary>
        public void Refresh()
        {
        }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; private set; }

        public bool CanCreate
        {
            get
            {
                return false;
            }
        }

        public bool CanRename
        {
            get
            {
                return true;
            }
        }

        public bool CanDelete
        {
            get
            {
                return Directory != null;
            }
        }

        public bool Exists
        {
            get
            {
                var dir = Directory as MemoryDirectoryInfo;
                if (dir != null)
                    return dir.GetFile(Name) != null;

                return _innerStream != null;
            }
        }

        /// <summary>
        /// Returns the data streams. always provides a new read stream
        /// </summary>
        public Stream OpenRead()
        {
            // Each call wraps the same backing stream, so readers and writers share one set of
            // data.
            if (_innerStream != null)
                return new SharedStream(_innerStream, null);
            throw new ObjectDisposedException("Alread disposed!");
        }
        /// <summary>
        /// Returns the data streams. always provides a new write stream
        /// </summary>
        public Stream OpenWrite(bool append)
        {
            if (_innerStream == null)
                throw new ObjectDisposedException("Already disposed!");
            var ret = new SharedStream(_innerStream, null);
            // Without append the position goes to the start and the old length stays, so writing
            // fewer bytes leaves stale bytes at the end.
            ret.Seek(0,append?SeekOrigin.End:SeekOrigin.Begin);
            return ret;
        }
        /// <summary>
        /// Returns the underlaying buffer
        /// </summary>
        public byte[] GetBuffer()
        {
            // GetBuffer can return more bytes than Length because of unused capacity; only the
            // first Length bytes are file data.
            return _innerStream?.GetBuffer() ?? Array.Empty<byte>();
        }
        /// <summary>
        /// Returns the data as  byte array
        /// </summary>
        public byte[] ToArray()
        {
            // Returns null after disposal, unlike GetBuffer, which returns an empty array.
            return _innerStream?.ToArray();
        }
        public IDirectoryInfo Directory { get; internal set; }
        /// <summary>
        /// Gets a value indicating whether is read only. Is False always
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Länge in Byte der Datei
        /// </summary>
        public long Length
        {
            get
            {
                return _innerStream?.Length ?? 0;
            }
        }
        /// <summary>
        /// Releases the data held in memory.
        /// </summary>
        public void Dispose()
        {
            _innerStream?.Dispose();
            _innerStream = null;
        }
        public override string ToString()
        {
            return "Memory: " + Name;
        }
    }
}
