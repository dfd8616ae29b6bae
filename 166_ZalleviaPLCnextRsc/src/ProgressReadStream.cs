using System;
using System.IO;

namespace Zallevia.PLCnext.Rsc
{
    /// <summary>
    /// Read-only wrapper that reports, after each read, the bytes read so far and the length of the
    /// wrapped stream (-1 when it cannot seek and so has no known length). Connection turns the two
    /// into upload progress.
    /// </summary>
    internal sealed class ProgressReadStream : Stream
    {
        private readonly Stream _inner;
        private readonly Action<long, long> _onRead;
        private long _read;

        public ProgressReadStream(Stream inner, Action<long, long> onRead)
        {
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
            _onRead = onRead;
        }

        public override bool CanRead => _inner.CanRead;

        public override bool CanSeek => _inner.CanSeek;

        public override bool CanWrite => false;

        public override long Length => _inner.Length;

        public override long Position
        {
            get => _inner.Position;
            set => _inner.Position = value;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var read = _inner.Read(buffer, offset, count);
            _read += read;
            _onRead?.Invoke(_read, _inner.CanSeek ? _inner.Length : -1);
            return read;
        }

        public override long Seek(long offset, SeekOrigin origin) => _inner.Seek(offset, origin);

        public override void Flush()
        {
        }

        public override void SetLength(long value) => throw new NotSupportedException();

        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }
}
