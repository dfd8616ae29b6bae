/*
 * Combines the raw USB connection with the base communication interface and adds no members.
 */
using Zallevia.RawCommunication.Connections.Usb;
using Zallevia.RawCommunication.Interfaces;

namespace Zallevia.MtxClient.Usb
{
    class MtxUsbCommunication : RawUsbCommunication, IBaseCommunication
    {
    }
}
