/*
 * Performs arithmetic, type conversion and bit masking on ICalculatable values that carry a boxed
 * primitive in ObjectValue and name its type in ValueType. Add, Substract, Multiply and DevideBy
 * pick a branch from the two ValueTypes and compute in a C# type wide enough for that pair. They
 * then overwrite the first operand with the result cast back to its own type, and return false for
 * pairs they do not handle. The conversion overloads all end in ConvertTo<T, TTarget>, which
 * reports success through the bool of a KeyValuePair instead of throwing. CreateBitmask and
 * BitwiseAnd use the Type-based overload to bring a mask into the operand's type before ANDing.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    /// <summary>
    /// Calculates addition, subtraction, multiplication and division of <see cref="ICalculatable"/>. Uses type conversion for arithmetic.
    /// </summary>
    public static class Calculator
    {
        /// <summary>
        /// Adds the second operand into the first in place. The sum replaces
        /// iCalculatableOne.ObjectValue, boxed as the first operand's own type, and iCalculatable
        /// is only read. The outer chain selects on the first operand's ValueType and the inner
        /// chain on the second's, which covers all 100 pairs of the ten numeric types. Returns true
        /// when a pair matched and false otherwise, and the first operand is untouched on false. A
        /// null first operand throws NullReferenceException, and so does a null second operand once
        /// the first is numeric. Nothing here catches either exception.
        /// </summary>
        public static bool Add(ICalculatable iCalculatableOne, ICalculatable iCalculatable)
        {
            // Starts true and is cleared only by the fallback else branches. Every matched pair
            // therefore reports success, even when the result wrapped or was truncated on its way
            // back to the first operand's type. The flag says the type pair was handled, not that
            // the value fits.
            bool success = true;

            // Rejects non-numeric first operands before the second operand is read, so a null
            // iCalculatable does not throw for these types. Other types with no branch below, such
            // as decimal or char, are not listed here. They still fail, through the final else,
            // but only after their ValueType has been compared against every numeric type.
            if (iCalculatableOne.ValueType == typeof(bool) || iCalculatableOne.ValueType == typeof(string) || iCalculatableOne.ValueType == typeof(EnumEntry) || iCalculatableOne.ValueType == typeof(object))
            {
                success = false;
                return success;
            }

            // Every byte result is cast back to byte, so under unchecked arithmetic (the C#
            // default) only the low eight bits survive: 200 + 100 computes int 300 and stores 44.
            // Floating addends are summed in float or double and truncated toward zero, so byte 10
            // + float 2.9f computes 12.9 and stores 12. A floating sum outside 0 to 255 converts
            // to an unspecified byte value rather than failing.
            if(iCalculatableOne.ValueType == typeof(byte))
            {
                // Each inner test unboxes the second operand by the type its own ValueType names.
                // Unboxing in C# needs an exact type match, so a short stored under ValueType int
                // throws InvalidCastException here rather than converting. The first operand is
                // unboxed by the same rule in the outer branch.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(sbyte))
            {
                // sbyte results are cast back to sbyte: 100 + byte 100 computes int 200 and stores
                // -56. The uint and ulong addends are routed through long because C# defines no +
                // between sbyte and ulong. A ulong above long.MaxValue turns negative in that
                // step. For example, 18446744073709551615 becomes -1, so sbyte 5 plus it computes
                // 4 and stores 4.
                if(iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(int))
            {
                // Sums with byte, sbyte, int, short and ushort are already int in C#, so they are
                // stored without a cast and wrap on overflow: int.MaxValue + 1 stores
                // int.MinValue. The uint, long and ulong addends are summed in long and cast to
                // int, keeping the low 32 bits. A float addend turns the whole sum into float,
                // which holds 24 significant bits, so int 16777217 + 0f becomes 16777216 before
                // the cast back.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue + (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue + (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(uint))
            {
                // uint + byte, uint + ushort and uint + uint stay uint and wrap without a cast.
                // sbyte, int and short addends make C# promote both sides to long, which lets a
                // negative addend work: 5 + int -7 is long -2, cast back to 4294967294. A ulong
                // addend makes the sum ulong, and long, float and double addends compute in their
                // own type; each of these is cast back to uint.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue + (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue + (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(long))
            {
                // Every integral addend except ulong fits long's promotion, so the sum stays long
                // and wraps on overflow. C# has no + between long and ulong, so a ulong is
                // reinterpreted as long first: 18446744073709551615 becomes -1, and long 10 plus
                // it stores 9. Float and double addends move the sum into floating point before
                // the cast back, which loses precision: long 9007199254740993 + 0.0 comes back as
                // 9007199254740992.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue + (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue + (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(long)((long)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(long)((long)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(ulong))
            {
                // C# has no + between ulong and a signed integral type. So sbyte, int, short and
                // long addends are sign-extended to long and reinterpreted as ulong. The
                // wraparound of ulong addition then subtracts their magnitude: 10 + sbyte -3
                // becomes 10 + 18446744073709551613, which wraps to 7. byte, uint and ushort widen
                // to ulong directly. Float and double sums are truncated back to ulong.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue + (ulong)(long)(sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue + (ulong)(long)(int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue + (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue + (ulong)(long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue + (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue + (ulong)(long)(short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(ulong)((ulong)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(ulong)((ulong)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(short))
            {
                // All short results are cast back to short: 30000 + 10000 computes int 40000 and
                // stores -25536. uint and ulong addends go through long for the same reason as in
                // the sbyte branch. A ulong above long.MaxValue therefore acts as a negative
                // addend there, too.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(ushort))
            {
                // ushort results are cast back to ushort. So 65535 + byte 1 computes 65536 and
                // stores 0, and 5 + sbyte -7 computes int -2 and stores 65534. The uint and ulong
                // addends are used directly here, since C# lets ushort widen to either; the sum is
                // formed in that wider unsigned type before the cast.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(float))
            {
                // Results stay float. uint and ulong addends are converted to float first, and
                // large ones lose their low bits in that step: a ulong of 18446744073709551615
                // becomes 2^64. A double addend makes C# compute the sum in double from the
                // float's widened value, and the explicit cast rounds it back to float. A sum
                // beyond float's range becomes infinity.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (float)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (float)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(float)((float)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(double))
            {
                // Results stay double, and every addend converts to double implicitly. Integral
                // addends above 2^53 round to the nearest representable double before adding, so a
                // long of 9007199254740993 is added as 9007199254740992. ulong.MaxValue is added
                // as 2^64.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue + (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else
                success = false;

            // A false result here means either the first operand's type had no branch, or the
            // second operand's type had no inner branch. In both cases ObjectValue was not
            // written, so a caller can retry with converted operands.
            return success;
        }

        /// <summary>
        /// Subtracts the second operand from the first in place, always computing iCalculatableOne
        /// minus iCalculatable. It uses the same type dispatch, boxing rule, failure cases and
        /// uncaught exceptions as Add. Subtraction produces negatives where addition did not, so
        /// unsigned first operands reach their wraparound far more often. The branch comments below
        /// each trace one such case.
        /// </summary>
        public static bool Substract(ICalculatable iCalculatableOne, ICalculatable iCalculatable)
        {
            bool success = true;

            // Same early rejection as in Add. No operand value is read for these types, and the
            // method reports false without touching the first operand.
            if (iCalculatableOne.ValueType == typeof(bool) || iCalculatableOne.ValueType == typeof(string) || iCalculatableOne.ValueType == typeof(EnumEntry) || iCalculatableOne.ValueType == typeof(object))
            {
                success = false;
                return success;
            }

            // byte - byte is computed in int and cast back, so 3 - 5 gives -2 and stores 254. byte
            // - uint is computed in uint because byte widens to uint, so 3 - 5u wraps to
            // 4294967294; its low eight bits are again 254. The two paths agree because only the
            // low eight bits are kept.
            if (iCalculatableOne.ValueType == typeof(byte))
            {
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(sbyte))
            {
                // Results are cast back to sbyte: -128 - 1 computes int -129 and stores 127. The
                // uint and ulong subtrahends go through long as in Add's sbyte branch, so a ulong
                // above long.MaxValue is subtracted as a negative number.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(int))
            {
                // int minus byte, sbyte, int, short or ushort stays int and wraps: int.MinValue -
                // 1 stores int.MaxValue. The uint, long and ulong subtrahends are computed in long
                // and cast to the low 32 bits. For example, 0 - uint 4294967295 is long
                // -4294967295, which stores 1.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue - (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue - (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(uint))
            {
                // uint minus byte, uint or ushort stays uint and wraps below zero with no cast: 3
                // - byte 5 stores 4294967294. Signed subtrahends promote both sides to long. So
                // uint 3 - int -5 computes 8 in long, and uint 3 - int 5 computes -2 in long and
                // stores 4294967294.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue - (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue - (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(long))
            {
                // All long differences stay long and wrap on overflow. A ulong subtrahend is
                // reinterpreted as long first, so subtracting 18446744073709551615 subtracts -1:
                // long 10 stores 11. Float and double subtrahends truncate the difference toward
                // zero on the way back.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue - (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue - (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(long)((long)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(long)((long)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(ulong))
            {
                // ulong minus byte, uint or ushort wraps below zero: 5 - byte 7 stores
                // 18446744073709551614. Signed subtrahends are sign-extended and reinterpreted,
                // which becomes ordinary arithmetic through wraparound. For example, 5 - sbyte -2
                // computes 5 - 18446744073709551614, which wraps to 7.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue - (ulong)(long)(sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue - (ulong)(long)(int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue - (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue - (ulong)(long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue - (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue - (ulong)(long)(short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(ulong)((ulong)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(ulong)((ulong)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(short))
            {
                // Results are cast back to short: -32768 - 1 computes int -32769 and stores 32767.
                // uint and ulong subtrahends pass through long as in the sbyte branch.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(ushort))
            {
                // Results are cast back to ushort: 0 - byte 1 computes int -1 and stores 65535.
                // Here uint and ulong subtrahends make the difference unsigned before the cast,
                // and the result has the same low sixteen bits.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(float))
            {
                // Results stay float, and float has 24 significant bits. Above 2^26 representable
                // floats are 8 apart, so 100000000f - int 1 rounds back to 100000000f. A double
                // subtrahend is computed in double and then rounded back to float.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (float)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (float)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(float)((float)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(double))
            {
                // Results stay double. long and ulong subtrahends above 2^53 are rounded to double
                // before subtracting, so a small difference between two large integers can come
                // out as zero.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue - (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else
                success = false;

            // As in Add, false leaves the first operand unchanged.
            return success;
        }

        /// <summary>
        /// Multiplies the first operand by the second in place, with the same type dispatch, return
        /// rules and uncaught exceptions as Add. Products overflow much sooner than sums, so in
        /// most integral mixes the cast back to the first operand's type discards high bits. The
        /// branches below trace where that happens.
        /// </summary>
        public static bool Multiply(ICalculatable iCalculatableOne, ICalculatable iCalculatable)
        {
            bool success = true;

            // Same early rejection as the other arithmetic methods. The second operand is not read
            // for rejected types here either.
            if (iCalculatableOne.ValueType == typeof(bool) || iCalculatableOne.ValueType == typeof(string) || iCalculatableOne.ValueType == typeof(EnumEntry) || iCalculatableOne.ValueType == typeof(object))
            {
                success = false;
                return success;
            }

            // byte products are computed in a wider type and cast back, so 16 * 16 computes 256
            // and stores 0. A float factor truncates after multiplying: 255 * 0.5f computes 127.5
            // and stores 127. Multiplying by a negative sbyte wraps as well: 2 * -1 computes -2
            // and stores 254.
            if (iCalculatableOne.ValueType == typeof(byte))
            {
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(sbyte))
            {
                // Results are cast back to sbyte, so -128 * -1 computes int 128 and stores -128
                // again. uint and ulong factors go through long as in Add, so a ulong above
                // long.MaxValue multiplies as a negative number.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(int))
            {
                // int products with byte, sbyte, int, short and ushort stay int and wrap, so 65536
                // * 65536 stores 0. uint, long and ulong factors multiply in long and keep the low
                // 32 bits. For example, 3 * uint 4294967295 is 12884901885, which stores -3.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue * (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue * (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(uint))
            {
                // uint times byte, uint or ushort stays uint and wraps. Signed factors promote
                // both sides to long, so uint 3 * int -1 computes long -3 and stores 4294967293.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue * (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue * (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(long))
            {
                // long products stay long and wrap. A ulong factor is reinterpreted as long first,
                // so multiplying by 18446744073709551615 multiplies by -1. Float and double
                // factors move the product into floating point, and it is truncated toward zero on
                // the way back.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue * (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue * (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(long)((long)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(long)((long)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(ulong))
            {
                // Signed factors are sign-extended and reinterpreted as ulong, and multiplication
                // modulo 2^64 then matches two's complement. For example, 3 * sbyte -1 computes 3
                // * 18446744073709551615, which wraps to 18446744073709551613, the ulong bit
                // pattern of -3.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue * (ulong)(long)(sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue * (ulong)(long)(int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue * (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue * (ulong)(long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue * (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue * (ulong)(long)(short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(ulong)((ulong)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(ulong)((ulong)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(short))
            {
                // Results are cast back to short: 256 * 256 computes int 65536 and stores 0, and
                // 200 * 200 computes 40000 and stores -25536.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(ushort))
            {
                // Results are cast back to ushort: 300 * 300 computes int 90000 and stores 24464,
                // which is 90000 - 65536.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(float))
            {
                // Results stay float. A double factor is multiplied in double and rounded back to
                // float. A product beyond float's range becomes infinity rather than throwing.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (float)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (float)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(float)((float)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(double))
            {
                // Results stay double for every factor type, and products beyond double's range
                // become infinity rather than throwing.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue * (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else
                success = false;

            return success;
        }

        /// <summary>
        /// Divides the first operand by the second in place, with the same type dispatch and return
        /// rules as Add. Integral quotients truncate toward zero. An integral zero divisor throws
        /// DivideByZeroException, which is not caught, and the first operand keeps its value. When
        /// the quotient is computed in float or double, a zero divisor yields infinity or NaN.
        /// Converting that back to an integral first operand gives an unspecified value.
        /// </summary>
        public static bool DevideBy(ICalculatable iCalculatableOne, ICalculatable iCalculatable)
        {
            bool success = true;

            // Same early rejection as in Add: no value is read, nothing is divided, and the method
            // returns false.
            if (iCalculatableOne.ValueType == typeof(bool) || iCalculatableOne.ValueType == typeof(string) || iCalculatableOne.ValueType == typeof(EnumEntry) || iCalculatableOne.ValueType == typeof(object))
            {
                success = false;
                return success;
            }

            if (iCalculatableOne.ValueType == typeof(byte))
            {
                // byte quotients are computed wider and cast back. So 7 / 2 stores 3, 7 / sbyte -2
                // computes int -3 and stores 253, and 7 / 0.5f computes 14 and stores 14.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(byte)((byte)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(sbyte))
            {
                // Results are cast back to sbyte and truncate toward zero: -7 / 2 stores -3. -128
                // / -1 is computed in int as 128 and stores -128, so this pair wraps instead of
                // overflowing the division itself.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(sbyte)((sbyte)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(int))
            {
                // int divided by int, short, byte, sbyte or ushort is computed in int. The C#
                // specification lets int.MinValue / -1 throw an ArithmeticException in that path.
                // The same operands through the long path used for uint, long and ulong divisors
                // give 2147483648 and store int.MinValue. A ulong divisor above long.MaxValue
                // turns negative in the long step: 10 / 18446744073709551615 divides by -1 and
                // stores -10.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue / (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue / (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((int)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(int)((int)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(uint))
            {
                // uint divided by byte, uint or ushort is computed in uint. Signed divisors
                // promote both sides to long, so uint 10 / sbyte -3 computes long -3 and stores
                // 4294967293.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue / (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue / (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((uint)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(uint)((uint)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(long))
            {
                // long quotients stay long. The ushort divisor is widened through ulong and long,
                // which does not change its value. A ulong divisor is reinterpreted as long, so
                // 18446744073709551615 divides by -1.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue / (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue / (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((long)iCalculatableOne.ObjectValue / (long)(ulong)(ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(long)((long)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(long)((long)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(ulong))
            {
                // Unlike the ulong branches of Add, Substract and Multiply, signed divisors here
                // are reinterpreted at their own width rather than sign-extended. So sbyte -2
                // becomes byte 254, short -2 becomes ushort 65534, int -2 becomes uint 4294967294,
                // and long goes straight to ulong. As a result, 1000 / sbyte -2 divides by 254 and
                // stores 3.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue / (byte)(sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue / (uint)(int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue / (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue / (ulong)(long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue / (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue / (ushort)(short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((ulong)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(ulong)((ulong)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(ulong)((ulong)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(short))
            {
                // Results are cast back to short: -32768 / -1 computes int 32768 and stores
                // -32768, and -7 / 2 stores -3.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (long)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (long)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(short)((short)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(ushort))
            {
                // Results are cast back to ushort: 100 / sbyte -3 computes int -33 and stores
                // 65503.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(ushort)((ushort)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(float))
            {
                // Results stay float, so no divisor throws: 1f / int 0 stores positive infinity
                // and 0f / 0 stores NaN. A double divisor divides in double and rounds the
                // quotient back to float.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (float)(uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (float)(ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)((float)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)(float)((float)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else if (iCalculatableOne.ValueType == typeof(double))
            {
                // Results stay double. A zero divisor of any type yields infinity or NaN and never
                // throws.
                if (iCalculatable.ValueType == typeof(byte))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (byte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(sbyte))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (sbyte)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(int))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (int)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(uint))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (uint)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(long))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (long)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ulong))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (ulong)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(short))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (short)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(ushort))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (ushort)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(float))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (float)iCalculatable.ObjectValue);
                else if (iCalculatable.ValueType == typeof(double))
                    iCalculatableOne.ObjectValue = (object)((double)iCalculatableOne.ObjectValue / (double)iCalculatable.ObjectValue);
                else
                    success = false;
            }
            else
                success = false;

            return success;
        }

        #region implicitConversions
        /// <summary>
        /// Converts value to the primitive named by a runtime Type and returns the result boxed as
        /// object, together with the success flag. Matching uses exact Type equality against
        /// thirteen targets. A nullable or enum Type, or any unlisted one, goes to the object
        /// fallback at the end. When the flag is true, the Key is boxed as exactly targetType,
        /// which lets BitwiseAnd unbox it with a direct cast.
        /// </summary>
        public static KeyValuePair<object, bool> ConvertTo<T>(Type targetType, T value)
        {
            if (targetType == typeof(bool))
            {
                // Each branch calls the generic converter with the matched target and re-wraps its
                // typed pair. Boxing the Key is the only change here, and the flag passes through
                // as it came.
                var pair = Calculator.ConvertTo<T, bool>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(byte))
            {
                var pair = Calculator.ConvertTo<T, byte>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(sbyte))
            {
                var pair = Calculator.ConvertTo<T, sbyte>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(short))
            {
                var pair = Calculator.ConvertTo<T, short>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(ushort))
            {
                var pair = Calculator.ConvertTo<T, ushort>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(int))
            {
                var pair = Calculator.ConvertTo<T, int>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(uint))
            {
                var pair = Calculator.ConvertTo<T, uint>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(long))
            {
                var pair = Calculator.ConvertTo<T, long>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(ulong))
            {
                var pair = Calculator.ConvertTo<T, ulong>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(float))
            {
                var pair = Calculator.ConvertTo<T, float>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            if (targetType == typeof(double))
            {
                var pair = Calculator.ConvertTo<T, double>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            // ConvertTo<T, TTarget> has branches only for bool and the ten numeric targets, so a
            // string target comes back as null with false.
            if (targetType == typeof(string))
            {
                var pair = Calculator.ConvertTo<T, string>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }
            // EnumEntry is not a target of ConvertTo<T, TTarget> either, so this branch also
            // yields the default value with false.
            if (targetType == typeof(EnumEntry))
            {
                var pair = Calculator.ConvertTo<T, EnumEntry>(value);
                return new KeyValuePair<object, bool>(pair.Key, pair.Value);
            }

            // Already returns KeyValuePair<object, bool>, so no re-wrap is needed. With TTarget
            // object the generic converter has no matching branch, so this fallback returns null
            // with false.
            return Calculator.ConvertTo<T, object>(value);
        }
        /// <summary>
        /// Extension form for an already boxed value: a boxed short 300 with
        /// ConvertTo&lt;byte&gt;() gives 44 with true. It calls value.GetType() first, so a null
        /// value throws NullReferenceException here. That happens before the converter is reached,
        /// which would have reported null as false. Each branch unboxes to the exact runtime type
        /// and forwards the value with that type as T.
        /// </summary>
        public static KeyValuePair<TTarget, bool> ConvertTo<TTarget>(this object value)
        {
            var type = value.GetType();

            if (type == typeof(bool))
                return Calculator.ConvertTo<bool, TTarget>((bool)value);
            if (type == typeof(byte))
                return Calculator.ConvertTo<byte, TTarget>((byte)value);
            if (type == typeof(sbyte))
                return Calculator.ConvertTo<sbyte, TTarget>((sbyte)value);
            if (type == typeof(short))
                return Calculator.ConvertTo<short, TTarget>((short)value);
            if (type == typeof(ushort))
                return Calculator.ConvertTo<ushort, TTarget>((ushort)value);
            if (type == typeof(int))
                return Calculator.ConvertTo<int, TTarget>((int)value);
            if (type == typeof(uint))
                return Calculator.ConvertTo<uint, TTarget>((uint)value);
            if (type == typeof(long))
                return Calculator.ConvertTo<long, TTarget>((long)value);
            if (type == typeof(ulong))
                return Calculator.ConvertTo<ulong, TTarget>((ulong)value);
            if (type == typeof(float))
                return Calculator.ConvertTo<float, TTarget>((float)value);
            if (type == typeof(double))
                return Calculator.ConvertTo<double, TTarget>((double)value);
            // string and EnumEntry sources are unboxed here, but ConvertTo<T, TTarget> has no case
            // for them, so they come back with false.
            if (type == typeof(string))
                return Calculator.ConvertTo<string, TTarget>((string)value);
            if (type == typeof(EnumEntry))
                return Calculator.ConvertTo<EnumEntry, TTarget>((EnumEntry)value);

            // Any other runtime type, such as decimal or char, is forwarded as object and ends in
            // the converter's default case, returning false.
            return Calculator.ConvertTo<object, TTarget>(value);
        }

        /// <summary>
        /// Core converter behind the overloads above. It switches on the runtime type of the boxed
        /// value, not on T. For each pair drawn from bool and the ten numeric types, it returns the
        /// explicitly cast value with true. Any other source or target throws
        /// DataTypeNotSupportedException inside the try, and that and every other exception are
        /// swallowed, so the caller sees only default(TTarget) with false. True means the pair is
        /// supported, not that the value fit.
        /// </summary>
        public static KeyValuePair<TTarget, bool> ConvertTo<T, TTarget>(T value)
        {
            // Boxing lets the switch match on the runtime type for any T, and a null reference for
            // T lands in the default case. Every return uses (TTarget)(object)x, because boxing
            // and then unboxing is how C# lets a concrete value become a generic TTarget. That
            // unbox cannot fail, since typeof(TTarget) was just compared equal to the same type.
            object objectValue = (object)value;

            try
            {
                switch (objectValue)
                {
                    // bool sources convert to exactly 1 or 0 in every numeric target, since C# has
                    // no built-in numeric cast from bool.
                    case bool vBool:
                        // The target chain compares typeof(TTarget) by equality. An unlisted
                        // target reaches the throw, whose message appends default(TTarget), and
                        // the exception is then caught below.
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vBool, true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (byte)1 : (byte)0), true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (sbyte)1 : (sbyte)0), true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (int)1 : (int)0), true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (uint)1 : (uint)0), true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (long)1 : (long)0), true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (ulong)1 : (ulong)0), true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (short)1 : (short)0), true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (ushort)1 : (ushort)0), true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (float)1 : (float)0), true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vBool == true ? (double)1 : (double)0), true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // byte sources widen without loss to every numeric target except sbyte, where
                    // 200 becomes -56. Any nonzero byte gives true.
                    case byte vByte:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vByte == 0 ? false : true), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vByte, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vByte, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vByte, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vByte, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vByte, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vByte, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vByte, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vByte, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vByte, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vByte, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // Negative sbyte values keep their sign in the signed and floating targets. In
                    // the unsigned targets they are sign-extended and then truncated: -1 gives
                    // byte 255, ushort 65535, uint 4294967295 and ulong 18446744073709551615.
                    case sbyte vSByte:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vSByte == 0 ? false : true), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vSByte, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vSByte, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vSByte, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vSByte, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vSByte, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vSByte, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vSByte, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vSByte, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vSByte, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vSByte, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // Narrowing keeps the low bits: 300 gives byte 44 and sbyte 44, and -1 gives
                    // uint 4294967295 and ushort 65535. The float target rounds to 24 significant
                    // bits, so 16777217 becomes 16777216.
                    case int vInt:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vInt == 0 ? false : true), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vInt, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vInt, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vInt, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vInt, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vInt, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vInt, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vInt, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vInt, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vInt, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vInt, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // uint values above int.MaxValue turn negative in the signed targets:
                    // 4294967295 gives int -1, short -1 and sbyte -1. long and ulong keep it
                    // unchanged.
                    case uint vUInt:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vUInt == 0 ? false : true), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vUInt, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vUInt, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vUInt, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vUInt, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vUInt, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vUInt, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vUInt, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vUInt, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vUInt, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vUInt, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // Narrowing keeps the low bits: 4294967296 gives int 0 and uint 0, and -1
                    // gives ulong 18446744073709551615. The double target rounds values above 2^53
                    // to the nearest representable double.
                    case long vLong:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vLong == 0 ? false : true), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vLong, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vLong, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vLong, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vLong, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vLong, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vLong, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vLong, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vLong, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vLong, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vLong, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // ulong values above long.MaxValue turn negative in the signed targets:
                    // 18446744073709551615 gives long -1 and int -1. Float and double round it to
                    // 2^64.
                    case ulong vULong:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vULong == 0 ? false : true), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vULong, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vULong, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vULong, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vULong, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vULong, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vULong, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vULong, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vULong, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vULong, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vULong, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // Negative shorts wrap in the unsigned targets: -2 gives ushort 65534 and byte
                    // 254. Values outside sbyte's range keep their low eight bits, so 300 gives
                    // 44.
                    case short vShort:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vShort == 0 ? false : true), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vShort, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vShort, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vShort, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vShort, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vShort, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vShort, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vShort, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vShort, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vShort, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vShort, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // ushort values above short.MaxValue turn negative in short, so 65535 gives
                    // -1. In byte and sbyte only the low eight bits remain.
                    case ushort vUShort:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(vUShort == 0 ? false : true), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vUShort, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vUShort, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vUShort, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vUShort, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vUShort, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vUShort, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vUShort, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vUShort, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vUShort, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vUShort, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // A float counts as true only when its magnitude exceeds float.Epsilon, the
                    // smallest positive float, so zero, NaN and plus or minus Epsilon itself all
                    // give false. Integral targets truncate toward zero: 2.9f gives 2 and -2.9f
                    // gives -2. Values outside the target's range convert to an unspecified value
                    // under unchecked conversion instead of failing, and the flag stays true.
                    case float vFloat:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(Math.Abs(vFloat) > float.Epsilon ? true : false), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vFloat, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vFloat, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vFloat, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vFloat, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vFloat, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vFloat, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vFloat, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vFloat, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vFloat, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(double)vFloat, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // Same rules as the float case, using double.Epsilon. The float target rounds
                    // to nearest, and values beyond float's range, such as 1e300, become infinity.
                    case double vDouble:
                        if (typeof(TTarget) == typeof(bool))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(Math.Abs(vDouble) > double.Epsilon ? true : false), true);
                        else if (typeof(TTarget) == typeof(byte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(byte)vDouble, true);
                        else if (typeof(TTarget) == typeof(sbyte))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(sbyte)vDouble, true);
                        else if (typeof(TTarget) == typeof(int))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(int)vDouble, true);
                        else if (typeof(TTarget) == typeof(uint))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(uint)vDouble, true);
                        else if (typeof(TTarget) == typeof(long))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(long)vDouble, true);
                        else if (typeof(TTarget) == typeof(ulong))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ulong)vDouble, true);
                        else if (typeof(TTarget) == typeof(short))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(short)vDouble, true);
                        else if (typeof(TTarget) == typeof(ushort))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(ushort)vDouble, true);
                        else if (typeof(TTarget) == typeof(float))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)(float)vDouble, true);
                        else if (typeof(TTarget) == typeof(double))
                            return new KeyValuePair<TTarget, bool>((TTarget)(object)vDouble, true);
                        else
                            throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget));
                    // Sources other than bool and the ten numeric types reach this throw,
                    // including string, EnumEntry, decimal, char and null, and it is caught just
                    // below.
                    default:
                        throw new DataTypeNotSupportedException("Source not supported = " + default(T));
                }
            }
            catch (DataTypeNotSupportedException)
            {
            }
            catch (Exception)
            {
            }
            // Reached only through one of the catch blocks, since every successful branch returns
            // inside the try.
            return new KeyValuePair<TTarget, bool>(default(TTarget), false);
        }
        #endregion //implicitConversions

        #region bitwiseFunctions
        /// <summary>
        /// Builds a single-bit mask 1UL &lt;&lt; bit and converts it to targetType through the
        /// Type-based ConvertTo. C# uses only the low six bits of a ulong shift count, so bit 64
        /// gives 1 and bit -1 gives 1UL &lt;&lt; 63. The conversion narrows without failing. For
        /// byte, bit 3 gives 8 with true, but bit 9 gives 512, which truncates to 0 with true. For
        /// sbyte, bit 7 gives -128, and a bool target is true for every bit.
        /// </summary>
        public static KeyValuePair<object, bool> CreateBitmask(Type targetType, int bit)
        {
            return ConvertTo<ulong>(targetType, 1UL << bit);
        }

        /// <summary>
        /// ANDs bitmask into an integral ICalculatable in place and returns whether it did so. The
        /// mask can be any value ConvertTo&lt;T, TTarget&gt; accepts, judged by its runtime type,
        /// so the object Key from CreateBitmask can be passed straight through. The mask is
        /// converted to the operand's ValueType, then each branch reads via GetAs, ANDs and writes
        /// back via SetAs. On false, the operand is unchanged.
        /// </summary>
        public static bool BitwiseAnd<TBitMask>(ICalculatable calculatable, TBitMask bitmask)
        {
            // Unlike the arithmetic methods, a null operand is rejected here instead of throwing.
            // float and double are excluded as well, since C# defines & only on integral and bool
            // operands.
            if (calculatable == null ||
                calculatable.ValueType == typeof(bool) ||
                calculatable.ValueType == typeof(string) ||
                calculatable.ValueType == typeof(EnumEntry) ||
                calculatable.ValueType == typeof(object) ||
                calculatable.ValueType == typeof(float) ||
                calculatable.ValueType == typeof(double))
                return false;

            // The conversion narrows the mask to the operand's width with wraparound: an int mask
            // of -1 becomes byte 255, and 0x1FF for a byte operand becomes 0xFF. The flag is true
            // for any numeric or bool mask and false for string, EnumEntry or any other mask type.
            // The conversion runs before the type branches, so it also runs for operand types that
            // then fall through to false.
            KeyValuePair<object, bool> bitmaskPair = ConvertTo<TBitMask>(calculatable.ValueType, bitmask);

            // C# widens byte operands of & to int, so the result is written with SetAs<int>: 0xF3
            // & 0x0F gives 3. The unbox (byte)bitmaskPair.Key works because the conversion above
            // targeted this same type.
            if (calculatable.ValueType == typeof(byte))
            {
                // A failed conversion leaves the Key as null. The flag must be checked before the
                // unbox, because unboxing null to a value type throws NullReferenceException.
                if (bitmaskPair.Value)
                {
                    calculatable.SetAs<int>(calculatable.GetAs<byte>() & (byte)bitmaskPair.Key);
                    return true;
                }
                return false;
            }
            // sbyte operands are sign-extended to int before the &, so the int written back stays
            // negative when both sides are negative: -1 & -128 gives -128, while -16 & 15 gives 0.
            if(calculatable.ValueType == typeof(sbyte))
            {
                if (bitmaskPair.Value)
                {
                    calculatable.SetAs<int>(calculatable.GetAs<sbyte>() & (sbyte)bitmaskPair.Key);
                    return true;
                }
                return false;
            }
            // short operands also widen to int with sign extension: -1 & 255 gives 255, and -1 &
            // -256 gives -256.
            if(calculatable.ValueType == typeof(short))
            {
                if (bitmaskPair.Value)
                {
                    calculatable.SetAs<int>(calculatable.GetAs<short>() & (short)bitmaskPair.Key);
                    return true;
                }
                return false;
            }
            // ushort operands widen to int without sign extension, so the int result is never
            // negative: 65535 & 255 gives 255.
            if(calculatable.ValueType == typeof(ushort))
            {
                if (bitmaskPair.Value)
                {
                    calculatable.SetAs<int>(calculatable.GetAs<ushort>() & (ushort)bitmaskPair.Key);
                    return true;
                }
                return false;
            }
            // int & int stays int, so SetAs<int> here matches the operand type directly.
            if (calculatable.ValueType == typeof(int))
            {
                if (bitmaskPair.Value)
                {
                    calculatable.SetAs<int>(calculatable.GetAs<int>() & (int)bitmaskPair.Key);
                    return true;
                }
                return false;
            }
            // uint & uint stays uint in C#, so this branch writes back through SetAs<uint> rather
            // than the int used for the narrower types.
            if (calculatable.ValueType == typeof(uint))
            {
                if (bitmaskPair.Value)
                {
                    calculatable.SetAs<uint>(calculatable.GetAs<uint>() & (uint)bitmaskPair.Key);
                    return true;
                }
                return false;
            }
            // long & long stays long. A mask built by CreateBitmask for bit 63 is long.MinValue,
            // so the result is either 0 or long.MinValue.
            if (calculatable.ValueType == typeof(long))
            {
                if (bitmaskPair.Value)
                {
                    calculatable.SetAs<long>(calculatable.GetAs<long>() & (long)bitmaskPair.Key);
                    return true;
                }
                return false;
            }
            // ulong & ulong stays ulong, and the result is written through SetAs<ulong>.
            if (calculatable.ValueType == typeof(ulong))
            {
                if (bitmaskPair.Value)
                {
                    calculatable.SetAs<ulong>(calculatable.GetAs<ulong>() & (ulong)bitmaskPair.Key);
                    return true;
                }
                return false;
            }

            // Reached for types the guard lets through but no branch handles, such as char or
            // decimal. The operand is not modified.
            return false;
        }

        /// <summary>
        /// Rejects the same types as BitwiseAnd, then reads the operand through GetAs&lt;bool&gt;
        /// and writes that bool back through SetAs&lt;bool&gt;. It returns true whenever the guard
        /// passes. Any exception thrown by GetAs or SetAs propagates to the caller.
        /// </summary>
        public static bool Normalise(ICalculatable calculatable)
        {
            // null, non-numeric and floating operands return false before any read or write.
            if (calculatable == null ||
                calculatable.ValueType == typeof(bool) ||
                calculatable.ValueType == typeof(string) ||
                calculatable.ValueType == typeof(EnumEntry) ||
                calculatable.ValueType == typeof(object) ||
                calculatable.ValueType == typeof(float) ||
                calculatable.ValueType == typeof(double))
                return false;

            // The read finishes before the write, so the bool comes from the operand's value as it
            // was on entry.
            calculatable.SetAs<bool>(calculatable.GetAs<bool>());

            return true;
        }
        #endregion //bitwiseFunctions
    }
}
