/*
 * CI connection that sends command strings as UDP datagrams to port 991 of the given host. The
 * UdpClient is created and connected in the constructor with one-second send and receive timeouts,
 * so Open and Close do nothing and the socket lives until Dispose. Each send is one datagram, and
 * each receive copies one datagram into the caller's buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;


namespace Zallevia.Firmware.CPX
{
    public class UdpCIConnection : CIConnection
    {
        /// <summary>
        /// Only serves as the ref argument of Receive, which overwrites it with the sender's
        /// endpoint.
        /// </summary>
        private IPEndPoint endPoint;
        private readonly UdpClient udpClient;

        public UdpCIConnection(string ip)
        {
            endPoint = new IPEndPoint(IPAddress.Any, 0);
            udpClient = new UdpClient(ip, 991)
            {
                Client = { SendTimeout = 1000, ReceiveTimeout = 1000 }
            };
        }

        /// <summary>
        /// Every command goes out with the fixed "!49" prefix in front of it.
        /// </summary>
        // The socket is bound to the terminal in the constructor, as the serial connection opens
        // its port there; nothing is left to open or close here.
        public override void Open()
        {
        }

        public override void Close()
        {
        }

        public override string PrepareSendCommand(string command)
        {
            return "!49" + command;
        }

        protected override bool DoSend(byte[] command, int commandLen)
        {
            int sent;
            try
            {
                sent = udpClient.Send(command, commandLen);
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return false;
            }
            // A partial send counts as failure and sets LastError.
            if (sent != commandLen)
            {
                LastError = "Sent data length not matching!";
                return false;
            }
            return true;
        }

        protected override bool DoSend(string command)
        {
            // ASCII gives one byte per character, so the character count equals the byte count;
            // non-ASCII characters are sent as '?'.
            return DoSend(Encoding.ASCII.GetBytes(command), command.Length);
        }

        protected override bool DoReceive(byte[] receiveData, out int recLen)
        {
            recLen = 0;
            byte[] receive;
            try
            {
                // A timeout after one second throws SocketException, which is caught and returns
                // false.
                receive = udpClient.Receive(ref endPoint);
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return false;
            }
            // An oversized datagram is rejected and recLen stays 0, rather than being truncated.
            if (receive.Length > receiveData.Length)
            {
                LastError = "Receive buffer full!";
                return false;
            }
            recLen = receive.Length;
            receive.CopyTo(receiveData, 0);
            return true;
        }

        public string Address
        {
            get
            {
                var addressInfo = udpClient.Client.RemoteEndPoint.ToString();
                // Returns the text of the remote endpoint before the first ':'.
                return addressInfo.Substring(0, addressInfo.IndexOf(':'));
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Errors while closing are ignored so disposing never throws.
                udpClient.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
