/*
 * Byte-valued acknowledge codes, each fitting the one-byte Acknowledge field that Message reads
 * from every response header.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    public enum AcknowledgeCode : byte
    {
        Ok = 0x00,
        ServiceNotSupported = 0x01,
        TooManyConnections = 0x02,
        InvalidPayloadLengthOfRequest = 0x03,
        InvalidPayloadLengthOfResponse = 0x04,
        OnlyPassiveAccessAllowed = 0x05,
        ReturnValueInData = 0x10,
    }
}
