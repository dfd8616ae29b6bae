/*
 * Selects how P_SendReceive frames replies: text ending in an end sign, or frames with a length
 * header.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public enum SendReceiveInterfaceMode
    {
        RS232,
        Ethernet
    }
}
