/*
 * Byte-sized result codes carried with messages, where zero means no error and each other value
 * names one rejection reason.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.Enums
{
    /// <summary>
    /// Ack code which is attached to messages.
    /// </summary>
    public enum AckCode : byte
    {
        NoError              = 0,
        UnknownError         = 1,
        InvalidState         = 2,
        InvalidLength        = 3,
        InvalidMethodAddress = 4,
        InvalidBlockCount    = 5,
        InvalidRequest       = 6,
        InvalidData          = 7,
        InvalidProtocolVersion = 8,
        InvalidSessionId       = 9,
        SessionExpired         = 10,
        AccessDenied           = 11,
    }
}
