using System;
using System.Runtime.InteropServices;

namespace Zallevia.Engt.LibEngtWrapper.libENGTDll.LibEngtDatatypes
{
    #region "Helper TechSpecificAddress"

    /// <summary>
    /// Build wrapper around EngtStructTechSpecificAddressUuid to make comparison of two instances possible
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EngtStructTechSpecificAddress
    {
        /// <summary>
        /// Address family type (-1 = unknown / if not set; 0 = Ethernet)
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 addr_type;

        /// <summary>
        /// Interface id of the technology
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public byte interface_id;

        /// <summary>
        /// Indicates if <b>ENGP</b> is used (1) or only standard <b>ENGT</b> frames (0)
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public byte engp_enabled;
        
        /// <summary>
        /// Version of the engt stack that is running a the help of this discovery or where an request was sent to
        /// </summary>
        public EngtStructVersion engt_version;
        /// <summary>
        /// The address of the device
        /// </summary>
        public EngtStructSocketAddress socketAddress;
        /// <summary>
        /// Returns a 64 bit representation of the network address - the format is the following:
        /// 0x 0000 INT1:INT2 PORT
        /// Hex repsentation is used to make debugging easier and for not decode the bytes of the port and of the ipv4
        /// Example: 192.168.178.1:2000 = 0x FFFFC0A8B2010101
        /// 0x 0000    FF FFC0.A8B2.01 01 port zeros
        /// 0x 0000    IPv4   IPv4 port
        /// </summary>
        public ulong SocketId
        {
            // The id is recomputed from socketAddress on every read, so two instances with equal
            // ipv4 and port give equal ids regardless of version or interface fields.
            get
            {
                // Only ipv4 and port feed the id; addr_type, interface_id and engp_enabled are
                // ignored, so instances differing only there collide.
                return Network.NetworkHelper.GetSocketId(socketAddress.ipv4, socketAddress.port);
            }
        }
    }
    #endregion
}
