using System;
using System.IO;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// Passes every call to an inner stream and calls back once when it is disposed, so that
    /// FileBuffer knows which of its streams are still open.
    /// </summary>
    public sealed class CallbackStream : Stream
    {
        private readonly Stream _inner;
        private Action<Stream> _onDisposed;

        public CallbackStream(Stream inner, Action<Stream> onDisposed)
        {
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
            _onDisposed = onDisposed;
        }

        public override bool CanRead => _inner.CanRead;
        public override bool CanSeek => _inner.CanSeek;
        public override bool CanWrite => _inner.CanWrite;
        public override long Length => _inner.Length;
        public override long Position { get => _inner.Position; set => _inner.Position = value; }
        public override void Flush() => _inner.Flush();
        public override int Read(byte[] buffer, int offset, int count) => _inner.Read(buffer, offset, count);
        public override long Seek(long offset, SeekOrigin origin) => _inner.Seek(offset, origin);
        public override void SetLength(long value) => _inner.SetLength(value);
        public override void Write(byte[] buffer, int offset, int count) => _inner.Write(buffer, offset, count);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
                var callback = _onDisposed;
                _onDisposed = null;
                callback?.Invoke(this);
            }
            base.Dispose(disposing);
        }
    }
}
