/*
 * Presents an SQLite blob as a seekable, readable and writable Stream. It keeps its own position,
 * asks the blob for its size on every Length call, and passes reads and writes to the blob at that
 * position. The stream cannot grow: SetLength is ignored and Position may not pass Length. Close
 * runs the optional callback after the base close.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace Zallevia.MyProjects.Datastore.Entities
{
    public class SQLiteBlobStream : Stream
    {
        #region Private variables

        /// <summary>
        /// Receives this stream after Close, so the owner can react to the stream being closed.
        /// </summary>
        private readonly Action<Stream> _closedCallback;
        private readonly SQLiteBlob _blob;
        private long _position;

        #endregion

        #region Construction

        public SQLiteBlobStream(SQLiteBlob blob, Action<Stream> closedCallback = null)
        {
            _blob = blob;
            _closedCallback = closedCallback;
        }

        #endregion

        #region Stream overrides

        /// <summary>
        /// Nothing is buffered here; each Write goes straight to the blob.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Every origin goes through the Position setter, so for a blob of 100 bytes Seek(10,
        /// SeekOrigin.End) throws IOException.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            switch (origin)
            {
                case SeekOrigin.Begin:
                    Position = offset;
                    break;

                case SeekOrigin.Current:
                    Position += offset;
                    break;

                case SeekOrigin.End:
                    Position = Length + offset;
                    break;
            }

            return Position;
        }

        public override void Close()
        {
            base.Close();

            _closedCallback?.Invoke(this);
        }

        public override void SetLength(long value)
        {
        }

        /// <summary>
        /// count is clamped to the bytes that are left: with 100 bytes, position 90 and count 20,
        /// only 10 are read and returned, and at the end 0 is returned. The offset check runs
        /// before clamping, the bounds check after it.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (offset >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("offset");
            }

            var blobSize = _blob.GetCount();
            var blobPosition        = (int) Position;

            if (blobPosition + count > blobSize)
            {
                count = blobSize - blobPosition;
            }

            if (count <= 0)
            {
                return 0;
            }

            if (offset + count > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            if (offset == 0)
            {
                _blob.Read(buffer, count, blobPosition);
            }
            else
            {
                // The blob call takes no buffer offset, so a nonzero offset reads into a temporary
                // array and then copies it into place.
                var bfr = new byte[count];
                _blob.Read(bfr, count, blobPosition);
                bfr.CopyTo(buffer, offset);
            }

            Position += count;

            return count;
        }

        /// <summary>
        /// count is not clamped here, so writing past the blob's size is left to SQLiteBlob.Write.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (offset >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("offset");
            }

            if (offset + count > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            if (offset == 0)
            {
                _blob.Write(buffer, count, (int) Position);
            }
            else
            {
                var newBuffer = new byte[count];
                Array.Copy(buffer, offset, newBuffer, 0, count);
                _blob.Write(newBuffer, count, (int) Position);
            }

            Position += count;
        }

        public override bool CanRead { get { return true; } }

        public override bool CanSeek { get { return true; } }

        public override bool CanWrite { get { return true; } }

        public override long Length { get { return _blob.GetCount(); } }

        public override long Position
        {
            get
            {
                return _position;
            }
            set
            {
                if (value > Length)
                {
                    throw new IOException("Position cannot be set beyond length!!");
                }

                _position = value;
            }
        }

        #endregion
    }
}
