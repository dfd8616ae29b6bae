namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// Reverses the byte order of integral values (used by the byte-order aware readers/writers).
    /// </summary>
    public static class ByteOrder
    {
        public static short Swap(short value) => (short)Swap((ushort)value);

        public static ushort Swap(ushort value) => (ushort)((value >> 8) | (value << 8));

        public static int Swap(int value) => (int)Swap((uint)value);

        public static uint Swap(uint value) =>
            (value >> 24) | ((value >> 8) & 0x0000FF00u) | ((value << 8) & 0x00FF0000u) | (value << 24);

        public static long Swap(long value) => (long)Swap((ulong)value);

        public static ulong Swap(ulong value) =>
            ((ulong)Swap((uint)value) << 32) | Swap((uint)(value >> 32));
    }
}
