// The drive plug-ins' firmware headers read their files through these and report unreadable files with them.
using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement
{
    /// <summary>A file a document could not read; the message is a translation key or a text.</summary>
    [Serializable]
    public class DocumentException : Exception
    {
        public DocumentException(string message)
            : base(message)
        {
        }

        public DocumentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>A stream over another one that leaves it open when it is closed (readers close their stream).</summary>
    public class NonClosingStreamWrapper : Stream
    {
        private readonly Stream inner;

        public NonClosingStreamWrapper(Stream inner)
        {
            if (inner == null) throw new ArgumentNullException("inner");
            this.inner = inner;
        }

        public override bool CanRead { get { return inner.CanRead; } }
        public override bool CanSeek { get { return inner.CanSeek; } }
        public override bool CanWrite { get { return inner.CanWrite; } }
        public override long Length { get { return inner.Length; } }

        public override long Position
        {
            get { return inner.Position; }
            set { inner.Position = value; }
        }

        public override void Flush() { inner.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { return inner.Read(buffer, offset, count); }
        public override long Seek(long offset, SeekOrigin origin) { return inner.Seek(offset, origin); }
        public override void SetLength(long value) { inner.SetLength(value); }
        public override void Write(byte[] buffer, int offset, int count) { inner.Write(buffer, offset, count); }

        protected override void Dispose(bool disposing)
        {
            // the inner stream stays open
            if (disposing) inner.Flush();
        }
    }
}
