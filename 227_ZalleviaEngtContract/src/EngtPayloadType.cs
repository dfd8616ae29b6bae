/*
 * Payload kinds stored as ushort values; zero, the default, matches no member.
 */
using System;

namespace Zallevia.Engt.Contract
{
    [Serializable]
    public enum EngtPayloadType : ushort
    {
        EngpRequest = 0x01,
        EngpResponse = 0x02,
        Http = 0x03,
        EngtStatus = 0xFF
    }
}
