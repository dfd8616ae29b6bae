/*
 * Sends each command as one ASCII datagram to port 991 of the host set through Address, then waits
 * for a single reply datagram. Send raises CommandSent with the reply on success and with the
 * exception text when sending or receiving fails. A SocketException, including a timeout, leaves
 * Send as CITimeoutException, and other exceptions make it return false. Assigning Address
 * replaces the client that Send uses.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// CI connection over UDP
    /// </summary>
    public class UdpCIConnection: ICIConnection {
        public event CommandSentEventHandler CommandSent;
        IPEndPoint endPoint;
        UdpClient udpClient;

        public UdpCIConnection(String ip) {
            // Receive overwrites this with the sender of each reply, so IPAddress.Any and port 0
            // serve only as a starting value.
            endPoint = new IPEndPoint(IPAddress.Any, 0);
            // Assigning Address here creates the UdpClient that Send needs.
            Address = ip;
        }

        public bool Send(String command, out string result) {
            result = "";
            // Every command gets the prefix !49, so for PC the datagram is the ASCII text !49PC.
            byte[] buf = Encoding.ASCII.GetBytes("!49" + command);
            
            try {
                Log.WriteLine(string.Format("T={0}", command));
                udpClient.Send(buf, buf.Length);
            } catch (Exception ex) {
                Log.WriteLine(ex.ToString());
                if (CommandSent != null) {
                    CommandSent(this, new ComandSentEventArgs() {
                        Command = command,
                        Answer = ex.ToString(),
                    });
                }
                // CPXReset catches this CITimeoutException, so a reset that gets no answer does
                // not reach its caller as an error.
                if (ex is System.Net.Sockets.SocketException) {
                    throw new CITimeoutException(ex.Message, ex);
                } else {
                    return false;
                }
            }
            try {
                // Only the first reply datagram is read, and all leading equals signs are removed,
                // so a reply of =12 becomes 12.
                result = Encoding.ASCII.GetString(udpClient.Receive(ref endPoint)).TrimStart("=".ToCharArray());
                Log.WriteLine(string.Format("R={0}", result));
                if (CommandSent != null) {
                    CommandSent(this, new ComandSentEventArgs() {
                        Command = command,
                        Answer = result,
                    });
                }
                    
            } catch (Exception ex) {
                Log.WriteLine(ex.ToString());
                if (CommandSent != null) {
                    CommandSent(this, new ComandSentEventArgs() {
                        Command = command,
                        Answer = ex.ToString(),
                    });
                }
                if (ex is System.Net.Sockets.SocketException) {
                    throw new CITimeoutException(ex.Message, ex);
                } else {
                    return false;
                }
            }
            return true;
        }
        
        public string Address {
            get {
                // This reads the resolved remote address of the connected client, so a host name
                // assigned here reads back as an IP address.
                IPEndPoint ip = udpClient.Client.RemoteEndPoint as IPEndPoint;
                return ip.Address.ToString();
            }
            set
            {
                // Setting the address replaces the client and connects to port 991 on that host.
                // The old client is closed once the new one has been created.
                UdpClient oldClient = udpClient;
                // If creating the new client throws, the old client stays in place and the
                // exception reaches the caller.
                udpClient = new UdpClient(value, 991);
                if (oldClient != null) {
                    oldClient.Close();
                }
                // With both timeouts at 1000 ms, Send blocks about a second at most before a
                // missing reply ends as CITimeoutException.
                udpClient.Client.SendTimeout = 1000;
                udpClient.Client.ReceiveTimeout = 1000;
            }
        }
    }
}
