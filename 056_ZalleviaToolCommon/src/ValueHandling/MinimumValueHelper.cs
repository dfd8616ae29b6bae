/*
 * Counterpart of the maximum helper: returns the smallest value of a built-in numeric type, false
 * for bool, null for string, and default(TType) for any type not listed, such as decimal or int?.
 */
namespace Zallevia.Tool.Common.ValueHandling
{
    public static class MinimumValueHelper
    {
        public static TType GetMinimumValueOf<TType>()
        {
            if (typeof(TType) == typeof(bool))
            {
                return (TType)(object)false;
            }
            else if (typeof(TType) == typeof(byte))
            {
                // Unsigned types have 0 as their minimum, so byte, ushort, uint and ulong all give
                // zero.
                return (TType)(object)byte.MinValue;
            }
            else if (typeof(TType) == typeof(sbyte))
            {
                return (TType)(object)sbyte.MinValue;
            }
            else if (typeof(TType) == typeof(short))
            {
                return (TType)(object)short.MinValue;
            }
            else if (typeof(TType) == typeof(ushort))
            {
                return (TType)(object)ushort.MinValue;
            }
            else if (typeof(TType) == typeof(int))
            {
                return (TType)(object)int.MinValue;
            }
            else if (typeof(TType) == typeof(uint))
            {
                return (TType)(object)uint.MinValue;
            }
            else if (typeof(TType) == typeof(long))
            {
                return (TType)(object)long.MinValue;
            }
            else if (typeof(TType) == typeof(ulong))
            {
                return (TType)(object)ulong.MinValue;
            }
            else if (typeof(TType) == typeof(float))
            {
                // float.MinValue and double.MinValue are the most negative finite values, not the
                // smallest positive ones.
                return (TType)(object)float.MinValue;
            }
            else if (typeof(TType) == typeof(double))
            {
                return (TType)(object)double.MinValue;
            }
            else if (typeof(TType) == typeof(string))
            {
                // String has no minimum, so null is returned, unlike DefaultValueHelper, which
                // gives an empty string.
                return (TType)(object)null;
            }
            return default(TType);
        }
    }
}
