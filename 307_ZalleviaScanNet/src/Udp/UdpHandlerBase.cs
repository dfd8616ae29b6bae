/*
 * Runs a two-thread UDP pipeline over any number of bound sockets. Start launches a receive thread
 * and a process thread. The receive thread polls each socket in turn, copies every datagram out of
 * one shared buffer and queues it. The process thread waits on that queue and passes each item to
 * OnDataReceived. InnerBind and InnerUnbind change the socket set under a lock the receive loop
 * also takes, so binding works before or during running. Stop joins both threads; Dispose stops,
 * closes every socket and rejects further use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Zallevia.Scan.Net.Udp
{
    public abstract class UdpHandlerBase : IDisposable
    {
        /// <summary>
        /// Starting endpoints for ReceiveFrom, chosen by address family; the call replaces the
        /// reference with the actual sender.
        /// </summary>
        internal static readonly IPEndPoint IPv6Any = new IPEndPoint(IPAddress.IPv6Any, 0);
        internal static readonly IPEndPoint Any = new IPEndPoint(IPAddress.Any, 0);

        /// <summary>
        /// Bound sockets keyed by local endpoint, guarded by locking the dictionary itself.
        /// </summary>
        private readonly Dictionary<IPEndPoint, Socket> _sockets;
        /// <summary>
        /// Queue passed from the receive thread to the process thread. Its lock is also the monitor
        /// used for Wait and Pulse.
        /// </summary>
        private readonly List<UdpDataEventArgs> _receivedData;
        /// <summary>
        /// Single receive buffer, used only by the receive thread. Its size is the largest datagram
        /// that can be read.
        /// </summary>
        private readonly byte[] _payloadBuffer;

        private readonly object _syncRoot = new object();
        private Thread _receiveThread;
        private Thread _processThread;
        private bool _isDisposed;

        protected UdpHandlerBase()
            : this(65536)
        {
        }

        protected UdpHandlerBase(int payloadBufferSize)
            : this("UdpHandler", payloadBufferSize)
        {
        }

        protected UdpHandlerBase(string name, int payloadBufferSize)
        {
            _sockets = new Dictionary<IPEndPoint, Socket>();
            _receivedData = new List<UdpDataEventArgs>();
            _payloadBuffer = new byte[payloadBufferSize];
            Name = name;
        }

        public bool Running { get; private set; }

        /// <summary>
        /// Returns a snapshot array, so callers can enumerate it while sockets are bound or
        /// unbound.
        /// </summary>
        public IEnumerable<IPEndPoint> BoundLocalEndPoints
        {
            get
            {
                lock (_sockets)
                {
                    return _sockets.Keys.ToArray();
                }
            }
        }

        public void Start()
        {
            lock (_syncRoot)
            {
                if (Running) return;
                VerifyNotDisposed();

                // Running is set before the threads start because both loops run only while it is
                // true.
                Running = true;
                _receiveThread = new Thread(Receive) {IsBackground = true, Name = Name + " (receive)"};
                _processThread = new Thread(Process) {IsBackground = true, Name = Name + " (process)"};
                _receiveThread.Start();
                _processThread.Start();
            }
        }

        public string Name { get; }

        public void Stop()
        {
            lock (_syncRoot)
            {
                if (!Running) return;
                VerifyNotDisposed();

                // Clearing Running first lets the receive loop finish its current pass and exit,
                // which Join waits for.
                Running = false;
                _receiveThread.Join();

                // Stop may be called from a DataReceived handler on the process thread, and that
                // thread cannot join itself. In that case it exits on its own once it sees Running
                // false or finds that _processThread no longer refers to it.
                if (!Thread.CurrentThread.Equals(_processThread))
                {
                    lock (_receivedData)
                    {
                        // Wakes the process thread if it is blocked in Wait on an empty queue.
                        Monitor.Pulse(_receivedData);
                    }

                    _processThread.Join();
                }

                _receiveThread = null;
                _processThread = null;
            }
        }

        /// <summary>
        /// Sends only from an endpoint that is already bound, otherwise silently does nothing. The
        /// send itself happens outside the dictionary lock.
        /// </summary>
        protected void Send(IPEndPoint localEndPoint, IPEndPoint remoteEndpoint, byte[] data)
        {
            Socket socket;
            bool found;
            lock (_sockets)
            {
                found = _sockets.TryGetValue(localEndPoint, out socket);
            }

            if (found)
            {
                socket.SendTo(data, remoteEndpoint);
            }
        }

        private void Receive()
        {
            // Datagrams are gathered locally and moved to the shared queue in one batch per pass,
            // so the queue lock is taken once per pass rather than once per packet.
            var receivedData = new List<UdpDataEventArgs>();

            while (Running)
            {
                lock (_sockets)
                {
                    if (_sockets.Count == 0)
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    foreach (var socket in _sockets.Values)
                    {
                        try
                        {
                            // Waits at most 1000 microseconds per socket, so one pass over n quiet
                            // sockets takes about n milliseconds.
                            if (!socket.Poll(1000, SelectMode.SelectRead))
                            {
                                continue;
                            }

                            while (socket.Available > 0)
                            {
                                EndPoint remoteEndPoint = socket.AddressFamily == AddressFamily.InterNetwork
                                    ? Any
                                    : IPv6Any;

                                var dataSize = socket.ReceiveFrom(_payloadBuffer, _payloadBuffer.Length,
                                    SocketFlags.None, ref remoteEndPoint);

                                // The datagram is copied out because the next ReceiveFrom
                                // overwrites the shared buffer.
                                var data = new byte[dataSize];
                                Buffer.BlockCopy(_payloadBuffer, 0, data, 0, dataSize);

                                receivedData.Add(new UdpDataEventArgs((IPEndPoint) socket.LocalEndPoint,
                                    (IPEndPoint) remoteEndPoint, data));
                            }
                        }
                        catch (Exception e)
                        {
                            // Errors are reported per socket and the loop moves on to the next
                            // socket. Exceptions thrown by ReceiveError handlers are discarded so
                            // they cannot end the receive thread.
                            try
                            {
                                OnReceiveError(socket, e);
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                if (receivedData.Count > 0)
                {
                    lock (_receivedData)
                    {
                        _receivedData.AddRange(receivedData);
                        Monitor.Pulse(_receivedData);
                    }

                    receivedData.Clear();
                }
            }
        }

        private void Process()
        {
            var temp = new List<UdpDataEventArgs>();

            // The identity check ends a process thread left over from an earlier Start/Stop cycle,
            // including one that called Stop on itself.
            while (Running && Thread.CurrentThread.Equals(_processThread))
            {
                lock (_receivedData)
                {
                    // Waits only once: after a pulse the batch is taken even if it is empty, and
                    // the outer loop rechecks Running.
                    if (_receivedData.Count == 0 && Running)
                    {
                        Monitor.Wait(_receivedData);
                    }

                    // The queue is moved to a private list so handlers run without holding the
                    // lock and cannot block the receive thread.
                    temp.AddRange(_receivedData);
                    _receivedData.Clear();
                }

                for (var i = 0; i < temp.Count; ++i)
                {
                    if (!Running) return;

                    try
                    {
                        // Handler exceptions are swallowed so one bad item does not stop the rest
                        // of the batch.
                        OnDataReceived(temp[i]);
                    }
                    catch
                    {
                    }
                }

                temp.Clear();
            }
        }

        public bool IsBound(IPEndPoint localEndPoint)
        {
            lock (_sockets)
            {
                return _sockets.ContainsKey(localEndPoint);
            }
        }

        protected Socket InnerBind(IPEndPoint localEndPoint)
        {
            lock (_syncRoot)
            {
                VerifyNotDisposed();

                lock (_sockets)
                {
                    // Binding an endpoint that is already bound returns the existing socket
                    // instead of opening a second one.
                    if (!_sockets.TryGetValue(localEndPoint, out var socket))
                    {
                        socket = new Socket(localEndPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                        try
                        {
                            // ReuseAddress lets the port be bound even if another socket already
                            // uses it. Broadcast is required for sends to 255.255.255.255.
                            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                            socket.Bind(localEndPoint);
                        }
                        catch
                        {
                            // A socket that fails to configure or bind is closed before the
                            // exception propagates and is never added.
                            socket.Close();
                            throw;
                        }

                        // Stored under a fresh endpoint copy, so later changes to the caller's
                        // object cannot alter the key.
                        _sockets.Add(new IPEndPoint(localEndPoint.Address, localEndPoint.Port), socket);
                    }

                    return socket;
                }
            }
        }

        protected void InnerUnbind(IPEndPoint localEndPoint)
        {
            lock (_syncRoot)
            {
                VerifyNotDisposed();

                lock (_sockets)
                {
                    if (_sockets.TryGetValue(localEndPoint, out var socket))
                    {
                        socket.Close();
                        _sockets.Remove(localEndPoint);
                    }
                }
            }
        }

        protected void InnerUnbindAll()
        {
            lock (_syncRoot)
            {
                VerifyNotDisposed();

                lock (_sockets)
                {
                    var sockets = _sockets.Values;

                    foreach (var socket in sockets)
                    {
                        socket.Close();
                    }

                    _sockets.Clear();
                }
            }
        }

        protected virtual void OnDataReceived(UdpDataEventArgs data)
        {
        }

        protected virtual void OnReceiveError(Socket socket, Exception ex)
        {
            ReceiveError?.Invoke(this, new UdpErrorEventArgs((IPEndPoint) socket.LocalEndPoint, ex));
        }

        public event EventHandler<UdpErrorEventArgs> ReceiveError;

        #region IDisposable Members

        public void Dispose()
        {
            lock (_syncRoot)
            {
                if (!_isDisposed)
                {
                    // Stop and InnerUnbindAll run before the flag is set because both check it.
                    // The nested lock on _syncRoot is reentrant for this thread.
                    Stop();
                    InnerUnbindAll();
                    _isDisposed = true;
                }
            }
        }

        private void VerifyNotDisposed()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException("Object already disposed.");
            }
        }

        #endregion
    }
}
