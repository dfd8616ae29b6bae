/*
 * Shares SmiTcpClient instances among connection objects: each ConnectionToken ties an address and
 * client to one connection, and several tokens can point to the same client. ConnectAsync creates
 * and connects a client only when no token exists for the address, ClientStateChanged copies
 * client state to every connection of that client and removes them on disconnect, and
 * DisconnectAsync closes a client once its last connection is gone. Connect, disconnect and state
 * handling run through _connectRunner, and additions and removals on _tokens are locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK.Threading;


namespace Zallevia.Smi.Net
{
    public abstract class SmiTcpConnectionManager<TConnection, TFrame> where TConnection : SmiConnection<TFrame>
    {
        readonly SynchronizedTaskRunner _connectRunner = new SynchronizedTaskRunner();
        readonly List<ConnectionToken> _tokens = new List<ConnectionToken>();

        public struct ConnectionToken
        {
            public ConnectionToken(IPAddress address, SmiTcpClient<TFrame> client, TConnection connection)
            {
                Address = address;
                Client = client;
                Connection = connection;
            }

            public IPAddress Address { get; }

            public SmiTcpClient<TFrame> Client { get; }
            public TConnection Connection { get; }
        }

        protected SmiTcpConnectionManager() { }

        protected abstract SmiTcpClient<TFrame> CreateClient();

        protected abstract TConnection CreateConnection(IPAddress address, SmiClient<TFrame> client);


        public ConnectionState GetState(IPAddress remoteAddress)
        {
            lock (_tokens)
            {
                // With no token FirstOrDefault gives a default struct whose Client is null, so an
                // unknown address reads as Disconnected.
                return _tokens.FirstOrDefault(i => Equals(i.Address, remoteAddress)).Client?.State ?? ConnectionState.Disconnected;
            }
        }


        public Task<TConnection> ConnectAsync(IPAddress remoteAddress, Action<TConnection> initConnection = null, CancellationToken ct = default)
        {
            return _connectRunner.Run(async ip =>
            {
                IPAddress ipAddr = (IPAddress) ip;
                var token = _tokens.FirstOrDefault(i => Equals(i.Address, remoteAddress));
                var client = token.Client;
                // A null Client means no token exists for this address, so a new client is made;
                // otherwise the new connection reuses the existing client without connecting
                // again.
                bool create = client == null;

                if (create)
                {
                    client = CreateClient();
                    client.StateChanged += ClientStateChanged;
                }

                TConnection con = CreateConnection(ipAddr, client);

                // initConnection runs before any connect, while the connection is not yet stored
                // in _tokens.
                initConnection?.Invoke(con);

                if (create)
                {
                    try
                    {
                        await client.ConnectAsync(ipAddr, ct);
                    }
                    catch
                    {
                        // The failed client is unsubscribed and disposed so it raises no further
                        // state changes into this manager.
                        client.StateChanged -= ClientStateChanged;
                        client.Dispose();
                        throw;
                    }
                }

                // A failed connect throws before this point, so no token is added for it. The new
                // client is released there.
                con.State = client.State;
                lock (_tokens) _tokens.Add(new ConnectionToken(ipAddr, client, con));

                return con;
            }, remoteAddress, ct);
        }


        private void ClientStateChanged(object sender, (ConnectionState oldState, ConnectionState newState) e)
        {
            _connectRunner.Run(() => 
            {
                var client = (ClientBase) sender;
                var tokens = _tokens.Where(i => Equals(i.Client, client)).ToArray();

                if (tokens.Length == 0) return;

                // All these tokens share one client, so its current state is read once and copied
                // to each connection.
                ConnectionState state = tokens[0].Client.State;
                bool disconnected = state == ConnectionState.Disconnected;

                foreach (var token in tokens)
                {
                    token.Connection.State = state;
                    if (disconnected) lock (_tokens) _tokens.Remove(token);
                }

                // Once the tokens are removed and the client disposed, a later ConnectAsync for
                // the address creates a fresh client.
                if (disconnected)
                {
                    client.Dispose();
                    client.StateChanged -= ClientStateChanged;
                }
            });
        }


        internal Task DisconnectAsync(object connection)
        {
            return _connectRunner.Run(async c => 
            {
                if (c is TConnection tcon)
                {
                    var token = _tokens.FirstOrDefault(i => Equals(i.Connection, tcon));

                    if (token.Connection != null)
                    {
                        lock (_tokens) _tokens.Remove(token);

                        var client = token.Client;

                        // The client is disconnected and disposed only when no other connection
                        // still uses it; unsubscribing first keeps ClientStateChanged from
                        // handling this disconnect.
                        if (_tokens.All(i => !Equals(i.Client, client)))
                        {
                            client.StateChanged -= ClientStateChanged;
                            await client.DisconnectAsync();
                            client.Dispose();
                        }
                    }
                }
                else
                {
                    // An argument that is not a TConnection fails here.
                    throw new InvalidOperationException($"'{c.GetType().Name}' is not a '{typeof(TConnection).Name}'");
                }
            }, 
            connection);
        }
    }
}
