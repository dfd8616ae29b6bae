/*
 * Wraps a RawUdpClient to send byte buffers to one remote endpoint and optionally wait for a
 * single reply datagram. Connect must run first: it builds a fresh client, records whether the
 * client became active, and resets the package counter. Every send checks the connected flag and
 * throws NotConnectedException if it is not set. The synchronous methods run their async
 * counterparts on the thread pool and block until they finish.
 */
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.RawCommunication.Exceptions;
using Zallevia.RawCommunication.Interfaces;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Zallevia.RawCommunication.Connections.Udp
{
    public class RawUdpCommunication : IRawCommunication
    {
        private readonly object packageIdLock;

        private bool connected;

        private int nextPackageId;
        private RawUdpClient udp;
        public bool Connected
        {
            get
            {
                return this.connected;
            }
        }
        public int PackageId { get; set; }

        public RawUdpCommunication()
        {
            this.packageIdLock = new object();
        }

        /// <summary>
        /// Non-UDP parameters are rejected before the already-connected check runs. If
        /// UdpClient.Connect throws, the new client is closed and the flag stays false.
        /// </summary>
        public void Connect(IConnectionParameters rawConnectionParameters)
        {
            if (!(rawConnectionParameters is RawUdpConnectionParameters))
                throw new InvalidOperationException($"Invalid Connection Parameters:  {rawConnectionParameters.GetType()}");
            if (this.connected)
                throw new AlreadyConnectedException(rawConnectionParameters);

            this.udp = new RawUdpClient();
            RawUdpConnectionParameters udpParams = (RawUdpConnectionParameters)rawConnectionParameters;
            try
            {
                this.udp.Connect(udpParams.IpEndPoint);
            }
            catch
            {
                this.udp.Close();
                throw;
            }
            this.connected = this.udp.ConnnectionActive;

            // Each new connection restarts package numbering at 0.
            this.nextPackageId = 0;
        }

        public void Disconnect()
        {
            // Close is called only on an active client, but the flag is cleared in every case, so
            // repeated calls do nothing further.
            if (this.connected)
                this.udp.Close();

            this.connected = false;
        }
        public void SendRawData(byte[] byteBuffer)
        {
            // Wait rethrows failures such as NotConnectedException wrapped in an
            // AggregateException.
            Task t = Task.Run(() => this.SendRawDataAsync(byteBuffer));
            t.Wait();
        }
        public async Task SendRawDataAsync(byte[] byteBuffer)
        {
            if (!this.connected)
                throw new NotConnectedException();
            await udp.SendAsync(byteBuffer, byteBuffer.Length);
        }
        public byte[] SendAndReceiveRawData(byte[] byteBuffer, int timeout = -1)
        {
            Task<byte[]> t = Task.Run(() => this.SendAndReceiveRawDataAsync(byteBuffer, timeout));
            t.Wait();
            return t.Result;
        }
        public async Task<byte[]> SendAndReceiveRawDataAsync(byte[] byteBuffer, int timeout = -1)
        {
            if (!this.connected)
                throw new NotConnectedException();

            // The timeout is set on the socket before sending and stays in force for later calls.
            // It is in milliseconds, and -1 means wait indefinitely.
            this.udp.Client.ReceiveTimeout = timeout;
            await udp.SendAsync(byteBuffer, byteBuffer.Length);
            try
            {
                // Synchron darauf warten, bis der eigentliche Client die Rückmeldung bekommt
                IPEndPoint remoteIpEndPoint = null;
                return udp.Receive(ref remoteIpEndPoint);
            }
            catch (SocketException ex)
            {
                // Any SocketException from Receive, not only an expired timeout, is reported as a
                // TimeoutException with the original as its inner exception.
                throw new TimeoutException("The device did not respond (Timeout)!", ex);
            }
        }
        public int GetNextPackageId()
        {
            // Ids come out as 0 through 65534 in order, then wrap. When the counter reaches 65535,
            // the call returns 0 and stores 1, so 65535 itself is never returned.
            lock (this.packageIdLock)
            {
                // Pakete können bei einem UInt16 Wertebereich fortlaufend von 0 bis 65535 durchnummeriert werden
                if (this.nextPackageId == 65535)
                {
                    this.nextPackageId = 1;
                    return 0;
                }

                return this.nextPackageId++;
            }
        }
    }
}
