/*
 * Hands out Connection objects and lets connections with the same user, address and port share one
 * session. Each token in _tokens ties a connection to its user name, a password copy, address,
 * port and current session. ConnectAsync, DisconnectAsync and ReconnectAsync work inside
 * _connectRunner.Run, and the private helpers that change _tokens are called only from there. When
 * a shared session drops or expires, ReconnectCore opens a new one with the stored credentials and
 * moves every token and connection of the old session onto it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Arp.System.Rsc;
using Zallevia.PLCnext.Rsc.Exceptions;
using Zallevia.ToolSuite.SDK.Threading;
using System.IO;
using System.Runtime.InteropServices;
using Arp.Services.AppManager.Services;
using AppInfo = Zallevia.PLCnext.Rsc.Apps.AppInfo;

namespace Zallevia.PLCnext.Rsc
{
    public class ConnectionManager : IConnectionManager, IReconnectHandler
    {
        /// <summary>
        /// Lifetime in seconds for each new Session; a session counts as expired this long after
        /// creation, whatever its use.
        /// </summary>
        internal static int ExpirationSecond = 300;
        private const int Timeout = 10000;
        private readonly SynchronizedTaskRunner _connectRunner = new SynchronizedTaskRunner();
        private readonly List<ConnectionToken> _tokens = new List<ConnectionToken>();

        public Task<IConnection> ConnectAsync(string userName, SecureString password, IPAddress address, int port,
            CancellationToken ct = default(CancellationToken))
        {
            return _connectRunner.Run<IConnection>(() =>
            {
                // The first token matching address, port and user decides reuse, so a wrong
                // password for a known user throws rather than opening a second session.
                ConnectionToken token =
                    _tokens.FirstOrDefault(
                        i =>
                            Equals(i.IPAddress, address) && Equals(i.Port, port) && Equals(i.UserName, userName));
                ISession session;
                if (token == null)
                {
                    session = Connect(userName, password, address, port);
                }
                else
                {
                    session = token.Session;
                    bool isExpired = session.IsExpired;
                    // The password is checked whether or not the session has expired; the later
                    // reconnect uses the stored password, which then matches the one passed here.
                    if (!AreSecureStringsEqual(password, token.Password))
                    {
                        throw new ConnectionException();
                    }
                    if (!session.IsConnected || isExpired)
                    {
                        // ReconnectCore updates every token sharing the session, so session here
                        // is the new one the added connection must use.
                        ReconnectCore(token.Connection, out session);
                    }
                }

                var connection = new Connection(session, this);
                // Each call adds its own token, even on a shared session, and stores a password
                // copy so the caller may dispose its own.
                _tokens.Add(new ConnectionToken(userName, password.Copy(), address, port, connection, session));
                return connection;
            }, ct);
        }

        private void RemoveTokens(ISession session)
        {
            // The index advances only when nothing is removed, because RemoveAt shifts the next
            // token into slot i.
            for (int i = 0; i < _tokens.Count;)
            {
                ConnectionToken token = _tokens[i];
                if (token.Session == session)
                {
                    token.Password.Dispose();
                    _tokens.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        public Task DisconnectAsync(IConnection connection, CancellationToken ct = default(CancellationToken))
        {
            return _connectRunner.Run(() =>
            {
                for (int index = 0; index < _tokens.Count; index++)
                {
                    ConnectionToken token = _tokens[index];
                    if (Equals(token.Connection, connection))
                    {
                        token.Password.Dispose();
                        _tokens.RemoveAt(index);
                        ISession session = token.Session;
                        // Disposing only when no token still uses the session means closing one of
                        // two connections on a shared session leaves the other working; an unknown
                        // connection changes nothing.
                        if (_tokens.All(t => !Equals(t.Session, session)))
                        {
                            session.Dispose();
                        }
                        break;
                    }
                }
            }, ct);
        }

        public Task ReconnectAsync(Connection connection)
        {
            return _connectRunner.Run(() =>
            {
                ISession session;
                ReconnectCore(connection, out session);
            });
        }

        private void ReconnectCore(Connection connection, out ISession newSession)
        {
            ConnectionToken token = _tokens.FirstOrDefault(i => Equals(i.Connection, connection));
            if (token == null)
            {
                throw new ConnectionException("Cannot reconnect: connection not found.");
            }

            ISession session = token.Session;
            // A live session is kept as is, which happens when another connection on it has
            // already reconnected and updated this token.
            if (session.IsConnected && !session.IsExpired)
            {
                newSession = session;
                return;
            }
            // The old session is disposed first; if the new connect fails, every token that
            // referred to it is dropped and the exception rethrown.
            session.Dispose();
            try
            {
                // Passing the old session's service runner keeps the same runner across
                // reconnects.
                newSession = Connect(token.UserName, token.Password, token.IPAddress, token.Port,
                    session.ServiceRunner);
            }
            catch (Exception)
            {
                RemoveTokens(session);
                throw;
            }
            for (int i = 0; i < _tokens.Count; i++)
            {
                ConnectionToken t = _tokens[i];
                if (t.Session == session)
                {
                    // Each affected token is rebuilt around the new session with a fresh password
                    // copy, taken before the old copy is disposed, and its connection switches
                    // over through ApplyReconnect.
                    _tokens[i] = new ConnectionToken(t.UserName, t.Password.Copy(), t.IPAddress, t.Port, t.Connection,
                        newSession);
                    t.Password.Dispose();
                    t.Connection.ApplyReconnect(newSession);
                }
            }
        }

        private static ISession Connect(string userName, SecureString password, IPAddress address, int port,
            SynchronizedTaskRunner serviceRunner = null)
        {
            var session = new Session(ExpirationSecond, serviceRunner);
            try
            {
                // The connection string always uses TLS with the given address and port.
                string connectionString = $"tls://{address}:{port}";
                var connectionInfo = ConnectionInfo.Create(connectionString, Timeout);
                var securityInfo = new SecurityInfo(new NetworkCredential(userName, password), "", true);
                session.ServiceManager.Connect(connectionInfo, securityInfo);
            }
            catch (Exception ex)
            {
                // Failures come out as a ConnectionException with only the original message.
                session.Dispose();
                throw new ConnectionException(ex.Message);
            }
            // A connect that returns without error but leaves the session disconnected or expired
            // also fails.
            if (!session.IsConnected || session.IsExpired)
            {
                session.Dispose();
                throw new ConnectionException($"Unable to connect/reconnect to {address}");
            }
            return session;
        }

        private static bool AreSecureStringsEqual(SecureString ss1, SecureString ss2)
        {
            IntPtr bstr1 = IntPtr.Zero;
            IntPtr bstr2 = IntPtr.Zero;
            try
            {
                bstr1 = Marshal.SecureStringToBSTR(ss1);
                bstr2 = Marshal.SecureStringToBSTR(ss2);
                // A BSTR keeps its byte length in the four bytes before the pointer, so two
                // one-character strings give length 2 and two byte comparisons.
                int length1 = Marshal.ReadInt32(bstr1, -4);
                int length2 = Marshal.ReadInt32(bstr2, -4);
                if (length1 == length2)
                {
                    for (int x = 0; x < length1; ++x)
                    {
                        byte b1 = Marshal.ReadByte(bstr1, x);
                        byte b2 = Marshal.ReadByte(bstr2, x);
                        if (b1 != b2) return false;
                    }
                }
                else return false;
                return true;
            }
            finally
            {
                // Both buffers are zeroed and freed here, also after the early false returns.
                if (bstr2 != IntPtr.Zero) Marshal.ZeroFreeBSTR(bstr2);
                if (bstr1 != IntPtr.Zero) Marshal.ZeroFreeBSTR(bstr1);
            }
        }
    }
}
