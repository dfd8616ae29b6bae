/*
 * Wraps a transport stream and adds the protocol's optional framing. With datagramming on, every
 * Write is preceded by its Int32 byte count, and Read follows those prefixes while tracking how
 * much of the current datagram is still unread. Flush(true) writes an Int32 of -1 to close a
 * message, and ReadDatagramEnd checks for it. With data tagging on, WriteDataTagEnd appends a 0xFF
 * byte. ConnectRemoting runs the handshake without framing and then switches to the version and
 * framing the server confirmed. The remaining members delegate to the inner stream and turn
 * failures into CommonRemotingFatalException.
 */
using System;
using System.IO;
using Syritia.CommonRemoting.Internal.Commands;
using System.Net.Sockets;
using Syritia.CommonRemoting.Security;

namespace Syritia.CommonRemoting.Internal
{
    internal class RemotingStream : Stream
    {
        #region Class Members
        /// <summary>
        /// WriteDatagramEnd writes this as a bare Int32 directly to the inner stream, without a
        /// length prefix.
        /// </summary>
        private const int datagramEndTag = -1;
        /// <summary>
        /// Sent through WriteByte, so under datagramming it travels as its own one-byte datagram.
        /// </summary>
        private const byte dataTaggingEndTag = 0xFF;
        private RemotingVersion remotingVersion;
        private bool hasDatagramming;
        private bool hasDataTagging;
        /// <summary>
        /// Bytes still unread in the datagram that Read is consuming. 0 means the next Read must
        /// first read a new length prefix.
        /// </summary>
        private int currentDatagramSize;
        private Stream internalStream;
        /// <summary>
        /// Both helpers wrap internalStream directly, so length prefixes and end tags bypass this
        /// class's own Write and Read and are not framed themselves.
        /// </summary>
        private BinaryWriter datagramWriter;
        private BinaryReader datagramReader;
        private SecurityToken authenticationToken;
        private bool isEncrypted;
        private Object syncRoot;
        #endregion

        #region Class Logic
        internal RemotingStream(System.IO.Stream internalStream, object syncRoot = null, bool isEncrypted = false)
        {
            hasDatagramming = false;
            hasDataTagging = false;
            currentDatagramSize = 0;

            this.internalStream = internalStream;

            this.isEncrypted = isEncrypted;

            // A new lock object is created when none is given, so SyncRoot is never null.
            this.syncRoot = syncRoot == null ? new object() : syncRoot;
        }
        /// <summary>
        /// Disposes the inner stream after the base class. An already-disposed stream or a fatal
        /// remoting error is ignored; any other failure is rethrown as a
        /// CommonRemotingFatalException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                try
                {
                    internalStream.Dispose();
                }
                catch (CommonRemotingFatalException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                catch (Exception ex)
                {
                    throw CreateCommonRemotingException("Error during disposing the stream.", ex);
                }
            }
        }

        #region internal logic
        internal RemotingVersion RemotingVersion
        {
            get
            {
                return remotingVersion;
            }
            set
            {
                remotingVersion = value;
            }
        }
        internal Boolean HasDatagramming
        {
            get
            {
                return hasDatagramming;
            }
            // Turning datagramming on creates the reader and writer if they do not exist yet.
            // Turning it off leaves them in place and only changes which path Read and Write take.
            set
            {
                hasDatagramming = value;

                if (hasDatagramming)
                {
                    if (datagramWriter == null)
                    {
                        datagramWriter = new BinaryWriter(internalStream);
                    }

                    if (datagramReader == null)
                    {
                        datagramReader = new BinaryReader(internalStream);
                    }

                }
            }
        }

        internal Boolean HasDataTagging
        {
            get
            {
                return hasDataTagging;
            }
            // Creates the same helpers as the datagramming setter, so both flags share one reader
            // and one writer.
            set
            {
                hasDataTagging = value;

                if (hasDataTagging)
                {
                    if (datagramWriter == null)
                    {
                        datagramWriter = new BinaryWriter(internalStream);
                    }

                    if (datagramReader == null)
                    {
                        datagramReader = new BinaryReader(internalStream);
                    }

                }
            }
        }

        internal SecurityToken AuthenticationToken
        {
            get
            {
                return authenticationToken;
            }
            set
            {
                authenticationToken = value;
            }
        }

        internal bool IsAuthenticated
        {
            get
            {
                return authenticationToken.HasValue;
            }
        }

        internal bool IsEncrypted
        {
            get
            {
                return isEncrypted;
            }
        }

        public Object SyncRoot
        {
            get
            {
                return syncRoot;
            }
        }
        #endregion

        #region Overrided
        #region    Overrided: Member
        public override bool CanRead
        {
            get
            {
                return internalStream.CanRead;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return internalStream.CanSeek;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return internalStream.CanWrite;
            }
        }

        public override bool CanTimeout
        {
            get
            {
                return internalStream.CanTimeout;
            }
        }

        /// <summary>
        /// The timeout, length and position accessors forward to the inner stream and turn any
        /// failure, such as an unsupported property, into a fatal remoting exception.
        /// </summary>
        public override Int32 ReadTimeout
        {
            get
            {
                try
                {
                    return internalStream.ReadTimeout;
                }
                catch (Exception ex)
                {
                    throw CreateCommonRemotingException("Cannot get value for Read Timeout.", ex);
                }
            }
            set
            {
                try
                {
                    internalStream.ReadTimeout = value;
                }
                catch (Exception ex)
                {
                    throw CreateCommonRemotingException("Cannot set value for Read Timeout.", ex);
                }
            }
        }

        public override Int32 WriteTimeout
        {
            get
            {
                try
                {
                    return internalStream.WriteTimeout;

                }
                catch (Exception ex)
                {
                    throw CreateCommonRemotingException("Cannot get value for Write Timeout.", ex);
                }
            }
            set
            {
                try
                {
                    internalStream.WriteTimeout = value;
                }
                catch (Exception ex)
                {
                    throw CreateCommonRemotingException("Cannot set value for Write Timeout.", ex);
                }
            }
        }

        public override Int64 Length
        {
            get
            {
                try
                {
                    return internalStream.Length;
                }
                catch (Exception ex)
                {
                    throw CreateCommonRemotingException("Cannot read length of stream.", ex);
                }
            }
        }

        public override Int64 Position
        {
            get
            {
                try
                {
                    return internalStream.Position;
                }
                catch (Exception ex)
                {
                    throw CreateCommonRemotingException("Cannot read current position.", ex);
                }
            }
            set
            {
                try
                {
                    internalStream.Position = value;
                }
                catch (Exception ex)
                {
                    throw CreateCommonRemotingException("Cannot set current position.", ex);
                }
            }
        }

        #endregion

        #region    Overrided: Methods
        /// <summary>
        /// Forces version 4 with no framing before the handshake, so the connect exchange goes out
        /// raw, and then applies the negotiated version and flags. A version 1 result leaves both
        /// flags false, because ConnectCommand sets neither of them in that case.
        /// </summary>
        internal void ConnectRemoting()
        {
            RemotingVersion = RemotingVersion.Version4;
            HasDatagramming = false;
            HasDataTagging = false;

            // ReSharper disable once RedundantNameQualifier
            Syritia.CommonRemoting.Internal.Commands.ConnectCommand cc = new Syritia.CommonRemoting.Internal.Commands.ConnectCommand(RemotingCompabilityModes.Default);

            cc.Execute(this, syncRoot);

            RemotingVersion = cc.CurrentRemoteVersion;
            HasDatagramming = cc.TargetRequiresDatagramming;
            HasDataTagging = cc.TargetRequiresDataTagging;
        }

        /// <summary>
        /// Returns true at once when datagramming is off. Otherwise it returns false if the current
        /// datagram still has unread bytes, and else reads the next Int32 and compares it with -1.
        /// Example: after a 6-byte datagram has been read in full, currentDatagramSize is 0, so the
        /// next four bytes must be FF FF FF FF.
        /// </summary>
        internal bool ReadDatagramEnd()
        {
            try
            {
                if (!hasDatagramming)
                {
                    return true;
                }
                else
                {
                    if (currentDatagramSize > 0)
                    {
                        return false;
                    }
                    else
                    {
                        if (datagramReader.ReadInt32() != datagramEndTag)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot read datagram end", ex);
            }
        }

        /// <summary>
        /// Does nothing without datagramming. The tag is written raw through datagramWriter, so it
        /// carries no length prefix.
        /// </summary>
        private void WriteDatagramEnd()
        {
            if (hasDatagramming)
            {
                datagramWriter.Write(datagramEndTag);
            }
        }

        internal void WriteDataTagEnd()
        {
            if (hasDataTagging)
            {
                WriteByte(dataTaggingEndTag);
            }
        }

        /// <summary>
        /// requestEnd closes a message with the datagram end tag; passing false only flushes.
        /// </summary>
        internal void Flush(Boolean requestEnd)
        {
            try
            {
                if (requestEnd)
                {
                    WriteDatagramEnd();
                }

                internalStream.Flush();
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot flush changes to stream.", ex);
            }
        }

        /// <summary>
        /// The asynchronous calls go straight to the inner stream and skip the datagram handling in
        /// Read and Write, so they read and write raw bytes, length prefixes included.
        /// </summary>
        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, Object state)
        {
            try
            {
                return internalStream.BeginRead(buffer, offset, count, callback, state);
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot read from stream.", ex);
            }
        }

        public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, Object state)
        {
            try
            {
                return internalStream.BeginWrite(buffer, offset, count, callback, state);

            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot write to stream.", ex);
            }
        }

        public override Int32 EndRead(IAsyncResult asyncResult)
        {
            try
            {
                return internalStream.EndRead(asyncResult);
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot read from stream.", ex);
            }
        }

        public override void EndWrite(IAsyncResult asyncResult)
        {
            try
            {
                internalStream.EndWrite(asyncResult);
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot write to stream.", ex);
            }
        }

        /// <summary>
        /// Goes through Read, so under datagramming the byte is taken from the current datagram.
        /// </summary>
        public override int ReadByte()
        {
            Byte[] buffer = new Byte[1];

            Int32 len = 0;

            // Loops until one byte arrives. A read of 0 bytes means the stream has ended, and -1
            // is returned.
            do
            {
                len = Read(buffer, 0, 1);
                if (len == 0)
                {
                    return -1;
                }
            } while (len < 1);

            return buffer[0];
        }
        /// <summary>
        /// Under datagramming, each call becomes a one-byte datagram with a four-byte length
        /// prefix.
        /// </summary>
        public override void WriteByte(Byte value)
        {
            try
            {
                Write(new Byte[] { value }, 0, 1);
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot write to stream.", ex);
            }
        }
        /// <summary>
        /// Failures from the inner stream, including reaching the end of the stream inside
        /// ReadInt32, come back as CommonRemotingFatalException.
        /// </summary>
        public override Int32 Read(Byte[] buffer, Int32 offset, Int32 count)
        {
            try
            {
                if (!hasDatagramming)
                {
                    return internalStream.Read(buffer, offset, count);
                }
                else
                {
                    // A new length prefix is read only once the previous datagram is used up.
                    if (currentDatagramSize == 0)
                    {
                        currentDatagramSize = datagramReader.ReadInt32();
                    }

                    // The request is capped at what remains in the datagram, so one read never
                    // spans two datagrams. Example: a prefix of 10 and a count of 4 read at most 4
                    // bytes and leave 6, and the next Read continues without reading a prefix.
                    Int32 readCount = Math.Min(currentDatagramSize, count);

                    // The inner stream may return fewer bytes than requested, so only the bytes
                    // actually read are subtracted.
                    Int32 readBytes = internalStream.Read(buffer, offset, readCount);

                    currentDatagramSize -= readBytes;

                    return readBytes;
                }
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot read data", ex);
            }
        }
        public override void Write(Byte[] buffer, Int32 offset, Int32 count)
        {
            try
            {
                // Skipping empty writes avoids a zero length prefix, which would make the reader's
                // Read return 0 and ReadByte report the end of the stream.
                if (count == 0)
                {
                    return;
                }

                // Each call becomes its own datagram, so anything that must arrive as one
                // datagram, such as the message header, has to be passed in a single Write.
                if (hasDatagramming)
                {
                    //write datagram length
                    datagramWriter.Write(count);
                }

                internalStream.Write(buffer, offset, count);
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot write to stream.", ex);
            }
        }
        /// <summary>
        /// Unlike Flush(bool), this never writes the datagram end tag.
        /// </summary>
        public override void Flush()
        {
            try
            {
                internalStream.Flush();
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot flush changes to stream.", ex);
            }
        }
        public override Int64 Seek(Int64 offset, SeekOrigin origin)
        {
            try
            {
                return internalStream.Seek(offset, origin);
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot seek stream.", ex);
            }
        }

        public override void SetLength(Int64 value)
        {
            try
            {
                internalStream.SetLength(value);
            }
            catch (Exception ex)
            {
                throw CreateCommonRemotingException("Cannot set length of stream.", ex);
            }
        }
        #endregion
        #endregion

        #region Private Logic
        /// <summary>
        /// Always returns a CommonRemotingFatalException. When a socket error inside the exception
        /// is ConnectionReset or ConnectionAborted, the result carries ConnectionClosedRemotely and
        /// a message such as "Cannot read data:" followed by the innermost exception's message.
        /// </summary>
        private static CommonRemotingException CreateCommonRemotingException(String message, Exception ex)
        {
            int socketError = CommonRemotingException.GetInnerSocketError(ex);

            if (socketError == (int)SocketError.ConnectionReset ||
                socketError == (int)SocketError.ConnectionAborted)
            {
                return new CommonRemotingFatalException(
                    CommonRemotingError.ConnectionClosedRemotely,
                    message + ":" + CommonRemotingException.GetMostInnerException(ex).Message,
                    ex);
            }
            return new CommonRemotingFatalException(message, ex);
        }
        #endregion

        #endregion
    }
}
