/*
 * USB connection settings holding only a port number, fixed at construction, and always reporting
 * the Usb connection type.
 */
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Interfaces.DeviceCommunication.Types;

namespace Zallevia.RawCommunication.Connections.Usb
{
    public class RawUsbConnectionParameters : IConnectionParameters
    {
        public int Port { get; private set; }

        public RawUsbConnectionParameters(int port)
        {
            this.Port = port;
        }

        public ConnectionTypes ConnectionType
        {
            get { return ConnectionTypes.Usb; }
        }
    }
}
