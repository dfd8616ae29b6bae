using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Zallevia.Scan.Protocol.NFSNetscan.Messages;
using Zallevia.Scan.Protocol.NFSNetscan.Messages.V1;

namespace Zallevia.Scan.Protocol.NFSNetscan
{
    /// <summary>
    /// Broadcasts one version 1 device-data request from a single local address and collects every
    /// reply until the timeout or Cancel.
    /// </summary>
    public class Scanner
    {
        /// <summary>
        /// UDP client to use for multiscan
        /// </summary>
        private UdpClient udpClient;

        /// <summary>
        /// Reference to the scan message
        /// </summary>
        private GetDeviceDataMessage message;

        /// <summary>
        /// Wait handle instance
        /// </summary>
        private readonly AutoResetEvent wait;

        /// <summary>
        /// Instance to lock access to multiscan
        /// </summary>
        private readonly object udpClientAccess = new object();

        /// <summary>
        /// Required delegate to provide callback of scanned devices
        /// </summary>
        /// <param name="scannedDevice"></param>
        public delegate void DeviceScannedHandler(NfsNetscanDevice scannedDevice);

        /// <summary>
        /// Event to call on device scanned
        /// </summary>
        public event DeviceScannedHandler DeviceScanned;

        /// <summary>
        /// Constructor of scanner
        /// </summary>
        /// <param name="localEndpoint"></param>
        /// <param name="ttl"></param>
        /// <param name="timeout"></param>
        public Scanner(IPEndPoint localEndpoint, Int16 ttl, int timeout)
        {
            wait = new AutoResetEvent(false);
            Timeout = timeout;
            udpClient = new UdpClient(localEndpoint)
            {
                Ttl = ttl,
                EnableBroadcast = true,
                MulticastLoopback = false
            };
            Thread = new Thread(Scan);
        }

        public Thread Thread { get; }

        /// <summary>
        /// Where the NFS Netscan requests go: the limited broadcast on port 7508 unless a setting points it elsewhere
        /// (the stand-in device in stubs/ScanDeviceStandIn on 127.0.0.1).
        /// </summary>
        public static IPEndPoint Destination { get; set; } = new IPEndPoint(IPAddress.Broadcast, 7508);

        private int Timeout { get; }

        /// <summary>
        /// Closing the client under the lock in finally makes the pending receive fail, which ends
        /// the receive chain; Receive checks for null to stop re-arming after that.
        /// </summary>
        public void Scan()
        {
            message = new GetDeviceDataMessageV1();
            byte[] sendMessage = message.ToArray();
            try
            {
                udpClient.Send(sendMessage, sendMessage.Length, Destination);
                // Receive re-arms itself after each datagram, so many devices can answer one
                // broadcast.
                udpClient.BeginReceive(Receive, null);
                wait.WaitOne(Timeout, false);
            }
            catch (SocketException)
            {
            }
            finally
            {
                lock (udpClientAccess)
                {
                    udpClient.Close();
                    udpClient = null;
                }
            }
        }

        public void Cancel()
        {
            wait.Set();
        }

        private void Receive(IAsyncResult result)
        {
            try
            {
                lock (udpClientAccess)
                {
                    if (udpClient != null)
                    {
                        IPEndPoint ip = new IPEndPoint(IPAddress.Any, 0);
                        byte[] response = udpClient.EndReceive(result, ref ip);
                        try
                        {
                            // Each reply is parsed by a fresh message of the reply's own version,
                            // carrying the request's message id so ParseHeader still matches it.
                            message = message.CheckVersion(response);
                            message.Parse(response);

                            if (DeviceScanned != null) DeviceScanned(new NfsNetscanDevice((IPEndPoint) udpClient.Client.LocalEndPoint, message));
                        }
                        catch (Exception)
                        {
                        }

                        // Receive the next answer.
                        udpClient.BeginReceive(Receive, null);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
