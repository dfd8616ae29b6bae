/*
 * Byte codes telling whether a connection is active or passive.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    public enum ConnectionStatus : byte
    {
        Active = 0x00,
        Passive = 0x01,
    }
}
