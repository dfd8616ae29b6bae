/*
 * Read-only, seekable stream that copies a chunked stream from the remoting connection into memory
 * when it is constructed. The data starts with a 32-bit maximum package size, followed by packages
 * that are each prefixed with a 32-bit length, and ends at a length of EndTag (-1). All later
 * reads and seeks are served from the memory copy, so the connection is not touched again.
 */
using System;
using System.IO;

namespace Syritia.CommonRemoting.Internal
{
    // Read the requested stream into a memory stream.

    internal class MarshalledStream : Stream
    {
        Stream remotingStream;
        BinaryReader remotingReader;
        MemoryStream marshalledStream;

        public const int EndTag = -1;

        internal MarshalledStream(Stream remotingStream) {
            this.remotingStream = remotingStream;

            // No data is written - the data stream ends by reading EndTag
            this.remotingReader = new BinaryReader(this.remotingStream);

            marshalledStream = new MemoryStream();

            ReadStreamData();
        }

        protected override void Dispose(bool disposing)
        {
            // The reader is dropped rather than disposed, because disposing a BinaryReader closes
            // its underlying stream, which here is the shared remoting stream.
            remotingReader = null;
            remotingStream = null;

            base.Dispose(disposing);
        }

        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return true;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return false;
            }
        }

        public override void Flush()
        {
        }

        public override long Length
        {
            get
            {
                return marshalledStream.Length;
            }
        }

        public override long Position
        {
            get
            {
                return marshalledStream.Position;
            }
            // Setting Position is rejected; repositioning goes through Seek, which the memory copy
            // supports.
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return marshalledStream.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return marshalledStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();            
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();            
        }


        private void ReadStreamData()
        {
            int maxPackageSize = remotingReader.ReadInt32();

            ReadStreamData(maxPackageSize);
            // Rewinding lets consumers start reading at the first copied byte.
            marshalledStream.Position = 0;
        }

        private void ReadStreamData(int maxPackageSize)
        {
            if (maxPackageSize < 0) {
                throw new CommonRemotingFatalException("Protocol violation - invalid stream package size");
            }

            // A maximum of 0 falls back to 64 KiB, and the read buffer is capped at 64 KiB in
            // every case.
            if (maxPackageSize == 0) {
                maxPackageSize = 65536;
            }

            int maxReadBuffersize = Math.Min(maxPackageSize, 65536);
            byte[] readBuffer = new byte[maxReadBuffersize];

            while (true) {
                int packageSize = remotingReader.ReadInt32();
                if (packageSize == EndTag) break;
                // Only -1 ends the data; any other negative length is a protocol violation.
                if (packageSize < 0) {
                    throw new CommonRemotingFatalException("Protocol violation - invalid stream package size");
                }

                int remPackageSize = packageSize;
                while (remPackageSize > 0) {

                    // Example: with a maximum of 1000 and a package of 2500 bytes, each read asks
                    // for at most 1000 bytes until all 2500 have been copied. A shorter Read
                    // result just takes another pass. A zero-length package skips this loop
                    // entirely.
                    int maxBufferSize = Math.Min(remPackageSize, Math.Min(maxReadBuffersize, packageSize));

                    int read = remotingStream.Read(readBuffer, 0, maxBufferSize);
                    // Read returning 0 means the connection ended inside a package. This is
                    // reported as PrematurelyEndOfStream instead of looping forever.
                    if (read == 0) {
                        throw new CommonRemotingFatalException(CommonRemotingError.PrematurelyEndOfStream);
                    }

                    marshalledStream.Write(readBuffer, 0, read);
                    remPackageSize -= read;
                }
            }
        }
    }
}
