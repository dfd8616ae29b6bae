using Zallevia.RawCommunication.Interfaces;

namespace Zallevia.RawCommunication.Connections.Usb
{
    public partial class RawUsbCommunication : IRawCommunication
    {
    }
}
