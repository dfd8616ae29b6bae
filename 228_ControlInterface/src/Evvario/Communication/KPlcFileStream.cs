/*
 * Exposes one remote file on a station as a seekable Stream. Open sends a file-open request and
 * stores the returned handle and file size. Read, Write and Seek then send requests that carry
 * that handle, and Close releases it. Length and Position are kept locally: Open seeds them, Read
 * and Write advance them, and Seek takes the position from the station's reply. Writes are split
 * into chunks of RecommendedBufferSize bytes. Read, Write and Seek check the stored handle and
 * throw IOException while no file is open.
 */
namespace Evvario.Communication
{
    using Evvario.Communication.Sdr;
    using System;
    using System.IO;

    public class KPlcFileStream : Stream
    {
        /// <summary>
        /// Station number that every request is addressed to.
        /// </summary>
        private int mStation = 0;
        private Evvario.Communication.Sdr.SdrBase mSdrBase = null;
        private System.IO.FileAccess mAccess = System.IO.FileAccess.Read;
        /// <summary>
        /// File length as known locally. Open sets it from the reply, Read shrinks it at end of
        /// file, and Write grows it.
        /// </summary>
        private long mLen = 0L;
        /// <summary>
        /// Current position as known locally. Read and Write advance it, and Seek replaces it with
        /// the station's reported position.
        /// </summary>
        private long mPos = 0L;
        private static Talteto.CoreLibrary.Resources.ResourceManagerEx sResMan = null;
        /// <summary>
        /// Remote file handle. Zero means "not open", and Read, Write, Seek and Close all test for
        /// it.
        /// </summary>
        private uint mHdl = 0;

        public KPlcFileStream(int station, Evvario.Communication.Sdr.SdrBase sdrBase)
        {
            this.mStation = station;
            this.mSdrBase = sdrBase;
        }

        /// <summary>
        /// The handle is captured and the fields are reset before the remote close request is sent.
        /// The stream is therefore already marked closed if the station reports an error and
        /// TaltetoException is thrown. A second Close finds a zero handle and returns without
        /// contacting the station.
        /// </summary>
        public override void Close()
        {
            uint mHdl = this.mHdl;
            base.Close();
            this.mLen = 0L;
            this.mPos = 0L;
            this.mHdl = 0;
            if (mHdl == 0)
            {
                return;
            }
            Evvario.Communication.Sdr.TStdSvcResultSet pResult = new Evvario.Communication.Sdr.TStdSvcResultSet();
            Evvario.Communication.Sdr.StdSvcInterface.StdSvcFileClose(mHdl, out pResult, this.mSdrBase, this.mStation);
            if (pResult != Evvario.Communication.Sdr.TStdSvcResultSet.eStdSvc_OK)
            {
                throw new TaltetoException(pResult);
            }
        }

        /// <summary>
        /// Nothing is buffered locally, because each Write call sends its data to the station
        /// before returning.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Translates the .NET access and mode values into one flag word for the open request. On
        /// success the position is reset to zero and the length is taken from the reply.
        /// </summary>
        public void Open(string path, System.IO.FileAccess access, System.IO.FileMode mode)
        {
            Evvario.Communication.Sdr.TStdSvcFileOpenResp pResp = new Evvario.Communication.Sdr.TStdSvcFileOpenResp();
            Evvario.Communication.Sdr.TStdSvcFileOpenRequ pReq = new Evvario.Communication.Sdr.TStdSvcFileOpenRequ();
            uint modeFlags = 0;
            this.mAccess = access;
            // Read maps to 1 and Write to 2, and ReadWrite combines both bits. Any other access
            // value is rejected before a request is sent.
            switch (access)
            {
                case System.IO.FileAccess.Read:
                    modeFlags = 1;
                    break;

                case System.IO.FileAccess.Write:
                    modeFlags = 2;
                    break;

                case System.IO.FileAccess.ReadWrite:
                    modeFlags = 1 | 2;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("access", "unknown value");
            }
            // Only these four modes add flags. FileMode.Open and FileMode.Truncate fall through
            // the switch and send the access bits alone.
            switch (mode)
            {
                case System.IO.FileMode.Append:
                    modeFlags |= 4;
                    break;

                case System.IO.FileMode.OpenOrCreate:
                    modeFlags |= 24;
                    break;

                case System.IO.FileMode.CreateNew:
                    modeFlags |= 0x88;
                    break;

                case System.IO.FileMode.Create:
                    modeFlags |= 0x10;
                    break;
            }
            pReq.path = path;
            pReq.mode = (Evvario.Communication.Sdr.TStdSvcFileMode)modeFlags;
            Evvario.Communication.Sdr.StdSvcInterface.StdSvcFileOpen(pReq, out pResp, this.mSdrBase, this.mStation);
            switch (pResp.result)
            {
                case Evvario.Communication.Sdr.TStdSvcResultSet.eStdSvc_OK:
                    this.mLen = (long)pResp.fileSize;
                    this.mPos = 0L;
                    this.mHdl = pResp.pHdl;
                    return;

                // A missing file is raised as FileNotFoundException carrying the path, so callers
                // can catch it the standard way; every other failure becomes TaltetoException.
                case Evvario.Communication.Sdr.TStdSvcResultSet.eStdSvc_FILE_NOT_FOUND:
                {
                    TaltetoException exception = new TaltetoException(pResp.result);
                    throw new System.IO.FileNotFoundException(exception.Message + ": " + path, path);
                }
            }
            throw new TaltetoException(pResp.result);
        }

        /// <summary>
        /// Arguments are validated before any request is sent. The method then keeps requesting the
        /// still-missing byte count until it is satisfied, the known length is reached or the
        /// station reports end of file. The return value is the total number of bytes copied.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (this.mHdl == 0)
            {
                throw new System.IO.IOException(this.ResMan.GetString("TStdSvcResultSet.eStdSvc_FILE_NOT_OPENED"));
            }
            if (!this.CanRead)
            {
                throw new NotSupportedException();
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count", "must be greater or equal 0");
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset", "must be greater or equal 0");
            }
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            if ((offset + count) > buffer.Length)
            {
                throw new ArgumentException("sum of offset and count outside buffer");
            }
            int bytesRead = 0;
            Evvario.Communication.Sdr.TStdSvcFileReadRequ oSendData = new Evvario.Communication.Sdr.TStdSvcFileReadRequ();
            oSendData.pHdl = this.mHdl;
            oSendData.dataSize = (uint)count;
            Evvario.Communication.Sdr.TStdSvcFileReadResp pResp = new Evvario.Communication.Sdr.TStdSvcFileReadResp();
            // When the position is already at or past the known length, no request is sent and 0
            // is returned.
            while ((oSendData.dataSize > 0) && (this.mPos < this.mLen))
            {
                Evvario.Communication.Sdr.StdSvcInterface.StdSvcFileRead(oSendData, out pResp, this.mSdrBase, this.mStation);
                if ((pResp.result != Evvario.Communication.Sdr.TStdSvcResultSet.eStdSvc_OK) && (pResp.result != Evvario.Communication.Sdr.TStdSvcResultSet.eStdSvc_EOF))
                {
                    throw new TaltetoException(pResp.result);
                }
                // Each reply may carry fewer bytes than were asked for. The copy, offset, position
                // and remaining request size all advance by the reply's actual data length.
                Array.Copy(pResp.data, 0, buffer, offset, pResp.data.Length);
                offset += pResp.data.Length;
                this.mPos += pResp.data.Length;
                bytesRead += pResp.data.Length;
                // The next request asks only for the bytes still missing. Example: with count 3000
                // and a first reply of 1016 bytes, the second request asks for 1984.
                oSendData.dataSize -= (uint)pResp.data.Length;
                if (pResp.result == Evvario.Communication.Sdr.TStdSvcResultSet.eStdSvc_EOF)
                {
                    // End of file pins the known length to the current position, which also ends
                    // the loop and keeps later reads from contacting the station.
                    this.mLen = this.mPos;
                }
            }
            return bytesRead;
        }

        /// <summary>
        /// Offsets are sent as a 32-bit int, so values above Int32.MaxValue are rejected first.
        /// Position comes from the station's reply rather than being computed locally.
        /// </summary>
        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            if (this.mHdl == 0)
            {
                throw new System.IO.IOException(this.ResMan.GetString("TStdSvcResultSet.eStdSvc_FILE_NOT_OPENED"));
            }
            if (offset > 0x7fffffffL)
            {
                throw new ArgumentOutOfRangeException("offset", "must be lower 2^31");
            }
            Evvario.Communication.Sdr.TStdSvcFileSeekRequ oSendData = new Evvario.Communication.Sdr.TStdSvcFileSeekRequ();
            oSendData.pHdl = this.mHdl;
            oSendData.offset = (int)offset;
            Evvario.Communication.Sdr.TStdSvcFileSeekResp pResp = new Evvario.Communication.Sdr.TStdSvcFileSeekResp();
            switch (origin)
            {
                case System.IO.SeekOrigin.Current:
                    oSendData.origin = Evvario.Communication.Sdr.TStdSvcOrigin.eStdSvc_FILE_CUR;
                    break;

                case System.IO.SeekOrigin.Begin:
                    oSendData.origin = Evvario.Communication.Sdr.TStdSvcOrigin.eStdSvc_FILE_SET;
                    break;

                case System.IO.SeekOrigin.End:
                    oSendData.origin = Evvario.Communication.Sdr.TStdSvcOrigin.eStdSvc_FILE_END;
                    break;
            }
            Evvario.Communication.Sdr.StdSvcInterface.StdSvcFileSeek(oSendData, out pResp, this.mSdrBase, this.mStation);
            if (pResp.result != Evvario.Communication.Sdr.TStdSvcResultSet.eStdSvc_OK)
            {
                throw new TaltetoException(pResp.result);
            }
            this.mPos = pResp.newPosition;
            return this.mPos;
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sends buffer[offset .. offset+count) as a series of write requests, each carrying at
        /// most RecommendedBufferSize bytes. A count of 0 sends no request.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!this.CanWrite)
            {
                throw new NotSupportedException();
            }
            if (this.mHdl == 0)
            {
                throw new System.IO.IOException(this.ResMan.GetString("TStdSvcResultSet.eStdSvc_FILE_NOT_OPENED"));
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count", "must be greater or equal 0");
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset", "must be greater or equal 0");
            }
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            if ((offset + count) > buffer.Length)
            {
                throw new ArgumentException("sum of offset and count outside buffer");
            }
            Evvario.Communication.Sdr.TStdSvcFileWriteRequ oSendData = new Evvario.Communication.Sdr.TStdSvcFileWriteRequ();
            Evvario.Communication.Sdr.TStdSvcFileWriteResp pResp = new Evvario.Communication.Sdr.TStdSvcFileWriteResp();
            // Example: count 2500 is sent as chunks of 1016, 1016 and 468 bytes.
            int chunkSize = Math.Min(count, 0x3f8);
            int bytesWritten = 0;
            while (chunkSize > 0)
            {
                oSendData.pHdl = this.mHdl;
                oSendData.data = new byte[chunkSize];
                Array.Copy(buffer, offset + bytesWritten, oSendData.data, 0, chunkSize);
                Evvario.Communication.Sdr.StdSvcInterface.StdSvcFileWrite(oSendData, out pResp, this.mSdrBase, this.mStation);
                if (pResp.result != Evvario.Communication.Sdr.TStdSvcResultSet.eStdSvc_OK)
                {
                    throw new TaltetoException(pResp.result);
                }
                // The station's reported byte count advances the loop. A short write therefore
                // makes the next chunk start right after the bytes actually written.
                bytesWritten += (int)pResp.writtenBytes;
                chunkSize = Math.Min(count - bytesWritten, 0x3f8);
            }
            // Length and position are updated locally by the full count and not read back from the
            // station. The position is placed at the new length.
            this.mLen += count;
            this.mPos = this.mLen;
        }

        public override bool CanRead
        {
            get
            {
                return ((this.mAccess == System.IO.FileAccess.Read) || (this.mAccess == System.IO.FileAccess.ReadWrite));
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
                return ((this.mAccess == System.IO.FileAccess.Write) || (this.mAccess == System.IO.FileAccess.ReadWrite));
            }
        }

        public override long Length
        {
            get
            {
                return this.mLen;
            }
        }

        public override long Position
        {
            get
            {
                return this.mPos;
            }
            // Setting the position is an absolute seek, so it makes a round trip to the station
            // and is subject to Seek's range check.
            set
            {
                this.Seek(value, System.IO.SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// Maximum bytes per write request, as used by Write. OpenFile passes this value to callers
        /// as a buffer size hint.
        /// </summary>
        public virtual int RecommendedBufferSize
        {
            get
            {
                return 0x3f8;
            }
        }

        /// <summary>
        /// One resource manager is shared by all instances and created on first use. Creating it
        /// under the lock ensures that concurrent first callers build only one.
        /// </summary>
        private Talteto.CoreLibrary.Resources.ResourceManagerEx ResMan
        {
            get
            {
                lock (typeof(TaltetoException))
                {
                    if (sResMan == null)
                    {
                        sResMan = new Talteto.CoreLibrary.Resources.ResourceManagerEx(typeof(TaltetoException));
                    }
                    return sResMan;
                }
            }
        }
    }
}
