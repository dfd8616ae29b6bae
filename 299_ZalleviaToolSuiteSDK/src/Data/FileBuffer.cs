/*
 * Hands out streams over one file and tracks which ones are still open. Open registers each stream
 * in _openStreams under a lock, and the callback given to CallbackStream takes it back out. IsOpen
 * reports whether any remain. Dispose closes whatever is still registered, and after that Open
 * throws. Derived classes must set FileInfo and ReadOnly first.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.ToolSuite.SDK.Data
{
    public abstract class FileBuffer : IBuffer, IDisposable
    {
        /// <summary>
        /// Locked on itself for every access, including the removal callbacks.
        /// </summary>
        private readonly HashSet<Stream> _openStreams = new HashSet<Stream>();
        private bool _isDisposed;

        public FileInfo FileInfo { get; protected set; }
        public bool IsOpen
        {
            get
            {
                lock (_openStreams)
                {
                    return _openStreams.Count > 0;
                }
            }
        }

        public bool ReadOnly { get; protected set; }
        public string Name { get; set; }
        public bool IsDisposed => _isDisposed;

        ~FileBuffer()
        {
            Dispose(false);
        }

        public bool Exists
        {
            get
            {
                // FileInfo caches its state, so Refresh is needed to see changes made on disk
                // since it was last read.
                FileInfo.Refresh();

                return FileInfo.Exists;
            }
        }

        public long Length
        {
            get
            {
                FileInfo.Refresh();

                return FileInfo.Length;
            }
        }

        public Stream Open()
        {
            EnsureNotDisposed();

            Stream stream;

            lock (_openStreams)
            {
                // Read-only buffers open an existing file for reading, and FileMode.Open throws if
                // the file is missing. Writable buffers create the file if needed. Both use
                // FileShare.Read, which lets other handles read but not write.
                stream = ReadOnly
                    ? new CallbackStream(FileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read), s =>
                    {
                        lock (_openStreams)
                        {
                            _openStreams.Remove(s);
                        }
                    })
                    : new CallbackStream(FileInfo.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read), s =>
                    {
                        lock (_openStreams)
                        {
                            _openStreams.Remove(s);
                        }
                    });
                _openStreams.Add(stream);
            }

            return stream;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;

            try
            {
                lock (_openStreams)
                {
                    // Disposing a stream can run its removal callback, which edits the set.
                    // Iterating a copy avoids changing the set mid-enumeration, and the Monitor
                    // lock is reentrant on this thread.
                    foreach (var stream in new List<Stream>(_openStreams))
                    {
                        stream.Dispose();
                    }

                    _openStreams.Clear();
                }
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        private void EnsureNotDisposed()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(Name);
            }
        }
    }
}
