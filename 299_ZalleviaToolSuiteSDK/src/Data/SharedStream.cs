using System;
using System.IO;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// A view of a stream that other views share: each view keeps its own position, reads and
    /// writes go to the common stream under its lock. Disposing a view leaves the common stream
    /// open and calls the optional callback.
    /// </summary>
    public class SharedStream : Stream
    {
        private readonly Stream _inner;
        private readonly Action<SharedStream> _onDisposed;
        private long _position;
        private bool _disposed;

        public SharedStream(Stream inner)
            : this(inner, null)
        {
        }

        public SharedStream(Stream inner, Action<SharedStream> onDisposed)
        {
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
            _onDisposed = onDisposed;
        }

        public override bool CanRead => !_disposed && _inner.CanRead;

        public override bool CanSeek => !_disposed && _inner.CanSeek;

        public override bool CanWrite => !_disposed && _inner.CanWrite;

        public override long Length
        {
            get
            {
                EnsureNotDisposed();
                lock (_inner)
                    return _inner.Length;
            }
        }

        public override long Position
        {
            get
            {
                EnsureNotDisposed();
                return _position;
            }
            set
            {
                EnsureNotDisposed();
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                _position = value;
            }
        }

        public override void Flush()
        {
            EnsureNotDisposed();
            lock (_inner)
                _inner.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            EnsureNotDisposed();
            lock (_inner)
            {
                _inner.Position = _position;
                var read = _inner.Read(buffer, offset, count);
                _position += read;
                return read;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            EnsureNotDisposed();
            lock (_inner)
            {
                _inner.Position = _position;
                _inner.Write(buffer, offset, count);
                _position += count;
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            EnsureNotDisposed();
            long target;
            switch (origin)
            {
                case SeekOrigin.Begin: target = offset; break;
                case SeekOrigin.Current: target = _position + offset; break;
                default: target = Length + offset; break;
            }

            if (target < 0) throw new IOException("An attempt was made to move the position before the beginning of the stream.");
            _position = target;
            return _position;
        }

        public override void SetLength(long value)
        {
            EnsureNotDisposed();
            lock (_inner)
                _inner.SetLength(value);
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                _onDisposed?.Invoke(this);
            }

            base.Dispose(disposing);
        }

        private void EnsureNotDisposed()
        {
            if (_disposed) throw new ObjectDisposedException(nameof(SharedStream));
        }
    }
}
