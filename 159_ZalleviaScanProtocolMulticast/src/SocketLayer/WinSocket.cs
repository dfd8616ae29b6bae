// The socket error texts the generic multicast scan handler shows when the scan cannot open its socket.
using System.Net.Sockets;

namespace Zallevia.Scan.Protocol.Multicast.SocketLayer
{
    public static class WinSocket
    {
        /// <summary>
        /// Text shown for a socket error code. For a port already in use it is a translation key whose {0} takes the main
        /// window title of the program holding the port; otherwise the system's text of the error.
        /// </summary>
        public static string GetErrorMessage(int errorCode)
        {
            switch ((SocketError)errorCode)
            {
                case SocketError.AddressAlreadyInUse:
                    return "The scan port is already in use by '{0}'. Close that program and scan again.";
                default:
                    return new SocketException(errorCode).Message;
            }
        }
    }
}
