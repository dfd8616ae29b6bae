/*
 * Builds and sends DHCP server replies over a DhcpHandler bound in server mode. SendOffer answers
 * a discover with the offered address, subnet mask, server identifier and optional lease time.
 * SendAck copies the request's identity fields and the options of an earlier offer, then switches
 * the message type to Ack. In both, the caller's callback runs last, and the reply goes from the
 * given local endpoint to the destination GetRemoteEndpoint picks.
 */
using System;
using System.Linq;
using System.Net;

namespace Zallevia.Scan.Net.Dhcp
{
    public class DhcpServer : DhcpHandler
    {
        public DhcpServer()
            : base(true)
        {
        }

        public void SendOffer(IPEndPoint localEndPoint, DhcpMessage discover, IPAddress offerAddress, IPAddress subnetMask, uint? ipAddressLeaseTime = null, Action<DhcpMessage> customResponseInit = null)
        {
            var options = new DhcpOptions();

            var m = new DhcpMessage
            {
                Operation = DhcpOperationCode.BootReply,
                HardwareType = discover.HardwareType,
                TransactionId = discover.TransactionId,
                YourIpAddress = offerAddress,
                RelayAgentIpAddress = discover.RelayAgentIpAddress,
                ClientIpAddress = discover.ClientIpAddress,
                ClientHardwareAddress = discover.ClientHardwareAddress.ToArray(),
                Options = options
            };

            options.MessageType = DhcpMessageType.Offer;
            options.SubnetMask = subnetMask;
            // The server identifier is the local address the offer is sent from.
            options.ServerIdentifier = localEndPoint.Address;
            if (ipAddressLeaseTime != null)
            {
                options.IpAddressLeaseTime = ipAddressLeaseTime.Value;
            }

            // The callback runs after the defaults are filled in, so it can override any field or
            // option before serialization.
            customResponseInit?.Invoke(m);
            // Send silently drops the reply if localEndPoint is not bound.
            Send(localEndPoint, GetRemoteEndpoint(discover), DhcpConvert.ToByteArray(m));
        }

        public void SendAck(IPEndPoint localEndPoint, DhcpMessage offer, DhcpMessage request, Action<DhcpMessage> customResponseInit = null)
        {
            // Starting from the offer's options keeps whatever the client was offered, such as the
            // mask and lease time.
            var options = new DhcpOptions(offer.Options);

            var m = new DhcpMessage
            {
                Operation = DhcpOperationCode.BootReply,
                HardwareType = request.HardwareType,
                TransactionId = request.TransactionId,
                YourIpAddress = offer.YourIpAddress,
                RelayAgentIpAddress = request.RelayAgentIpAddress,
                ClientIpAddress = request.ClientIpAddress,
                ClientHardwareAddress = request.ClientHardwareAddress.ToArray(),
                Options = options
            };

            options.MessageType = DhcpMessageType.Ack;

            customResponseInit?.Invoke(m);
            Send(localEndPoint, GetRemoteEndpoint(request), DhcpConvert.ToByteArray(m));
        }

        private IPEndPoint GetRemoteEndpoint(DhcpMessage request)
        {
            if (!request.RelayAgentIpAddress.Equals(IPAddress.Any))
            {
                return new IPEndPoint(request.RelayAgentIpAddress, DhcpServerPort);
            }

            if (!request.ClientIpAddress.Equals(IPAddress.Any) && ((request.Flags & DhcpFlags.Broadcast) != DhcpFlags.Broadcast))
            {
                return new IPEndPoint(request.ClientIpAddress, DhcpClientPort);
            }

            return new IPEndPoint(IPAddress.Broadcast, DhcpClientPort);
        }
    }
}
