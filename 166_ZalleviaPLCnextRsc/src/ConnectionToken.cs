/*
 * Immutable record that ConnectionManager keeps per handed-out connection: credentials, endpoint,
 * the connection and its current session.
 */
using System.Net;
using System.Security;
using System.Security.Principal;

namespace Zallevia.PLCnext.Rsc
{
    internal class ConnectionToken
    {
        public string UserName { get; }
        /// <summary>
        /// Owned by the token; ConnectionManager disposes it when the token is removed or replaced.
        /// </summary>
        public SecureString Password { get; }
        public IPAddress IPAddress { get; }
        public int Port { get; }
        public Connection Connection { get; }
        public ISession Session { get; }

        public ConnectionToken(string userName, SecureString password, IPAddress address, int port,
            Connection connection, ISession session = null)
        {
            UserName = userName;
            Password = password;
            IPAddress = address;
            Port = port;
            Connection = connection;
            Session = session;
        }
    }
}
