/*
 * Maintains one TCP connection to an SMI server, sends request frames and waits for their
 * responses, and splits the incoming byte stream into frames. Connect, disconnect, send and the
 * periodic connection check run through _comRunner, while the socket receive callback fills a
 * 4096-byte buffer, cuts out complete frames and passes them on by service ID. Response frames go
 * into the _resFrames queue, where SendReceiveAsync takes them until one matches its request;
 * unsolicited and request frames only reach the notification hooks. The receive callback re-arms
 * itself after each chunk and stops once the socket is closed.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.ToolSuite.SDK.Threading;


namespace Zallevia.Smi.Net
{
    public abstract class SmiTcpClient<TFrame> : SmiClient<TFrame>
    {
        readonly SynchronizedTaskRunner _comRunner = new SynchronizedTaskRunner();
        /// <summary>
        /// Bytes from _socketReadOffset up to _socketWriteOffset have been received but not yet
        /// consumed as frames.
        /// </summary>
        readonly byte[] _socketReceiveBuffer = new byte[4096];
        int _socketWriteOffset = 0;
        int _socketReadOffset = 0;
        readonly BlockingCollection<TFrame> _resFrames = new BlockingCollection<TFrame>();
        TcpClient _tcp;

        /// <summary>
        /// 50 ms in ticks (500,000); a gap longer than this between two receives drops any partial
        /// frame still buffered.
        /// </summary>
        readonly long _frameTimeoutTicks = TimeSpan.TicksPerMillisecond * 50;
        long _recTickCount = 0;

     // construction / destruction
        protected SmiTcpClient(IFrameHandler<TFrame> frameHandler) : this(frameHandler, ClientBase.DefaultResponseTimeout) { }

        protected SmiTcpClient(IFrameHandler<TFrame> frameHandler, int responseTimeout) : base(frameHandler, responseTimeout)
        {
            // Starts the connection check loop, which keeps rescheduling itself every 5000 ms
            // until the client is disposed.
            ConnectionChecker();
        }

        void ConnectionChecker()
        {
            _comRunner.Run(() => 
            {
                if (IsDisposed) return;

                #region Detect connection lost

                if (State == ConnectionState.Connected)
                {
                    // Socket.Connected can stay true after the peer is gone, so the poll-based
                    // check decides; on loss the client is torn down and the state set to
                    // Disconnected, with no reconnect.
                    if (!GetIsConnected())
                    {
                        _tcp?.Dispose();
                        _tcp = null;
                        State = ConnectionState.Disconnected;
                    }
                }

                #endregion

                // The continuation queues a fresh run on _comRunner instead of looping inside this
                // one.
                Task.Delay(5000).ContinueWith(t => ConnectionChecker());
            });
        }

        bool GetIsConnected()
        {
            try
            {
                Socket socket = _tcp?.Client;

                if (!(socket?.Connected ?? false)) return false;

                bool writable = socket.Poll(10, SelectMode.SelectWrite);    // need to be writable, otherwise we sit in the back lobby
                bool readable = socket.Poll(10, SelectMode.SelectRead);     // have input to process, but do we have connection?

                // A socket that polls readable with no bytes available has been closed by the
                // peer; otherwise it counts as connected only if it is also writable.
                return (!readable || socket.Available > 0) && writable;
            }
            catch { return false; }
        }

        // allow to get passive tcp error which will happen
        // else, you won't be able to sense tcp error unless you attempt to receive data again
        // define a timeout for passive detection of the error
        //      keepAliveTime - timeout (ms) for no data activitity
        //      keepAliveCheckInterval - wait (ms) before next activitity check
        static void SetSocketKeepAliveValues(bool on, Socket instance, int keepAliveTime, int keepAliveCheckInterval)
        {
            // Builds three 4-byte unsigned values, the on/off flag, idle time and check interval,
            // in host byte order for the KeepAliveValues control code.
            int int_size = Marshal.SizeOf(0u);

            byte[] input = new byte[int_size * 3];

            BitConverter.GetBytes((uint)(on ? 1 : 0)).CopyTo(input, 0);
            BitConverter.GetBytes((uint)keepAliveTime).CopyTo(input, int_size);
            BitConverter.GetBytes((uint)keepAliveCheckInterval).CopyTo(input, int_size * 2);

            instance.IOControl(IOControlCode.KeepAliveValues, input, null);
        }


     // connect / disconnect
        public Task ConnectAsync(IPAddress remoteAddress, CancellationToken ct = default)
        {
            return _comRunner.Run(async (ra) =>
            {
             // check state
                if (_tcp != null) throw new InvalidOperationException($"{nameof(SmiTcpClient<TFrame>)} is already connected to {_tcp.Client.RemoteEndPoint}");
                if (IsDisposed) throw new ObjectDisposedException($"{nameof(SmiTcpClient<TFrame>)} is already disposed !!");

             // create TCP client
                try
                {
                    _tcp = new TcpClient {ExclusiveAddressUse = true, NoDelay = true};

                    // Keep-alive probes start after 5000 ms without traffic and repeat every 1000
                    // ms, so a dead link shows up as a socket error without sending data.
                    SmiTcpClient<TFrame>.SetSocketKeepAliveValues(true, _tcp.Client, 5000, 1000);
                    _tcp.Client.Blocking = true;

                    FrameTimeoutCount = 0;
                    ReceiveOverflowCount = 0;
                    // Counters and buffer offsets restart for each connection before receiving
                    // begins, so no bytes from an earlier link are parsed.
                    _socketWriteOffset = _socketReadOffset = 0;

                // connect
                    State = ConnectionState.Connecting;

                    // Cancellation disposes the TcpClient, which makes the pending connect fail;
                    // the registration is removed once the connect ends. The server port is fixed
                    // at 2001.
                    using (ct.Register(() => _tcp?.Dispose())) await _tcp.ConnectAsync((IPAddress) ra, 2001);

                    State = ConnectionState.Connected;

                 // start receiving
                    _tcp.Client.BeginReceive(_socketReceiveBuffer, 0, _socketReceiveBuffer.Length, SocketFlags.None, OnDataReceived, _tcp.Client);
                }
                catch
                {
                    _tcp?.Dispose();
                    _tcp = null;

                    State = ConnectionState.Disconnected;

                    // If cancellation caused the failure this throws OperationCanceledException in
                    // place of the socket error; otherwise the original exception is rethrown.
                    ct.ThrowIfCancellationRequested();
                    throw;
                }
            }, remoteAddress, ct);
        }


        public Task DisconnectAsync()
        {
            return _comRunner.Run(() =>
            {
                // An already disconnected client does not pass through Disconnecting.
                if (State != ConnectionState.Disconnected) State = ConnectionState.Disconnecting;

                // Disposing closes the socket, so the pending receive ends with
                // ObjectDisposedException or SocketException, which OnDataReceived catches, ending
                // the receive chain.
                _tcp?.Dispose();
                _tcp = null;

                State = ConnectionState.Disconnected;
            });
        }


     // callback
        void OnDataReceived(IAsyncResult ar)
        {
            try
            {
                // 21 bytes is the smallest frame that holds the 16-bit service ID at offset 19.
                const int FRAME_MIN_LENGTH = 21;

                Socket s = (Socket) ar.AsyncState;
                int recLength = s.EndReceive(ar);

                // Zero bytes means the peer closed the connection. Cleanup is queued on _comRunner
                // and applies only if _tcp still owns this socket, so a newer connection is not
                // torn down. Returning here leaves the receive chain unarmed.
                if (recLength == 0)
                {
                    _comRunner.Run(() =>
                    {
                        if (_tcp?.Client != s) return;
                        _tcp.Dispose();
                        _tcp = null;
                        State = ConnectionState.Disconnected;
                    });
                    return;
                }

                // frame timeout
                {
                    long t = DateTime.Now.Ticks;

                    // Example: 10 bytes of a partial frame wait and the next chunk arrives 80 ms
                    // later; 80 ms exceeds 50 ms, so the read offset jumps past those 10 bytes and
                    // only the new chunk is parsed.
                    if (_socketWriteOffset > 0 && t - _recTickCount > _frameTimeoutTicks)
                    {
                        _socketReadOffset = _socketWriteOffset;        // drop buffer and reset pointers
                        FrameTimeoutCount++;
                        OnFrameTimeout();
                    }

                    _socketWriteOffset += recLength;
                    _recTickCount = t;
                }


                // Any exception while splitting frames is swallowed, so the finally block still
                // compacts the buffer and re-arms the receive.
                try
                {
                 // decompose frames
                    bool restart;

                    // One chunk can hold several frames, so the loop repeats while a complete
                    // frame was cut and unread bytes remain.
                    do
                    {
                        restart = false;

                    // evaluate service ID
                        int frameBufferLength = _socketWriteOffset - _socketReadOffset;
                        ServiceId serviceId = ServiceId.Unknown;

                        // The service ID is read only once the whole header is present; with fewer
                        // bytes it stays Unknown.
                        if (frameBufferLength >= FRAME_MIN_LENGTH)
                        {
                            serviceId = (ServiceId) _socketReceiveBuffer.GetUInt16(_socketReadOffset + 19);

                         // check for invalid service ID
                            if (!Enum.IsDefined(typeof(ServiceId), (int) serviceId))
                            {
                                byte[] buf = new byte[frameBufferLength];

                                Array.Copy(_socketReceiveBuffer, _socketReadOffset, buf, 0, frameBufferLength);
                                _socketReadOffset += frameBufferLength;
                                frameBufferLength = 0;

                                OnInvalidFrameReceived(buf);
                            }
                        }


                        // A frame is cut only when its length field is nonzero and the buffer
                        // holds all of it; otherwise the bytes stay for the next receive.
                        if (_socketReceiveBuffer.TryGetFrameLength(_socketReadOffset, frameBufferLength, out int frameLength) && frameLength > 0 && frameBufferLength >= frameLength)
                        {
                         // detected frame length parameter is valid and buffer contains at least one valid frame
                            byte[] buf = new byte[frameLength];

                            Array.Copy(_socketReceiveBuffer, _socketReadOffset, buf, 0, frameLength);
                            _socketReadOffset += frameLength;

                            #region Analyze frame
                            // A frame shorter than 21 bytes has no service ID and is reported as
                            // invalid; longer frames are sorted by the ID read above, and any ID
                            // without a case goes to the default branch.
                            if (frameLength >= FRAME_MIN_LENGTH)
                            {
                                TFrame receivedFrame = FrameHandler.ToFrame(buf);

                                switch (serviceId)
                                {
                                default:
                                    OnInvalidFrameReceived(buf);
                                    break;

                                case ServiceId.StateChanged:
                                case ServiceId.Event:
                                case ServiceId.ConfigChanged:
                                    OnReceived(receivedFrame);

                                    OnUnsolicited(receivedFrame);
                                    break;

                                case ServiceId.WriteReq:
                                case ServiceId.ReadReq:
                                    OnReceived(receivedFrame);     // handle incoming requests
                                    break;

                                // Responses are the only frames queued for SendReceiveAsync; all
                                // other frames reach only OnReceived, OnUnsolicited or
                                // OnInvalidFrameReceived.
                                case ServiceId.WriteRes:
                                case ServiceId.ReadRes:
                                    OnReceived(receivedFrame);
                                    _resFrames.TryAdd(receivedFrame);
                                    break;
                                }
                            }
                            else
                            {
                                OnInvalidFrameReceived(buf);
                            }
                            #endregion

                         // data left in buffer -> reassemble next frame
                            if (_socketWriteOffset > _socketReadOffset) restart = true;
                        }
                    } while (restart);
                }
                catch {}
                finally
                {
                 // manage buffer content, start receiving
                    {
                        // Unread bytes are then cleared, discarded on overflow, or moved to the
                        // buffer start. Example: read offset 21 and write offset 30 move 9 bytes
                        // to the front, leaving read 0 and write 9.
                        int frameBufferLength = _socketWriteOffset - _socketReadOffset;

                        if (frameBufferLength == 0)
                        {
                            _socketWriteOffset = _socketReadOffset = 0;     // buffer empty
                        }
                        else if (_socketReadOffset == 0 && _socketWriteOffset >= _socketReceiveBuffer.Length)
                        {
                            // The buffer is full with its data starting at index 0 and no complete
                            // frame cut, so nothing more could be received; all of it is
                            // discarded.
                            _socketWriteOffset = _socketReadOffset = 0;     // buffer overflow
                            ReceiveOverflowCount++;
                            OnReceiveOverflow();
                        }
                        else if (frameBufferLength > 0 && _socketReadOffset > 0)
                        {
                            Array.Copy(_socketReceiveBuffer, _socketReadOffset, _socketReceiveBuffer, 0, frameBufferLength);     // shift remaining buffer content to beginning
                            _socketReadOffset = 0;
                            _socketWriteOffset = frameBufferLength;
                        }

                        // Receives into the free space after _socketWriteOffset on the same
                        // socket, so bytes already buffered are kept.
                        s.BeginReceive(_socketReceiveBuffer, _socketWriteOffset, _socketReceiveBuffer.Length - _socketWriteOffset, SocketFlags.None, OnDataReceived, s);
                    }
                }
            }
            catch (ObjectDisposedException) {}
            catch (SocketException) {}
        }


     // send / receive (synchronous)
        public override Task<TFrame> SendReceiveAsync(TFrame requestFrame, CancellationToken ct = default)
        {
            return _comRunner.Run(req => 
            {
                // Checks run in order, connection, readable length, length between 21 and the
                // buffer size, then a request service ID, and nothing is sent until all pass.
                if (_tcp == null) throw new InvalidOperationException("Not connected to SMI server!!!");

                TFrame reqFrame = (TFrame) req;
                var frame = FrameHandler.ToFrameData(reqFrame);

                if (!frame.TryGetFrameLength(0, frame.Length, out int frameLength))
                {
                    throw new InvalidOperationException("Unable to determine frame length!!!");
                }

                if (frameLength < 21 || frameLength > frame.Length)
                {
                    throw new InvalidOperationException($"Invalid length {frameLength}");
                }

                ServiceId serviceId = frame.GetServiceId();

                if (serviceId != ServiceId.ReadReq && serviceId != ServiceId.WriteReq)
                {
                    throw new InvalidOperationException($"Invalid service ID {serviceId} of request!");
                }

                // Only frameLength bytes are sent, so bytes past the declared length in the buffer
                // are never transmitted.
                if (_tcp.Client.Send(frame, 0, frameLength, SocketFlags.None) != frameLength)
                {
                    throw new InvalidOperationException("Send error!");
                }

                OnSent(reqFrame);

                TFrame resFrame;

                do
                {
                    // Each take waits up to the full ResponseTimeout; a response that
                    // CheckResponse rejects is dropped and the wait starts again.
                    if (!_resFrames.TryTake(out resFrame, ResponseTimeout))
                    {
                        throw new TimeoutException($"No response within {ResponseTimeout.TotalMilliseconds}ms received!");
                    }
                }
                while (!FrameHandler.CheckResponse(reqFrame, resFrame));

                return resFrame;
            }, 
            requestFrame, 
            ct);
        }


// disposal
        protected override async void Dispose(bool disposing)
        {
            // The connection is closed before the response queue is marked complete for adding.
            await DisconnectAsync();
            _resFrames.CompleteAdding();
        }
    }
}
