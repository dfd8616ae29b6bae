using System;
using System.IO;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.Cloud.Interfaces
{
    public class MemoryBuffer : IBuffer
    {
        private readonly int _capacity;
        private byte[] _data;
        private InternalMemoryStream _stream;

        public MemoryBuffer(int capacity = 0)
        {
            _capacity = capacity;
            Name = string.Empty;
        }

        public MemoryBuffer(byte[] data)
        {
            _data = data;
            Name = string.Empty;
        }

        public void Dispose()
        {
            IsDisposed = true;
        }

        public string Name { get; set; }
        public string OriginalName { get; set; }
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Reads the number of bytes stored in the stream while one exists, else the array given
        /// to the constructor, else 0.
        /// </summary>
        public long Length => _stream?.ToArray().Length ?? _data?.Length ?? 0;

        public Stream Open()
        {
            EnsureNotDisposed();
            if (_stream == null)
            {
                _stream = _data != null
                    ? new InternalMemoryStream(_data)
                    : new InternalMemoryStream(_capacity);
                // From here on the content lives only in the stream's buffer.
                _data = null;
            }
            else if (_stream.IsDisposed)
            {
                // ToArray still returns the stored bytes after disposal, so the same bytes carry over
                // into the new stream.
                _stream = new InternalMemoryStream(_stream.ToArray());
            }
            else
            {
                throw new InvalidOperationException(
                    "Shared access not allowed - please dispose opened stream first!");
            }
            return _stream;
        }

        private void EnsureNotDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(Name);
            }
        }

        private class InternalMemoryStream : MemoryStream
        {
            public InternalMemoryStream(int capacity)
                : base(capacity)
            {
            }

            /// <summary>
            /// publiclyVisible is true so GetBuffer works on the stream. The stream
            /// wraps the given array without growing it, so writes cannot go past its length.
            /// </summary>
            public InternalMemoryStream(byte[] data)
                : base(data, 0, data.Length, true, true)
            {
            }

            /// <summary>
            /// Set only on an explicit Dispose, not from a finalizer. Open uses it to tell a closed
            /// stream, which may be replaced, from one still in use.
            /// </summary>
            public bool IsDisposed { get; private set; }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    IsDisposed = true;
                }

                base.Dispose(disposing);
            }
        }
    }
}
