/*
 * Performs strict greater-than and less-than tests on two boxed numbers of the same runtime type.
 * Both methods unbox each operand to the shared type and compare it natively, never converting
 * between types. A false result therefore does not prove the opposite relation.
 */
namespace Zallevia.ProductDefinition.IoddHandling.Helper
{
    internal static class NumericComparatorHelper
    {
        public static bool IsGreaterThan(this object? numericValue, object? otherNumericValue)
        {
            // Operands of different runtime types, such as int 5 and long 3, or one null and one
            // non-null, give false without comparing. Two nulls pass this check but match no type
            // below, so they also give false.
            if (numericValue?.GetType() != otherNumericValue?.GetType())
            {
                return false;
            }
            if (numericValue is byte thisByte)
            {
                // The cast cannot fail, because the type check above guarantees the other operand
                // is a non-null byte; the null-forgiving operator records this.
                return thisByte > (byte)otherNumericValue!;
            }
            if (numericValue is sbyte thisSbyte)
            {
                return thisSbyte > (sbyte)otherNumericValue!;
            }
            if (numericValue is short thisShort)
            {
                return thisShort > (short)otherNumericValue!;
            }
            if (numericValue is ushort thisUshort)
            {
                return thisUshort > (ushort)otherNumericValue!;
            }
            if (numericValue is int thisInt)
            {
                return thisInt > (int)otherNumericValue!;
            }
            if (numericValue is uint thisUint)
            {
                return thisUint > (uint)otherNumericValue!;
            }
            if (numericValue is long thisLong)
            {
                return thisLong > (long)otherNumericValue!;
            }
            if (numericValue is ulong thisUlong)
            {
                return thisUlong > (ulong)otherNumericValue!;
            }
            if (numericValue is float thisFloat)
            {
                // For float and double, any comparison involving NaN is false.
                return thisFloat > (float)otherNumericValue!;
            }
            if (numericValue is double thisDouble)
            {
                return thisDouble > (double)otherNumericValue!;
            }

            // Matching non-numeric types, such as two strings or two decimals, give false.
            return false;
        }

        public static bool IsLessThan(this object? numericValue, object? otherNumericValue)
        {
            // Follows the same type rules as IsGreaterThan: mismatched types or nulls give false.
            if (numericValue?.GetType() != otherNumericValue?.GetType())
            {
                return false;
            }

            if (numericValue is byte thisByte)
            {
                return thisByte < (byte)otherNumericValue!;
            }
            if (numericValue is sbyte thisSbyte)
            {
                return thisSbyte < (sbyte)otherNumericValue!;
            }
            if (numericValue is short thisShort)
            {
                return thisShort < (short)otherNumericValue!;
            }
            if (numericValue is ushort thisUshort)
            {
                return thisUshort < (ushort)otherNumericValue!;
            }
            if (numericValue is int thisInt)
            {
                return thisInt < (int)otherNumericValue!;
            }
            if (numericValue is uint thisUint)
            {
                return thisUint < (uint)otherNumericValue!;
            }
            if (numericValue is long thisLong)
            {
                return thisLong < (long)otherNumericValue!;
            }
            if (numericValue is ulong thisUlong)
            {
                return thisUlong < (ulong)otherNumericValue!;
            }
            if (numericValue is float thisFloat)
            {
                return thisFloat < (float)otherNumericValue!;
            }
            if (numericValue is double thisDouble)
            {
                return thisDouble < (double)otherNumericValue!;
            }

            return false;
        }
    }
}
