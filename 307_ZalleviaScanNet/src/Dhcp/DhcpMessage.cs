/*
 * Mutable in-memory form of a BOOTP/DHCP packet: one property per fixed header field plus an
 * option collection, laid out on the wire by DhcpMessageSerializer. The copy constructor gives the
 * copy its own hardware-address array and a new DhcpOptions built from the source's. IP addresses
 * and strings are assigned as shared references.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Net.Dhcp
{
    [Serializable]
    public class DhcpMessage
    {
        #region Constructors

        public DhcpMessage()
        {
        }

        public DhcpMessage(DhcpMessage source)
        {
            Operation = source.Operation;
            HardwareType = source.HardwareType;
            HardwareOptions = source.HardwareOptions;
            TransactionId = source.TransactionId;
            SecondsElapsed = source.SecondsElapsed;
            Flags = source.Flags;
            ClientIpAddress = source.ClientIpAddress;
            YourIpAddress = source.YourIpAddress;
            NextServerIpAddress = source.NextServerIpAddress;
            RelayAgentIpAddress = source.RelayAgentIpAddress;
            ClientHardwareAddress = source.ClientHardwareAddress?.ToArray();
            ServerHostName = source.ServerHostName;
            BootFileName = source.BootFileName;
            Options = new DhcpOptions(source.Options);
        }

        #endregion

        #region Properties

        public DhcpOperationCode Operation { get; set; }

        public HardwareAddressType HardwareType { get; set; }

        /// <summary>
        /// Derived, not stored: the hardware address length capped at the 16-byte field. A 6-byte
        /// MAC gives 6, a 20-byte array gives 16 and null gives 0.
        /// </summary>
        public byte HardwareAddressLength => (byte) Math.Min((ClientHardwareAddress?.Length ?? 0), 16);

        /// <summary>
        /// Written as the fourth header byte, between the address length and the transaction id.
        /// </summary>
        public byte HardwareOptions { get; set; }

        public uint TransactionId { get; set; }

        public ushort SecondsElapsed { get; set; }

        public DhcpFlags Flags { get; set; }

        public IPAddress ClientIpAddress { get; set; }

        public IPAddress YourIpAddress { get; set; }

        public IPAddress NextServerIpAddress { get; set; }

        public IPAddress RelayAgentIpAddress { get; set; }

        public byte[] ClientHardwareAddress { get; set; }

        public string ServerHostName { get; set; }

        public string BootFileName { get; set; }

        public DhcpOptions Options { get; set; }

        #endregion
    }
}
