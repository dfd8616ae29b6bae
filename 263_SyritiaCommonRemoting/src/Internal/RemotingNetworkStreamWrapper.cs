/*
 * Wraps a NetworkStream as a forward-only Stream that pulls bytes already waiting on the socket
 * into a private read buffer, before reads and around every write. Read and ReadByte serve from
 * that buffer first and fall back to the wrapped stream only when it is empty. Write sends data in
 * pieces no larger than writeChunkSizeBytes and drains incoming data between pieces. Seeking,
 * Length and Position throw InvalidOperationException. After Dispose the wrapped stream reference
 * is null, and every public member except Close and Dispose then throws ObjectDisposedException.
 */
using System;
using System.IO;
using System.Net.Sockets;
using Syritia.CommonRemoting;
using System.ComponentModel;

namespace Syritia.CommonRemoting.Internal
{
    // Note: This class is a replacement for the standard networkStream class used by C# remoting and
    // the syritiaRemoting1 framework to avoid the situation that Close() of NetworkStream
    // uses shutdown, but does not wait for the remote side to reply with a shutdown.

    /// <summary>
    /// This class represents a stream for network communication.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class RemotingNetworkStreamWrapper : Stream
    {
        #region Fields

        /// <summary>
        /// Becomes null on Dispose. Every public member checks it to detect use after disposal.
        /// </summary>
        private NetworkStream wrappedStream;

        /// <summary>
        /// Bytes already taken from wrappedStream. Valid data always sits at indices 0 to
        /// bytesInReadBuffer - 1 and is kept at the front by shifting after each read.
        /// </summary>
        private byte[] readBuffer;
        private int bytesInReadBuffer;
        /// <summary>
        /// Upper bound for each wrappedStream.Write call made by Write. It is zero after disposal.
        /// </summary>
        private int writeChunkSizeBytes;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RemotingNetworkStreamWrapper class.
        /// </summary>
        /// <param name="wrappedStream">Underlying stream</param>
        /// <param name="bufferSizeBytes">Maximum size of the read buffer for incoming bytes from underlying stream. Set to 1, if wrappedStream.DataAvailable is to be queried often.</param>
        /// <param name="writeChunkSizeBytes">Size of the chunks when outgoing data is written to underlying stream in pieces. Otherwise only one large piece is written at once. Write in smaller chunks, if wrappedStream.DataAvailable is queried often when writing.</param>
        public RemotingNetworkStreamWrapper(NetworkStream wrappedStream, int bufferSizeBytes, int writeChunkSizeBytes)
        {
            if (wrappedStream == null)
                throw new ArgumentNullException("wrappedStream");
            // Both sizes must be at least 1. A zero-length read buffer could never take data, and
            // a zero chunk size would leave the loop in Write making no progress.
            if (bufferSizeBytes < 1)
                throw new ArgumentOutOfRangeException("bufferSizeBytes", bufferSizeBytes, "must be positive");
            if (writeChunkSizeBytes < 1)
                throw new ArgumentOutOfRangeException("writeChunkSizeBytes", writeChunkSizeBytes, "must be positive");

            this.wrappedStream = wrappedStream;
            this.readBuffer = new byte[bufferSizeBytes];
            this.bytesInReadBuffer = 0;
            this.writeChunkSizeBytes = writeChunkSizeBytes;
        }

        #endregion Constructors

        #region Destructors

        /// <summary>
        /// The destructor.
        /// </summary>
        ~RemotingNetworkStreamWrapper()
        {
            // On the finalizer path the wrapped stream is not disposed; only the local references
            // and the buffer are cleared.
            Dispose(false);
        }

        #endregion Destructors

        #region Methods

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose disposes the NetworkStream. In both paths the reference is
            // dropped, so later calls throw ObjectDisposedException.
            if (disposing && this.wrappedStream != null)
                this.wrappedStream.Dispose();

            this.wrappedStream = null;

            if (this.readBuffer != null)
            {
                // Zeroes the buffered bytes before releasing the array.
                Array.Clear(this.readBuffer, 0, this.readBuffer.Length);
                this.readBuffer = null;
            }

            this.bytesInReadBuffer = 0;
            this.writeChunkSizeBytes = 0;
            
            base.Dispose(disposing);
        }

        #endregion Methods

        #region Properties

        /// <inheritdoc/>
        public override bool CanRead
        {
            get
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");

                return wrappedStream.CanRead;
            }
        }

        /// <inheritdoc/>
        public override bool CanSeek
        {
            get
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");

                // Seeking is never supported, but disposal is still reported first.
                return false;
            }
        }

        /// <inheritdoc/>
        public override bool CanTimeout
        {
            get
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");

                return this.wrappedStream.CanTimeout;
            }
        }

        /// <inheritdoc/>
        public override bool CanWrite
        {
            get
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");
                return this.wrappedStream.CanWrite;
            }
        }

        /// <inheritdoc/>
        public override long Length
        {
            get
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");

                // Network data has no known length. Length, Position, Seek and SetLength all throw
                // InvalidOperationException once the disposal check passes.
                throw new InvalidOperationException();
            }
        }

        /// <inheritdoc/>
        public override long Position
        {
            get
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");

                throw new InvalidOperationException();
            }
            set
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStram");

                throw new InvalidOperationException();
            }
        }

        /// <inheritdoc/>
        public override int ReadTimeout
        {
            get
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");
                return this.wrappedStream.ReadTimeout;
            }
            set
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");
                this.wrappedStream.ReadTimeout = value;
            }
        }

        /// <inheritdoc/>
        public override int WriteTimeout
        {
            get
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");
                return this.wrappedStream.WriteTimeout;
            }
            set
            {
                if (this.wrappedStream == null)
                    throw new ObjectDisposedException("wrappedStream");
                this.wrappedStream.WriteTimeout = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <inheritdoc/>
        public override void Close()
        {
            if (this.wrappedStream == null)
                return;

            // The wrapped stream is flushed and closed before Dispose(true) drops it. A second
            // Close then returns at the null check.
            this.wrappedStream.Flush();
            this.wrappedStream.Close();
            Dispose(true);
        }

        /// <inheritdoc/>
        public override void Flush()
        {
            if (this.wrappedStream == null)
                throw new ObjectDisposedException("wrappedStream");

            this.wrappedStream.Flush();
        }

        /// <inheritdoc/>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (this.wrappedStream == null)
                throw new ObjectDisposedException("wrappedStream");

            if (buffer == null)
                throw new ArgumentNullException("buffer");

            // The offset must point inside buffer, so an offset equal to buffer.Length is rejected
            // even when count is 0.
            if (offset < 0 || offset >= buffer.Length)
                throw new ArgumentOutOfRangeException("offset", offset, "must not be negative and less than the buffer's length");

            if (count < 0 || count > buffer.Length - offset)
                throw new ArgumentOutOfRangeException("count", count, "must not be negative and must not exceed buffer's length");


            // we should read in large pieces if possible

            ReadAhead();

            // With nothing buffered, the call goes straight to the wrapped stream and may wait
            // there for data.
            if (this.bytesInReadBuffer < 1)
                return wrappedStream.Read(buffer, offset, count);
            else
            {
                // A read returns at most what is buffered, even if more is requested. Example:
                // with 10 bytes buffered and count 4, 4 bytes are copied, the other 6 shift to
                // index 0, bytesInReadBuffer becomes 6, and 4 is returned.
                if (count > bytesInReadBuffer)
                    count = bytesInReadBuffer;
                Buffer.BlockCopy(this.readBuffer, 0, buffer, offset, count);
                if (count < bytesInReadBuffer)
                    Buffer.BlockCopy(this.readBuffer, count, this.readBuffer, 0, bytesInReadBuffer - count);
                this.bytesInReadBuffer -= count;
                return count;
            }
        }

        /// <inheritdoc/>
        public override int ReadByte()
        {
            if (this.wrappedStream == null)
                throw new ObjectDisposedException("wrappedStream");

            ReadAhead();

            // The wrapped stream's result is used only when the buffer is empty; by the Stream
            // contract it is -1 at end of stream.
            if (this.bytesInReadBuffer < 1)
                return wrappedStream.ReadByte();
            else
            {
                byte b = this.readBuffer[0];
                this.bytesInReadBuffer--;
                // The remaining bytes move down one place, so the next byte is again at index 0.
                if (this.bytesInReadBuffer > 0)
                    Buffer.BlockCopy(this.readBuffer, 1, this.readBuffer, 0, bytesInReadBuffer);
                return b;
            }
        }

        /// <inheritdoc/>
        public override long Seek(long offset, SeekOrigin origin)
        {
            if (this.wrappedStream == null)
                throw new ObjectDisposedException("wrappedStream");

            throw new InvalidOperationException();
        }

        /// <inheritdoc/>
        public override void SetLength(long value)
        {
            if (this.wrappedStream == null)
                throw new ObjectDisposedException("wrappedStream");

            throw new InvalidOperationException();
        }

        /// <inheritdoc/>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (this.wrappedStream == null)
                throw new ObjectDisposedException("wrappedStream");

            // Draining before the first piece and after each one moves data the peer has already
            // sent into readBuffer while this side writes.
            ReadAhead();

            while (count > 0)
            {
                int length = count;
                // Example: count 10000 with a chunk size of 4096 gives writes of 4096, 4096 and
                // 1808 bytes.
                if (length > this.writeChunkSizeBytes)
                    length = this.writeChunkSizeBytes;

                this.wrappedStream.Write(buffer, offset, length);
                offset += length;
                count -= length;

                ReadAhead();
            }
        }

        /// <inheritdoc/>
        public override void WriteByte(byte value)
        {
            if (this.wrappedStream == null)
                throw new ObjectDisposedException("wrappedStream");

            ReadAhead();

            // A single byte is written directly, with a drain before and after it.
            this.wrappedStream.WriteByte(value);

            ReadAhead();
        }

        /// <summary>
        /// Moves data that is already available on the underlying stream into the read buffer.
        /// </summary>
        private void ReadAhead()
        {
            // Reads only when DataAvailable reports waiting data, so it takes what has already
            // arrived. When readBuffer is full it does nothing, and further data stays in the
            // wrapped stream.
            if (this.bytesInReadBuffer < this.readBuffer.Length && this.wrappedStream.CanRead && this.wrappedStream.DataAvailable)
            {
                // Appends after the bytes already buffered, up to the free space that is left.
                int bytesRead = wrappedStream.Read(this.readBuffer, this.bytesInReadBuffer, this.readBuffer.Length - this.bytesInReadBuffer);
                this.bytesInReadBuffer += bytesRead;
            }
        }

        #endregion Methods
    }
}
