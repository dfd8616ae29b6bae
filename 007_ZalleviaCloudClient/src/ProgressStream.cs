namespace Zallevia.Cloud.Client
{
    using System;
    using System.IO;

    /// <summary>
    /// Wraps a stream and reports every read and write with the position reached (the running byte
    /// count where the stream can't seek).
    /// </summary>
    public sealed class ProgressStream : Stream
    {
        private readonly Stream innerStream;
        private readonly long streamLength;
        private long bytesMoved;

        public ProgressStream( Stream stream ) : this( stream, -1 )
        {
        }

        public ProgressStream( Stream stream, long length )
        {
            if (stream == null)
            {
                throw new ArgumentNullException( nameof( stream ) );
            }

            this.innerStream = stream;
            this.streamLength = length;
        }

        /// <summary>
        /// Raised after bytes were read from the wrapped stream.
        /// </summary>
        public event ProgressStreamReportDelegate BytesRead;

        /// <summary>
        /// Raised after bytes were written to the wrapped stream.
        /// </summary>
        public event ProgressStreamReportDelegate BytesWritten;

        public override bool CanRead => this.innerStream.CanRead;

        public override bool CanSeek => this.innerStream.CanSeek;

        public override bool CanWrite => this.innerStream.CanWrite;

        public override long Length => this.innerStream.Length;

        public override long Position
        {
            get => this.innerStream.Position;
            set => this.innerStream.Position = value;
        }

        public override void Flush()
        {
            this.innerStream.Flush();
        }

        public override int Read( byte[] buffer, int offset, int count )
        {
            var read = this.innerStream.Read( buffer, offset, count );
            if (read > 0)
            {
                this.report( this.BytesRead, read );
            }

            return read;
        }

        public override void Write( byte[] buffer, int offset, int count )
        {
            this.innerStream.Write( buffer, offset, count );
            this.report( this.BytesWritten, count );
        }

        public override long Seek( long offset, SeekOrigin origin )
        {
            return this.innerStream.Seek( offset, origin );
        }

        public override void SetLength( long value )
        {
            this.innerStream.SetLength( value );
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                this.innerStream.Dispose();
            }

            base.Dispose( disposing );
        }

        private void report( ProgressStreamReportDelegate handler, int count )
        {
            this.bytesMoved += count;
            // A reader may go over a seekable stream more than once (the blob upload reads it for its
            // checksum first): the position is then the stream's own.
            var position = this.innerStream.CanSeek ? this.innerStream.Position : this.bytesMoved;
            handler?.Invoke( this, new ProgressStreamReportEventArgs( count, position, this.totalLength() ) );
        }

        private long totalLength()
        {
            if (this.streamLength >= 0)
            {
                return this.streamLength;
            }

            return this.innerStream.CanSeek ? this.innerStream.Length : -1;
        }
    }

    /// <summary>
    /// Progress of a <see cref="ProgressStream"/>: bytes of the last step, bytes so far and the total (-1 when unknown).
    /// </summary>
    public sealed class ProgressStreamReportEventArgs : EventArgs
    {
        public ProgressStreamReportEventArgs( int bytesMoved, long streamPosition, long streamLength )
        {
            this.BytesMoved = bytesMoved;
            this.StreamPosition = streamPosition;
            this.StreamLength = streamLength;
        }

        public int BytesMoved { get; }

        public long StreamPosition { get; }

        public long StreamLength { get; }
    }
}
