/*
 * Presents a native communication DLL as a non-seekable Stream. TryConnect loads the library,
 * turns five named exports into delegates and opens a channel handle. Read, ReadByte, Write,
 * WriteByte and Reset then pass that handle to the matching delegate. The channel handle, library
 * handle and delegates are shared state that most members touch under syncRoot. Disconnect closes
 * the channel, frees the library and clears the delegates; Close, Dispose and failed transfers
 * reach it, and after that the stream reports that it is not connected until it connects again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Arp.Base.Rsc.Commons;

namespace Syritia.CommonRemoting
{
    public class DllCommunicationStream : Stream
    {
        #region native functions
        /// <summary>
        /// Delegate shapes for the native entry points: the open call hands back the channel handle
        /// through an out parameter and takes its parameter string marshalled as ANSI, and the
        /// receive call reports the byte count through an out parameter.
        /// </summary>
        private delegate bool plcComLinkOpenDelegate(out IntPtr ppInst, [MarshalAs(UnmanagedType.LPStr)] String szComStr);
        private delegate bool plcComLinkCloseDelegate(IntPtr pInst);
        private unsafe delegate bool plcComLinkTransmitDelegate(IntPtr pInst, byte* pData, Int32 uDataLen);
        private unsafe delegate bool plcComLinkReceiveDelegate(IntPtr pInst, byte* pData, Int32 uDataLen, out Int32 puReadLen);
        private delegate void plcComLinkResetDelegate(IntPtr pInst);

        #endregion

        private object syncRoot = new object();
        private string dllName = string.Empty;
        private IntPtr channel = IntPtr.Zero;
        private plcComLinkOpenDelegate PlcComLinkOpen;
        private plcComLinkCloseDelegate PlcComLinkClose;
        private plcComLinkTransmitDelegate PlcComLinkTransmit;
        private plcComLinkReceiveDelegate PlcComLinkReceive;
        private plcComLinkResetDelegate PlcComLinkReset;
        /// <summary>
        /// Keeps the library loaded while the delegates point into it; Disconnect disposes it,
        /// which frees the library.
        /// </summary>
        private SafeLibraryHandle dllHandle;
        /// <summary>
        /// Set when the DLL name ends with COMCOM.DLL, ignoring case; only then does a failed
        /// receive count as fatal.
        /// </summary>
        private bool isComCom;
        /// <summary>
        /// Set at the end of Dispose and checked by the I/O members, so use after Dispose raises
        /// ObjectDisposedException.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Turns a false result from TryConnect into CommonRemotingFatalException; TryConnect's own
        /// exceptions (empty name, library not found, export missing) pass through unchanged.
        /// </summary>
        public void Connect(string dllName, string dllParameter)
        {
            if (!this.TryConnect(dllName, dllParameter))
            {
                throw new CommonRemotingFatalException("Cannot open communication channel.");
            }
        }

        internal bool TryConnect(string dllName, string dllParameter)
        {
            // An empty name is rejected with ArgumentNullException as well, not only a null one.
            if (String.IsNullOrEmpty(dllName))
            {
                throw new ArgumentNullException("dllName");
            }

            lock (this.syncRoot)
            {
                this.dllName = dllName;
                // The returned handle is invalid when it is 0 or -1, which is how a failed load is
                // detected.
                this.dllHandle = NativeMethods.LoadLibrary(dllName);
                if (this.dllHandle.IsInvalid)
                {
                    throw new FileNotFoundException("Cannot find communication DLL.", dllName);
                }

                // The exports are resolved in this order, and the first missing one throws
                // CommonRemotingException, leaving the later delegates unset.
                this.PlcComLinkOpen = this.GetDelegateForFunctionName<plcComLinkOpenDelegate>("_plcComLinkOpen@8");
                this.PlcComLinkClose = this.GetDelegateForFunctionName<plcComLinkCloseDelegate>("_plcComLinkClose@4");
                this.PlcComLinkTransmit = this.GetDelegateForFunctionName<plcComLinkTransmitDelegate>("_plcComLinkTransmit@12");
                this.PlcComLinkReceive = this.GetDelegateForFunctionName<plcComLinkReceiveDelegate>("_plcComLinkReceive@16");
                this.PlcComLinkReset = this.GetDelegateForFunctionName<plcComLinkResetDelegate>("_plcComLinkReset@4");

                // The Boolean result of the open call is not checked; success is judged only by
                // whether a non-zero handle came back.
                this.PlcComLinkOpen(out this.channel, dllParameter);
                if (this.channel == IntPtr.Zero)
                {
                    // With a zero channel, Disconnect skips the close call and only frees the
                    // library and clears the delegates; Connect then turns the false result into
                    // an exception.
                    this.Disconnect();
                    return false;
                }

                this.isComCom = false;
                // Case-insensitive suffix test: "comcom.dll" and "C:\\dir\\ComCom.DLL" match,
                // while "comcom.dll.old" does not.
                if (this.dllName.EndsWith("COMCOM.DLL", StringComparison.OrdinalIgnoreCase))
                {
                    this.isComCom = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Closes the channel first, then drops the name, frees the library and clears the
        /// delegates, so nothing is left that points into an unloaded DLL.
        /// </summary>
        private void Disconnect()
        {
            lock (this.syncRoot)
            {
                // Close runs only for an open channel. If it reports failure, the handle is zeroed
                // before throwing, so a later Disconnect does not try to close it again.
                if (this.channel != IntPtr.Zero && !this.PlcComLinkClose(this.channel))
                {
                    this.channel = IntPtr.Zero;
                    throw new CommonRemotingFatalException("Error disconnecting from the server.");
                }

                this.dllName = null;

                // The handle is null when the stream never connected, for example when it is
                // disposed straight after construction.
                if (this.dllHandle != null)
                {
                    this.dllHandle.Dispose();
                }
                this.dllHandle = null;

                this.channel = IntPtr.Zero;
                this.PlcComLinkOpen = null;
                this.PlcComLinkClose = null;
                this.PlcComLinkTransmit = null;
                this.PlcComLinkReceive = null;
                this.PlcComLinkReset = null;
            }
        }

        /// <summary>
        /// Resets this stream.
        /// </summary>
        /// <remarks>
        /// Just calls the plcComLinkReset function in the communication DLL to reset the communication channel.
        /// <para>
        /// Do not call this method while another thread is reading or writing to this stream; 
        /// otherwise, your thread and the other thread may return incorrect results or create a 
        /// deadlock situation.
        /// </para>
        /// </remarks>
        public void Reset()
        {
            lock (this.syncRoot)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(null);
                }

                if (this.channel == IntPtr.Zero)
                {
                    throw new CommonRemotingFatalException("The DllCommunicationStream is not connected.");
                }
                // A non-zero channel means TryConnect already resolved every delegate, so the
                // reset delegate is set here.
                this.PlcComLinkReset(this.channel);
            }
        }

        /// <summary>
        /// Disconnect runs whatever the value of disposing, and isDisposed is set only after it and
        /// the base call return.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.Disconnect();
            base.Dispose(disposing);
            this.isDisposed = true;
        }

        /// <summary>
        /// Looks up the export by exact name in the loaded library; a zero address means the DLL
        /// lacks it. The pointer is wrapped with Marshal.GetDelegateForFunctionPointer and cast to
        /// T with "as".
        /// </summary>
        private T GetDelegateForFunctionName<T>(String name) where T : class
        {
            IntPtr procAddress = NativeMethods.GetProcAddress(this.dllHandle, name);
            if (procAddress == IntPtr.Zero)
            {
                throw new CommonRemotingException(String.Format(CultureInfo.InvariantCulture, "The DLL '{0}' does not implement the function '{1}'.", this.dllName, name));
            }
            Delegate function = Marshal.GetDelegateForFunctionPointer(procAddress, typeof(T));
            return function as T;
        }

        #region stream methods

        public override unsafe int Read(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            lock (this.syncRoot)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(null);
                }

                if (this.channel == IntPtr.Zero || this.PlcComLinkReceive == null)
                {
                    throw new CommonRemotingFatalException("The DllCommunicationStream is not connected.");
                }

                // read data
                Int32 read = 0;
                // Example: with a 10-byte buffer, offset 4 and count 6 pass, but count 7 throws.
                if (buffer.Length < offset + count)
                {
                    throw new ArgumentOutOfRangeException("offset", "offset+count must fit into the buffer.");
                }

                // Pinning the array gives the native code a stable pointer; the pointer is
                // advanced by offset so data lands at buffer[offset].
                fixed (byte* pointerBuffer = buffer)
                {
                    // A failed receive is fatal only for COMCOM.DLL, which closes its channel
                    // itself; the handle is zeroed first so Disconnect skips the close call. For
                    // other DLLs a failure falls through and returns whatever count the DLL
                    // reported.
                    if (!this.PlcComLinkReceive(this.channel, pointerBuffer + offset, count, out read) && this.isComCom)
                    {
                        // the COMCOM.dll closes the channel if read failed
                        this.channel = IntPtr.Zero;
                        this.Disconnect();
                        throw new CommonRemotingFatalException("Cannot read data from communication DLL.");
                    }
                }

                // Returns the count reported by the DLL, which can be smaller than count.
                return read;
            }
        }

        public override unsafe void Write(byte[] buffer, int offset, int count)
        {
            lock (this.syncRoot)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(null);
                }

                if (this.channel == IntPtr.Zero || this.PlcComLinkTransmit == null)
                {
                    throw new CommonRemotingFatalException("The DllCommunicationStream is not connected.");
                }

                fixed (byte* p = buffer)
                {
                    // Unlike reads, any transmit failure is fatal for every DLL: the stream
                    // disconnects and then throws.
                    if (!this.PlcComLinkTransmit(this.channel, p + offset, count))
                    {
                        this.Disconnect();
                        throw new CommonRemotingFatalException("Cannot write data to communication DLL.");
                    }
                }
            }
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
                return false;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports no timeout support, consistent with ReadTimeout and WriteTimeout throwing
        /// NotSupportedException.
        /// </summary>
        public override bool CanTimeout
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Nothing is buffered on the managed side, so Flush only checks that the stream is usable
        /// and sends nothing.
        /// </summary>
        public override void Flush()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(null);
            }

            if (this.channel == IntPtr.Zero)
            {
                throw new CommonRemotingFatalException("The DllCommunicationStream is not connected.");
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException("Seek is not supported on DllCommunicationStream.");
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException("SetLength is not supported on DllCommunicationStream.");
        }

        public override long Position
        {
            get
            {
                throw new NotSupportedException("Position is not supported on DllCommunicationStream.");
            }
            set
            {
                throw new NotSupportedException("Position is not supported on DllCommunicationStream.");
            }
        }

        public override long Length
        {
            get
            {
                throw new NotSupportedException("Length is not supported on DllCommunicationStream.");
            }
        }

        public override unsafe void WriteByte(byte value)
        {
            lock (this.syncRoot)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(null);
                }

                if (this.channel == IntPtr.Zero)
                {
                    throw new CommonRemotingFatalException("The DllCommunicationStream is not connected.");
                }

                // Passes the address of the parameter, so exactly this one byte is sent.
                if (!this.PlcComLinkTransmit(this.channel, &value, 1))
                {
                    this.Disconnect();
                    throw new CommonRemotingFatalException("Cannot write a byte to communication DLL.");
                }
            }
        }

        public override int ReadTimeout
        {
            get
            {
                throw new NotSupportedException("ReadTimeout is not supported on DllCommunicationStream.");
            }
            set
            {
                throw new NotSupportedException("ReadTimeout is not supported on DllCommunicationStream.");
            }
        }

        public override int WriteTimeout
        {
            get
            {
                throw new NotSupportedException("WriteTimeout is not supported on DllCommunicationStream.");
            }
            set
            {
                throw new NotSupportedException("WriteTimeout is not supported on DllCommunicationStream.");
            }
        }

        /// <summary>
        /// Only disconnects; isDisposed stays false, so later I/O throws the "not connected" error,
        /// and a later TryConnect can open the stream again.
        /// </summary>
        public override void Close()
        {
            this.Disconnect();
        }
        #endregion

        /// <summary>
        /// Receives into a one-byte local and follows the Stream.ReadByte convention: it returns
        /// the byte as 0 to 255, or -1 when the DLL reports any count other than 1.
        /// </summary>
        public override unsafe int ReadByte()
        {
            Byte buffer = 0;

            lock (this.syncRoot)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(null);
                }

                if (this.channel == IntPtr.Zero)
                {
                    throw new CommonRemotingFatalException("The DllCommunicationStream is not connected.");
                }

                // read data
                Int32 read;
                // Same failure rule as Read: a failed receive is fatal only for COMCOM.DLL, and
                // otherwise the reported count decides the result.
                if (!this.PlcComLinkReceive(this.channel, &buffer, 1, out read) && this.isComCom)
                {
                    // the COMCOM.dll closes the channel if read failed
                    this.channel = IntPtr.Zero;
                    this.Disconnect();
                    throw new CommonRemotingFatalException("Cannot read data from communication DLL.");
                }

                if (read != 1)
                {
                    return -1;
                }
                return buffer;
            }
        }
    }
}
