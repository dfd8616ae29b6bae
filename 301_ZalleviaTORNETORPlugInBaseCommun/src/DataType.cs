/*
 * Byte codes for parameter value types; the message classes switch on them to pick a value's wire
 * size: 1, 2, 4, 8, 16, 32 or 64 bytes.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    public enum DataType : byte
    {
        Unkown = 0x00,
        UInt64 = 0x01,
        UInt32 = 0x02,
        UInt16 = 0x03,
        UInt08 = 0x04,
        SInt64 = 0x05,
        SInt32 = 0x06,
        SInt16 = 0x07,
        SInt08 = 0x08,
        String64 = 0x09,
        String32 = 0x0a,
        String16 = 0x0b,
        Raw64 = 0x0c,
        Raw32 = 0x0d,
        Raw16 = 0x0e,
    }
}
