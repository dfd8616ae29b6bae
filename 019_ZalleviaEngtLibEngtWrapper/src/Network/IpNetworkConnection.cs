/*
 * Presents one TCP connection client as an IIpConnection bound to a fixed IP endpoint. The state
 * is read straight from the TCP client on each query, and the client's state changes are re-raised
 * through this wrapper's own event source with the wrapper as sender. The subscription is made in
 * the constructor and removed on managed disposal, so events stop being forwarded once the wrapper
 * is disposed.
 */
using System;
using Zallevia.Engt.LibEngtWrapper.Tcp;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using System.Net;
using JetBrains.Annotations;

namespace Zallevia.Engt.LibEngtWrapper.Network
{
    internal class IpNetworkConnection : DisposableBase, IIpConnection
    {
        /// <summary>
        /// Listeners of StateChanged subscribe here rather than on the TCP client, so they receive
        /// this wrapper as the sender.
        /// </summary>
        private readonly EventSource<IConnection, ConnectionStateChangedEventArgs> _stateChanged = new EventSource<IConnection, ConnectionStateChangedEventArgs>();

        /// <inheritdoc />
        public IpNetworkConnection(
            [NotNull] IPEndPoint endPoint,
            [NotNull] ITcpConnectionClient tcpConnectionClient)
        {
            // Both arguments are checked before the subscription below, so a null argument throws
            // before any handler is attached.
            this.Address = endPoint ?? throw new ArgumentNullException(nameof(endPoint));
            this.TcpConnectionClient = tcpConnectionClient ?? throw new ArgumentNullException(nameof(tcpConnectionClient));

            this.TcpConnectionClient.ConnectionStateChanged += this.TcpConnectionClientOnConnectionStateChanged;
            // A fresh Guid per instance, so two wrappers for the same endpoint still have
            // different Ids.
            this.Id = Guid.NewGuid();
        }

        /// <summary>
        /// Gets the TCP connection client.
        /// </summary>
        /// <value>
        /// The TCP connection client.
        /// </value>
        public ITcpConnectionClient TcpConnectionClient { get; }

        /// <summary>
        /// Gets the socket identifier.
        /// </summary>
        /// <value>
        /// The socket identifier.
        /// </value>
        public ulong SocketId
        {
            // Computed on each read from Address; nothing is cached.
            get { return NetworkHelper.GetSocketId(this.Address); }
        }

        #region IConnection Implementation

        public Guid Id { get; }

        public IPEndPoint Address { get; }

        public ConnectionState GetState()
        {
            // No copy of the state is kept here, so this always matches the TCP client at the
            // moment of the call.
            return this.TcpConnectionClient.ConnectionState;
        }

        public IEventSource<IConnection, ConnectionStateChangedEventArgs> StateChanged
        {
            get { return this._stateChanged; }
        }

        #endregion

        /// <summary>
        /// Tcp connection client connection state changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="connectionStateChangedEventArgs">The <see cref="ConnectionStateChangedEventArgs"/> instance containing the event data.</param>
        private void TcpConnectionClientOnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs connectionStateChangedEventArgs)
        {
            // New arguments carrying the same Old and New values are built so that the sender seen
            // by listeners is this connection.
            this._stateChanged.Invoke(this, new ConnectionStateChangedEventArgs(connectionStateChangedEventArgs.Old, connectionStateChangedEventArgs.New));
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Detaching the handler keeps the TCP client from calling into this wrapper after
            // disposal.
            this.TcpConnectionClient.ConnectionStateChanged -= this.TcpConnectionClientOnConnectionStateChanged;
        }
    }
}
