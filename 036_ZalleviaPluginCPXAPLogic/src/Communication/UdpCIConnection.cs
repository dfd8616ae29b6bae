using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    /// <summary>
    /// Handles the UDP communication between the plug-in and CODESYS
    /// Methods therein can throw various .NET framework exceptions
    /// </summary>
    public class UdpCIConnection : ICIConnection, IDisposable
    {
        private IPEndPoint _endPoint;
        private UdpClient _udpClient;

        /// <summary>
        /// Binding to any local address and port 0 makes this endpoint a placeholder that Receive
        /// overwrites with the sender's address.
        /// </summary>
        public UdpCIConnection(string ip)
        {
            _endPoint = new IPEndPoint(IPAddress.Any, 0);
            Address = ip;
        }

        public string Address
        {
            get
            {
                // Relies on the text form "address:port"; an IPv6 remote endpoint contains several
                // colons and would be cut at the first one.
                string adr = _udpClient.Client.RemoteEndPoint.ToString();
                int pos = adr.IndexOf(':');
                return adr.Substring(0, pos);
            }
            set
            {
                //When the IP is supplied (in the ctor or as a property) the connection is established
                _udpClient?.Dispose();
                // The UdpClient is connected to port 991 of the given host, so Send needs no
                // endpoint and only that host's datagrams are received.
                _udpClient = new UdpClient(value, 991);
                // Both timeouts are one second; a Receive that times out raises a SocketException,
                // which Send turns into CITimeoutException.
                _udpClient.Client.SendTimeout = 1000;
                _udpClient.Client.ReceiveTimeout = 1000;
            }
        }

        public event CommandSentEventHandler CommandSent;

        /// <summary>
        /// Literally sends a string to CODESYS
        /// All codes defined by zallevia start with '!'
        /// </summary>
        /// <param name="command">String to send</param>
        /// <param name="result">Answer from CODESYS</param>
        /// <returns>True if operation was successful</returns>
        public bool Send(string command, out string result)
        {
            result = "";
            // The prefix is added here, so callers pass the command without it.
            byte[] sendbuf = Encoding.ASCII.GetBytes("!49" + command); // !49 = VisuObjectInterface
            try
            {
                _udpClient.Send(sendbuf, sendbuf.Length);
            }
            catch (Exception e)
            {
                if (CommandSent != null)
                {
                    CommandSent.Invoke(this, new CommandSentEventArgs { Command = command, Answer = e.ToString(), HasFailed = true });
                }

                // Socket failures propagate as CITimeoutException; any other exception is reported
                // only through the event and a false return.
                if (e is SocketException)
                {
                    throw new CITimeoutException(e.Message, e);
                }
                return false;
            }

            try
            {
                // Leading '=' characters of the reply are removed, so result holds the bare
                // answer; the event sees the same trimmed text.
                result = Encoding.ASCII.GetString(_udpClient.Receive(ref _endPoint)).TrimStart("=".ToCharArray());
                if (CommandSent != null)
                {
                    CommandSent.Invoke(this, new CommandSentEventArgs { Command = command, Answer = result });
                }
            }
            catch (Exception e)
            {
                if (CommandSent != null)
                {
                    CommandSent.Invoke(this, new CommandSentEventArgs { Command = command, Answer = e.ToString(), HasFailed = true });
                }

                if (e is SocketException)
                {
                    throw new CITimeoutException(e.Message, e);
                }
                return false;
            }
            return true;
        }

        #region IDisposable implementation

        public void Dispose()
        {
            _udpClient?.Dispose();
            // Nulling the client makes a second Dispose harmless, but any later Send or Address
            // read then throws NullReferenceException.
            _udpClient = null;
        }

        #endregion
    }
}
