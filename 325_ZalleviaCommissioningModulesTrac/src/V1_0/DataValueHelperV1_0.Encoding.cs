using System;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0
{
    // The texts the export containers write and GetValueFromHexString reads back: "0x" and the value's bytes in hex (two's
    // complement for signed types, the IEEE 754 bit pattern for float and double, 01/00 for bool).

    public static partial class DataValueHelperV1_0
    {
        public static string GetValueAsHexString(bool value) => "0x" + (value ? "01" : "00");

        public static string GetValueAsHexString(byte value) => "0x" + value.ToString("X2");

        public static string GetValueAsHexString(sbyte value) => "0x" + value.ToString("X2");

        public static string GetValueAsHexString(short value) => "0x" + value.ToString("X4");

        public static string GetValueAsHexString(ushort value) => "0x" + value.ToString("X4");

        public static string GetValueAsHexString(int value) => "0x" + value.ToString("X8");

        public static string GetValueAsHexString(uint value) => "0x" + value.ToString("X8");

        public static string GetValueAsHexString(long value) => "0x" + value.ToString("X16");

        public static string GetValueAsHexString(ulong value) => "0x" + value.ToString("X16");

        public static string GetValueAsHexString(float value) =>
            "0x" + BitConverter.ToUInt32(BitConverter.GetBytes(value), 0).ToString("X8");

        public static string GetValueAsHexString(double value) =>
            "0x" + BitConverter.ToUInt64(BitConverter.GetBytes(value), 0).ToString("X16");
    }
}
