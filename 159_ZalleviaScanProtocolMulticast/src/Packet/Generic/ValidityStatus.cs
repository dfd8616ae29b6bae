/*
 * Lists validity outcomes, where zero marks valid and each failure kind has its own negative
 * value.
 */
namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    /// <summary>
    /// Describes validity status
    /// </summary>
    public enum ValidityStatus
    {
        Valid = 0,
        NotReadable = -1,
        IntegrityError = -2,
        OtherError = -3,
        NoProductKeyPresent = -4
    }
}
