using System;
using System.IO;

namespace Zallevia.ToolSuite.Core.Data
{
    // MemoryDataSet hands each reader a view of its one memory stream.

    /// <summary>
    /// A read-only view of another stream: reading and seeking go to the inner stream, writing is refused, and
    /// disposing the view leaves the inner stream open for the next view.
    /// </summary>
    public sealed class ReadOnlyStream : Stream
    {
        private readonly Stream _inner;

        public ReadOnlyStream(Stream inner)
        {
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
        }

        public override bool CanRead => _inner.CanRead;
        public override bool CanSeek => _inner.CanSeek;
        public override bool CanWrite => false;
        public override long Length => _inner.Length;
        public override long Position { get => _inner.Position; set => _inner.Position = value; }
        public override void Flush() { }
        public override int Read(byte[] buffer, int offset, int count) => _inner.Read(buffer, offset, count);
        public override long Seek(long offset, SeekOrigin origin) => _inner.Seek(offset, origin);
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }
}
