/*
 * Converts values between bool, the fixed-size integer and floating-point types, byte arrays and
 * enum entries, and does in-place masking and arithmetic on ICalculable operands. The conversion
 * overloads only pick generic type arguments, either from a Type or from a value's runtime type.
 * Apart from an early null check, all of them end in ConvertTo<T, TTarget>, which switches on the
 * boxed value and reports failure as (default, false) instead of throwing. CreateBitmask and
 * BitwiseAnd build on those conversions. Normalize, Add, Subtract, Multiply and DivideBy overwrite
 * the first operand, keeping its value type. No state is shared between calls.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Exceptions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using EnumDefinition = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Commissioning.DataModel.Helpers
{
    /// <summary>
    /// The class has no fields, so every result depends only on the arguments and on what the
    /// ICalculable instances return. The rules for each pair of source and target types live in
    /// ConvertTo&lt;T, TTarget&gt;. Supporting a new type therefore means adding a case there as
    /// well as a branch in each dispatcher, or the dispatchers route it to the object fallback,
    /// which fails.
    /// </summary>
    public static class Calculator
    {
        /// <summary>
        /// Chooses TTarget from a runtime Type and forwards the value unchanged. T only fixes the
        /// static parameter type, because the core boxes the value and switches on its runtime type
        /// anyway. The typed result is boxed into object, so on failure calculatedValue holds
        /// default(TTarget) boxed, for example 0 for int rather than null. CreateBitmask and
        /// BitwiseAnd reach the core through this overload.
        /// </summary>
        public static (object calculatedValue, bool success) ConvertTo<T>(Type targetType, T value)
        {
            // Each check compares Type objects by exact equality, so the order of the checks does
            // not affect which branch runs. A nullable type such as int? matches none of them and
            // falls to the object branch at the end.
            if (targetType == typeof(bool))
            {
                // A bool target goes through the core's bool branches. Integers test nonzero,
                // floating-point values test against Epsilon, entries test their Index, and byte
                // arrays test the byte at offset 0.
                return ConvertTo<T, bool>(value);
            }
            if (targetType == typeof(byte))
            {
                return ConvertTo<T, byte>(value);
            }
            if (targetType == typeof(sbyte))
            {
                return ConvertTo<T, sbyte>(value);
            }
            if (targetType == typeof(short))
            {
                return ConvertTo<T, short>(value);
            }
            if (targetType == typeof(ushort))
            {
                return ConvertTo<T, ushort>(value);
            }
            if (targetType == typeof(int))
            {
                return ConvertTo<T, int>(value);
            }
            if (targetType == typeof(uint))
            {
                return ConvertTo<T, uint>(value);
            }
            if (targetType == typeof(long))
            {
                return ConvertTo<T, long>(value);
            }
            if (targetType == typeof(ulong))
            {
                return ConvertTo<T, ulong>(value);
            }
            if (targetType == typeof(float))
            {
                // A float target rounds wide integers to 24 significant bits. A byte array source
                // is read as a raw IEEE 754 bit pattern, not as an integer that is then converted.
                return ConvertTo<T, float>(value);
            }
            if (targetType == typeof(double))
            {
                return ConvertTo<T, double>(value);
            }
            // A string target reaches the core, but no case there returns a string. The typed
            // cases throw their not-supported exception, which the core catches, and other values
            // break out of the switch. The result is (null, false) for every input.
            if (targetType == typeof(string))
            {
                return ConvertTo<T, string>(value);
            }
            // An EnumEntry result comes back only when the value itself is already an EnumEntry.
            // Numbers are not turned into entries, so every other source yields (null, false)
            // here.
            if (targetType == typeof(EnumDefinition.EnumEntry))
            {
                return ConvertTo<T, EnumDefinition.EnumEntry>(value);
            }
            // For a byte[] target, wide integers and floats become their BitConverter byte images,
            // a byte or sbyte becomes a one-element array, and an incoming array is handed back as
            // the same reference.
            if (targetType == typeof(byte[]))
            {
                return ConvertTo<T, byte[]>(value);
            }

            // Any other target type becomes TTarget = object. No branch in the core tests for
            // object, so the call ends in (null, false) whatever the value is.
            return ConvertTo<T, object>(value);
        }

        /// <summary>
        /// Chooses T from the value's runtime type and unboxes the value before calling the core,
        /// so callers holding only an object still get a typed TTarget result. Each unboxing cast
        /// follows an exact GetType match, so none of them can fail. The outcome depends only on
        /// the value and TTarget; T merely selects the generic instantiation.
        /// </summary>
        public static (TTarget calculatedValue, bool success) ConvertTo<TTarget>(object value)
        {
            // Null has no runtime type to dispatch on. Returning (default, false) here gives the
            // same answer the core gives for null, without calling it.
            if (value == null)
            {
                return (default, false);
            }

            // GetType returns the exact runtime type, so a boxed int matches the int branch and no
            // other. These are equality tests, not assignability checks.
            var valueType = value.GetType();
            if (valueType == typeof(bool))
            {
                return ConvertTo<bool, TTarget>((bool)value);
            }
            if (valueType == typeof(byte))
            {
                return ConvertTo<byte, TTarget>((byte)value);
            }
            if (valueType == typeof(sbyte))
            {
                return ConvertTo<sbyte, TTarget>((sbyte)value);
            }
            if (valueType == typeof(short))
            {
                return ConvertTo<short, TTarget>((short)value);
            }
            if (valueType == typeof(ushort))
            {
                return ConvertTo<ushort, TTarget>((ushort)value);
            }
            if (valueType == typeof(int))
            {
                return ConvertTo<int, TTarget>((int)value);
            }
            if (valueType == typeof(uint))
            {
                return ConvertTo<uint, TTarget>((uint)value);
            }
            if (valueType == typeof(long))
            {
                return ConvertTo<long, TTarget>((long)value);
            }
            if (valueType == typeof(ulong))
            {
                return ConvertTo<ulong, TTarget>((ulong)value);
            }
            if (valueType == typeof(float))
            {
                // A float stays float on its way to the core, so converting it to double keeps its
                // exact binary value. For example, 0.1f becomes 0.100000001490116… rather than
                // 0.1.
                return ConvertTo<float, TTarget>((float)value);
            }
            if (valueType == typeof(double))
            {
                return ConvertTo<double, TTarget>((double)value);
            }
            if (valueType == typeof(string))
            {
                // Strings are dispatched like any other type, but the core has no string case. A
                // string lands in its default branch, is not a byte array, and comes back as
                // (default, false), so text such as "12" is not parsed.
                return ConvertTo<string, TTarget>((string)value);
            }
            // A value whose runtime type is exactly EnumEntry takes a typed call. The core then
            // converts it through the entry's Index for numeric and byte[] targets.
            if (valueType == typeof(EnumDefinition.EnumEntry))
            {
                return ConvertTo<EnumDefinition.EnumEntry, TTarget>((EnumDefinition.EnumEntry)value);
            }
            if (valueType == typeof(byte[]))
            {
                return ConvertTo<byte[], TTarget>((byte[])value);
            }

            // Types not listed above, such as decimal, char or DateTime, keep T = object. The
            // core's switch finds no matching case and returns (default, false).
            return ConvertTo<object, TTarget>(value);
        }

        /// <summary>
        /// This is the core of all conversions: a switch over the boxed value's runtime type, with
        /// a chain of typeof(TTarget) tests inside each case that picks one explicit cast.
        /// typeof(TTarget) is fixed per generic instantiation, so at most one test in a case can
        /// match. Every exception is swallowed by the catch at the bottom, including the explicit
        /// not-supported throws and argument errors from BitConverter. The method therefore reports
        /// problems only through success = false.
        /// </summary>
        public static (TTarget calculatedValue, bool success) ConvertTo<T, TTarget>(T value)
        {
            // Boxing to object lets the switch use type patterns regardless of T. It also makes
            // the (TTarget)(object)x casts below legal, since C# rejects a direct cast from a
            // concrete type to a generic parameter but allows unboxing through object.
            object valueAsObject = value;

            // Every step that can throw sits inside this try: the unboxing casts, the BitConverter
            // readers and the explicit not-supported exceptions. This keeps the method's contract
            // a tuple rather than an exception.
            try
            {
                // Case order does not matter because the patterns name distinct types. A null
                // value matches no type pattern, goes to default, and also fails the byte[] test
                // there.
                switch (valueAsObject)
                {
                    // For a bool source, true maps to 1 and false to 0 in every numeric target.
                    // The EnumEntry, string and object targets have no branch in this case and end
                    // in the throw below.
                    case bool valueAsBool:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            // The identity branches box the value unchanged. Each case must list
                            // its own type explicitly, or that target would reach the throw.
                            return ((TTarget)(object)valueAsBool, true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            // The conditional yields an int, 1 or 0, so it is narrowed before
                            // boxing. The box must hold exactly a byte for the (TTarget) unbox to
                            // succeed, because unboxing requires the exact type.
                            return ((TTarget)(object)(byte)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            // Converting a bool to float gives exactly 1.0f or 0.0f, with no
                            // rounding involved.
                            return ((TTarget)(object)(float)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)(valueAsBool ? 1 : 0), true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // BitConverter.GetBytes(bool) produces a single byte, 1 for true and 0
                            // for false, unlike the multi-byte images of the wider numbers.
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsBool), true);
                        }
                        // This throw is reached when TTarget has no branch in this case. The
                        // message appends default(TTarget) as text, which is empty for
                        // reference-type targets such as string or object. The exception is caught
                        // at the bottom, so callers see only success = false.
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For a byte source, every numeric target is a plain C# cast. Values 0 to 255
                    // fit all targets except sbyte, where values above 127 reinterpret as
                    // negatives.
                    case byte valueAsByte:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            // The byte is widened to double for the comparison with 0d, so any
                            // nonzero byte gives true.
                            return ((TTarget)(object)(valueAsByte != 0d), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            // Unchecked narrowing reinterprets the bits, so byte 200 becomes sbyte
                            // -56.
                            return ((TTarget)(object)(sbyte)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            // Widening casts from byte are exact, and no value changes.
                            return ((TTarget)(object)(int)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            return ((TTarget)(object)(float)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)valueAsByte, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // A byte is already its own one-byte image, so it is wrapped in a
                            // one-element array rather than passed through BitConverter.
                            return ((TTarget)(object)new[] { valueAsByte }, true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For an sbyte source, casts to unsigned targets sign-extend first. -1 becomes
                    // 255 as byte, 65535 as ushort and 4294967295 as uint.
                    case sbyte valueAsSByte:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            // The sbyte is compared with 0d as a double, so negative and positive
                            // values both map to true.
                            return ((TTarget)(object)(valueAsSByte != 0d), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)(byte)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            // Widening an sbyte to a signed target keeps the sign, so -5 stays -5.
                            return ((TTarget)(object)(int)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            return ((TTarget)(object)(float)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)valueAsSByte, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // The byte cast keeps the raw bit pattern, so sbyte -1 becomes the
                            // array { 255 }.
                            return ((TTarget)(object)new[] { (byte)valueAsSByte }, true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For an int source in C#'s default unchecked context, narrowing casts keep
                    // only the low bits. For example, 300 becomes 44 as byte and 70000 becomes
                    // 4464 as ushort.
                    case int valueAsInt:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            return ((TTarget)(object)(valueAsInt != 0), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)(byte)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            // Negative ints sign-extend, so -1 becomes 18446744073709551615 as
                            // ulong.
                            return ((TTarget)(object)(ulong)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            // float holds 24 significant bits, so large ints round: 16777217
                            // becomes 16777216f.
                            return ((TTarget)(object)(float)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)valueAsInt, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // GetBytes writes the four bytes in the machine's byte order; on a
                            // little-endian machine, 1 becomes { 1, 0, 0, 0 }. The byte[] source
                            // case reads them back with BitConverter in the same order.
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsInt), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For a uint source, values above int.MaxValue turn negative in the narrower
                    // signed targets: 4294967295 becomes -1 as int. The long target is wide enough
                    // to keep the value exact.
                    case uint valueAsUInt:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            // The value is compared with 0u, so any nonzero value maps to true.
                            return ((TTarget)(object)(valueAsUInt != 0u), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)(byte)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)(int)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            return ((TTarget)(object)(float)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)valueAsUInt, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // This produces a four-byte image. The byte[] case with a uint target
                            // reads it back to the same value on the same machine.
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsUInt), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For a long source, narrower integer targets keep the low bits, so 4294967296
                    // (2^32) becomes 0 as int and as uint.
                    case long valueAsLong:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            return ((TTarget)(object)(valueAsLong != 0), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            // (byte) of a long keeps the low eight bits, so 257 becomes 1.
                            return ((TTarget)(object)(byte)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)(int)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            // float rounds to 24 significant bits, so longs beyond 16777216 in
                            // magnitude may round.
                            return ((TTarget)(object)(float)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            // double keeps 53 significant bits, so 9007199254740993 (2^53 + 1)
                            // becomes 9007199254740992.
                            return ((TTarget)(object)(double)valueAsLong, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // This is an eight-byte image in machine byte order, the width that
                            // ToInt64 reads back in the byte[] case.
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsLong), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For a ulong source, the signed casts reinterpret the top bit, so
                    // ulong.MaxValue becomes -1 as long and as int.
                    case ulong valueAsULong:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            // The literal 0 converts to ulong for the comparison, so any nonzero
                            // value is true.
                            return ((TTarget)(object)(valueAsULong != 0), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)(byte)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)(int)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            return ((TTarget)(object)(float)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            // Casting ulong to double rounds to 53 bits, so ulong.MaxValue becomes
                            // 18446744073709551616.0 (2^64).
                            return ((TTarget)(object)(double)valueAsULong, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsULong), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For a short source, negative values sign-extend into the unsigned targets.
                    // For example, -2 becomes 65534 as ushort and 254 as byte.
                    case short valueAsShort:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            return ((TTarget)(object)(valueAsShort != 0), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)(byte)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)(int)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            return ((TTarget)(object)(float)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)valueAsShort, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // This is a two-byte image in machine byte order, read back by ToInt16
                            // in the byte[] case.
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsShort), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For a ushort source, 40000 exceeds short.MaxValue and becomes -25536 as
                    // short. As sbyte only the low eight bits count, giving 64.
                    case ushort valueAsUShort:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            return ((TTarget)(object)(valueAsUShort != 0), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)(byte)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)(int)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            return ((TTarget)(object)(float)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)valueAsUShort, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsUShort), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For a float source, casts to integer targets truncate toward zero, so 2.9f
                    // becomes 2 and -2.9f becomes -2.
                    case float valueAsFloat:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            // Zero maps to false, and so do values whose magnitude is at most
                            // float.Epsilon, the smallest positive float. NaN also gives false,
                            // because every comparison with NaN is false.
                            return ((TTarget)(object)(Math.Abs(valueAsFloat) > float.Epsilon), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)(byte)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            // The cast truncates rather than rounds, so 2.5f becomes 2 and -2.5f
                            // becomes -2.
                            return ((TTarget)(object)(int)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            return ((TTarget)(object)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)valueAsFloat, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // This is a four-byte IEEE 754 image in machine byte order, which
                            // ToSingle in the byte[] case reverses.
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsFloat), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For a double source, integer targets truncate toward zero as in the float
                    // case.
                    case double valueAsDouble:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            // The same rule as float applies with double.Epsilon: 0,
                            // ±double.Epsilon and NaN give false, and anything else gives true.
                            return ((TTarget)(object)(Math.Abs(valueAsDouble) > double.Epsilon), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            return ((TTarget)(object)(byte)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)(int)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            // Narrowing to float rounds to the nearest float, and magnitudes
                            // beyond float.MaxValue, such as 1e300, become infinity.
                            return ((TTarget)(object)(float)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)valueAsDouble, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            return ((TTarget)(object)BitConverter.GetBytes(valueAsDouble), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // For an EnumEntry source, every numeric target uses the entry's Index, cast
                    // like an integer. No other member of the entry affects the result.
                    case EnumDefinition.EnumEntry valueAsEnumEntry:
                        if (typeof(TTarget) == typeof(bool))
                        {
                            // An entry whose Index is 0 maps to false, and any other index maps to
                            // true.
                            return ((TTarget)(object)(valueAsEnumEntry.Index != 0), true);
                        }
                        if (typeof(TTarget) == typeof(byte))
                        {
                            // Index is narrowed with the same explicit cast rules as the numeric
                            // cases above, so a value outside the target's range keeps only what
                            // the cast keeps.
                            return ((TTarget)(object)(byte)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(sbyte))
                        {
                            return ((TTarget)(object)(sbyte)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(short))
                        {
                            return ((TTarget)(object)(short)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(ushort))
                        {
                            return ((TTarget)(object)(ushort)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(int))
                        {
                            return ((TTarget)(object)(int)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(uint))
                        {
                            return ((TTarget)(object)(uint)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(long))
                        {
                            return ((TTarget)(object)(long)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(ulong))
                        {
                            return ((TTarget)(object)(ulong)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(float))
                        {
                            // The doubled cast has no extra effect: Index is converted to float
                            // once, then cast to float again.
                            return ((TTarget)(object)(float)(float)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(double))
                        {
                            return ((TTarget)(object)(double)(double)valueAsEnumEntry.Index, true);
                        }
                        if (typeof(TTarget) == typeof(EnumDefinition.EnumEntry))
                        {
                            // This is the only branch that returns an EnumEntry target, and it
                            // passes the same instance through.
                            return ((TTarget)(object)valueAsEnumEntry, true);
                        }
                        if (typeof(TTarget) == typeof(byte[]))
                        {
                            // Unlike the numeric cases, the byte image here comes from the
                            // ToByteArray extension applied to Index rather than from
                            // BitConverter.
                            return ((TTarget)(object)valueAsEnumEntry.Index.ToByteArray(), true);
                        }
                        throw new DataTypeNotSupportedException("Target not supported = " + default(TTarget)?.ToString());
                    // default covers strings, null, byte arrays and every type without a case.
                    // Only byte arrays are converted; the rest break out to the failure return.
                    default:
                        // For a byte-array source, each wider target is read with BitConverter
                        // from offset 0, after ResizeArray has been applied with that target's
                        // width. If an array is still shorter than the width BitConverter needs,
                        // BitConverter throws and the catch turns that into failure.
                        if (valueAsObject is byte[] valueAsByteArray)
                        {
                            if (typeof(TTarget) == typeof(bool))
                            {
                                // ToBoolean reads one byte, so the array goes through ResizeArray
                                // with length 1.
                                valueAsByteArray = valueAsByteArray.ResizeArray(1);
                                // BitConverter.ToBoolean returns true when the byte at offset 0 of
                                // the resized array is nonzero.
                                return ((TTarget)(object)BitConverter.ToBoolean(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(byte))
                            {
                                // byte and sbyte targets take the first element directly.
                                // FirstOrDefault returns 0 for an empty array, so an empty array
                                // converts to 0 with success.
                                return ((TTarget)(object)valueAsByteArray.FirstOrDefault(), true);
                            }
                            if (typeof(TTarget) == typeof(sbyte))
                            {
                                // The first byte is reinterpreted, so 0xFF becomes -1.
                                return ((TTarget)(object)(sbyte)valueAsByteArray.FirstOrDefault(), true);
                            }
                            if (typeof(TTarget) == typeof(short))
                            {
                                valueAsByteArray = valueAsByteArray.ResizeArray(2);
                                // ToInt16 reads two bytes at offset 0 in machine byte order. On a
                                // little-endian machine { 0x34, 0x12 } becomes 0x1234, which is
                                // 4660.
                                return ((TTarget)(object)BitConverter.ToInt16(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(ushort))
                            {
                                valueAsByteArray = valueAsByteArray.ResizeArray(2);
                                return ((TTarget)(object)BitConverter.ToUInt16(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(int))
                            {
                                valueAsByteArray = valueAsByteArray.ResizeArray(4);
                                // An int target reads four bytes: { 1, 0, 0, 0 } reads as 1 on a
                                // little-endian machine, mirroring what GetBytes(int) wrote.
                                return ((TTarget)(object)BitConverter.ToInt32(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(uint))
                            {
                                valueAsByteArray = valueAsByteArray.ResizeArray(4);
                                return ((TTarget)(object)BitConverter.ToUInt32(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(long))
                            {
                                valueAsByteArray = valueAsByteArray.ResizeArray(8);
                                // long and ulong targets read eight bytes, matching the width
                                // GetBytes produces for those types.
                                return ((TTarget)(object)BitConverter.ToInt64(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(ulong))
                            {
                                valueAsByteArray = valueAsByteArray.ResizeArray(8);
                                // ulong reads the same eight bytes as long; only the signedness of
                                // the interpretation differs.
                                return ((TTarget)(object)BitConverter.ToUInt64(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(float))
                            {
                                valueAsByteArray = valueAsByteArray.ResizeArray(4);
                                // ToSingle interprets the four bytes as an IEEE 754 bit pattern,
                                // not as an integer to convert. The int image of 1 read as float
                                // is therefore a tiny subnormal value, not 1.0f.
                                return ((TTarget)(object)BitConverter.ToSingle(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(double))
                            {
                                valueAsByteArray = valueAsByteArray.ResizeArray(8);
                                return ((TTarget)(object)BitConverter.ToDouble(valueAsByteArray, 0), true);
                            }
                            if (typeof(TTarget) == typeof(byte[]))
                            {
                                // The incoming array is returned as the same reference, so later
                                // changes made through either reference are visible through both.
                                return ((TTarget)(object)valueAsByteArray, true);
                            }
                            // Unlike the other not-supported throws, this message names the target
                            // with typeof. It is still caught below.
                            throw new DataTypeNotSupportedException("Target not supported = " + typeof(TTarget));
                        }
                        // Non-array values of unhandled types leave the switch here and fall
                        // through to the failure return.
                        break;
                }
            }
            catch (Exception exc)
            {
                // The discard only references the variable. Any exception from an unbox, a
                // BitConverter read or the throws above ends in the failure tuple.
                _ = exc;
                // No need to write anything, the result will be false if an exception is thrown
            }

            // The failure value is default(TTarget), such as 0 for numbers and null for arrays,
            // paired with false.
            return (default, false);
        }

        /// <summary>
        /// Convert as good as possible
        /// </summary>
        public static (object calculatedValue, bool success) ConvertTo(Type targetType, object? value)
        {
            // This is the non-generic entry point for callers that know neither type at compile
            // time. Each branch fixes TTarget and delegates to ConvertTo<TTarget>(object), which
            // dispatches on the value's runtime type. A null value fails in that overload before
            // the core is reached.
            if (targetType == typeof(bool))
            {
                // Deconstructing and rebuilding the tuple boxes the typed result into object. A
                // failed conversion still carries the boxed default, such as false or 0, so
                // callers must check success rather than the value.
                var (vCalculated, vSuccess) = ConvertTo<bool>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(byte))
            {
                var (vCalculated, vSuccess) = ConvertTo<byte>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(sbyte))
            {
                var (vCalculated, vSuccess) = ConvertTo<sbyte>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(short))
            {
                var (vCalculated, vSuccess) = ConvertTo<short>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(ushort))
            {
                var (vCalculated, vSuccess) = ConvertTo<ushort>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(int))
            {
                var (vCalculated, vSuccess) = ConvertTo<int>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(uint))
            {
                var (vCalculated, vSuccess) = ConvertTo<uint>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(long))
            {
                var (vCalculated, vSuccess) = ConvertTo<long>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(ulong))
            {
                var (vCalculated, vSuccess) = ConvertTo<ulong>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(float))
            {
                var (vCalculated, vSuccess) = ConvertTo<float>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(double))
            {
                var (vCalculated, vSuccess) = ConvertTo<double>(value);
                return (vCalculated, vSuccess);
            }
            // String and EnumEntry targets are routed like the others and the core decides the
            // outcome. Strings fail for every value, and EnumEntry succeeds only for an EnumEntry
            // input.
            if (targetType == typeof(string))
            {
                var (vCalculated, vSuccess) = ConvertTo<string>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(byte[]))
            {
                var (vCalculated, vSuccess) = ConvertTo<byte[]>(value);
                return (vCalculated, vSuccess);
            }
            if (targetType == typeof(EnumDefinition.EnumEntry))
            {
                var (vCalculated, vSuccess) = ConvertTo<EnumDefinition.EnumEntry>(value);
                return (vCalculated, vSuccess);
            }

            // Unlisted target types fall back to TTarget = object, which no branch of the core
            // handles, so the tuple comes back as (null, false).
            var conversionResult = ConvertTo<object>(value);
            return (conversionResult.calculatedValue, conversionResult.success);
        }

        #region masking

        /// <summary>
        /// Builds a value with only one bit set and converts it to targetType. The shift is on
        /// ulong, so C# uses only the low six bits of bit: 3 gives 8, 64 gives 1 and -1 gives bit
        /// 63. Narrowing then keeps the low bits, so bit 10 with a byte target yields 0 while
        /// success is still true.
        /// </summary>
        public static (object? calculated, bool success) CreateBitmask(Type targetType, int bit) => ConvertTo<ulong>(targetType, 1ul << bit);

        /// <summary>
        /// ANDs the calculable's current value with bitmask and stores the result through SetAs. It
        /// returns true only when that store happened. The mask is first converted to the
        /// calculable's own ValueType, so a mask of any supported numeric type, such as the
        /// ulong-based result of CreateBitmask, works against any integer value type.
        /// </summary>
        public static bool BitwiseAnd<TBitMask>(ICalculable? calculable, TBitMask bitmask)
        {
            // Only integer value types can be masked. bool, string, EnumEntry, object and the
            // floating-point types are refused up front, and a null calculable also returns false
            // without touching anything.
            if (calculable == null || calculable.ValueType == typeof(bool) || calculable.ValueType == typeof(string) || calculable.ValueType == typeof(EnumDefinition.EnumEntry) || calculable.ValueType == typeof(object) || calculable.ValueType == typeof(float) || calculable.ValueType == typeof(double))
            {
                return false;
            }

            // The conversion runs once, before the type branches, and each branch checks its
            // success. The boxed result has exactly ValueType's type, which the unboxing casts
            // below require.
            var converted = ConvertTo<TBitMask>(calculable.ValueType, bitmask);

            // Example: a byte value 171 (binary 10101011) with the mask from
            // CreateBitmask(typeof(byte), 3), which is 8, gives 171 & 8 = 8. In C# the & of two
            // bytes is an int, so SetAs receives an int here and in the sbyte, short and ushort
            // branches.
            if (calculable.ValueType == typeof(byte))
            {
                if (!converted.success)
                {
                    return false;
                }

                calculable.SetAs(calculable.GetAs<byte>() & (byte)converted.calculatedValue!);
                return true;
            }

            if (calculable.ValueType == typeof(sbyte))
            {
                if (!converted.success)
                {
                    return false;
                }

                // Both sbyte operands widen to int before &, which sign-extends negatives: -1 & 8
                // is 8, and -1 & -128 stays -128.
                calculable.SetAs(calculable.GetAs<sbyte>() & (sbyte)converted.calculatedValue!);
                return true;
            }

            if (calculable.ValueType == typeof(short))
            {
                if (!converted.success)
                {
                    return false;
                }

                // short operands widen to int with sign extension before &, as in the sbyte
                // branch.
                calculable.SetAs(calculable.GetAs<short>() & (short)converted.calculatedValue!);
                return true;
            }

            if (calculable.ValueType == typeof(ushort))
            {
                if (!converted.success)
                {
                    return false;
                }

                calculable.SetAs(calculable.GetAs<ushort>() & (ushort)converted.calculatedValue!);
                return true;
            }

            if (calculable.ValueType == typeof(int))
            {
                if (!converted.success)
                {
                    return false;
                }

                // From int upward the & is done in the operand's own type, so SetAs receives the
                // same type that GetAs was asked for.
                calculable.SetAs(calculable.GetAs<int>() & (int)converted.calculatedValue!);
                return true;
            }

            if (calculable.ValueType == typeof(uint))
            {
                if (!converted.success)
                {
                    return false;
                }

                calculable.SetAs(calculable.GetAs<uint>() & (uint)converted.calculatedValue!);
                return true;
            }

            if (calculable.ValueType == typeof(long))
            {
                if (!converted.success)
                {
                    return false;
                }

                calculable.SetAs(calculable.GetAs<long>() & (long)converted.calculatedValue!);
                return true;
            }

            if (calculable.ValueType == typeof(ulong))
            {
                if (!converted.success)
                {
                    return false;
                }

                // ulong & ulong stays ulong, so a mask reaching bit 63 from CreateBitmask keeps
                // its full width.
                calculable.SetAs(calculable.GetAs<ulong>() & (ulong)converted.calculatedValue!);
                return true;
            }

            // A value type that passes the guard but has no branch, such as byte[], ends here with
            // false and the value unchanged.
            return false;
        }

        #endregion

        #region live calculation

        /// <summary>
        /// Reduces an integer value to its truth value by writing back through SetAs whatever
        /// GetAs&lt;bool&gt;() yields. The ICalculable implementation decides how the number maps
        /// to a bool and how the bool is stored back.
        /// </summary>
        public static bool Normalize(ICalculable? calculable)
        {
            // This is the same guard as BitwiseAnd: null and the listed non-integer value types
            // are refused. byte[] is not in the list and proceeds to the write.
            if (calculable == null || calculable.ValueType == typeof(bool) || calculable.ValueType == typeof(string) || calculable.ValueType == typeof(EnumDefinition.EnumEntry) || calculable.ValueType == typeof(object) || calculable.ValueType == typeof(float) || calculable.ValueType == typeof(double))
            {
                return false;
            }

            // True is returned right after the write, whatever SetAs made of the bool.
            calculable.SetAs(calculable.GetAs<bool>());
            return true;
        }

        /// <summary>
        /// Adds the second operand to the first in place and reads the second operand only. The sum
        /// uses C#'s numeric promotion, is cast back to the first operand's ValueType, and is
        /// assigned to its ObjectValue. Both ObjectValues are unboxed with casts chosen from
        /// ValueType. A null ObjectValue, or one boxed as a different type, throws from the unbox,
        /// and this method lets that propagate.
        /// </summary>
        public static bool Add(ICalculable? iCalculableOne, ICalculable? iCalculable)
        {
            // returnValue stays true unless the second operand's type has no branch in the
            // selected block; in that case the first operand is left unchanged.
            var returnValue = true;

            // The guard tests only the first operand's type; an unsupported second operand is
            // caught by the final else of each block. float and double first operands are accepted
            // here, unlike in BitwiseAnd and Normalize.
            if (iCalculableOne == null || iCalculable == null || iCalculableOne.ValueType == typeof(bool) || iCalculableOne.ValueType == typeof(string) || iCalculableOne.ValueType == typeof(EnumDefinition.EnumEntry) || iCalculableOne.ValueType == typeof(object) || iCalculableOne.ValueType == typeof(byte[]))
            {
                return false;
            }

            // In the byte block, every sum is narrowed back with (byte), keeping the low eight
            // bits in C#'s default unchecked context. For example, 200 + 100 = 300 is stored as
            // 44.
            if (iCalculableOne.ValueType == typeof(byte))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // byte + sbyte promotes both operands to int, so a negative addend subtracts:
                    // 10 + (-3) gives 7, and 2 + (-5) = -3 is stored as 253.
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    // byte + uint is computed as uint, byte + long as long and byte + ulong as
                    // ulong, then narrowed. Only the low eight bits of the wider sum survive.
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // A float or double addend makes the sum floating point, and the (byte) cast
                    // truncates toward zero, so 10 + 2.9f = 12.9f is stored as 12.
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    // For a second operand with no branch, such as bool, string, EnumEntry, byte[]
                    // or object, nothing is written and false is returned.
                    returnValue = false;
                }

                return returnValue;
            }

            // In the sbyte block, sums are formed in int or wider and narrowed with (sbyte), so
            // 100 + 100 = 200 is stored as -56.
            if (iCalculableOne.ValueType == typeof(sbyte))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // C# has no + operator for sbyte and ulong, so the ulong is reinterpreted as
                    // long first. ulong values above long.MaxValue therefore act as negatives.
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the int block, addends up to int width add as int with no cast back, so overflow
            // wraps: under unchecked arithmetic, int.MaxValue + 1 is stored as int.MinValue.
            if (iCalculableOne.ValueType == typeof(int))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    // int + uint promotes to long, so the sum is exact before the (int) narrowing:
                    // -5 + 3u gives -2.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // As in the sbyte block, the ulong addend is reinterpreted as long because int
                    // + ulong has no C# operator.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! + (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // The int is converted to float, which holds 24 significant bits, before
                    // adding. Large ints lose precision, so 16777217 + 0f is stored as 16777216.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the uint block, unsigned addends of at most uint width stay in uint arithmetic,
            // while signed addends promote to long before the (uint) cast.
            if (iCalculableOne.ValueType == typeof(uint))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // uint + sbyte is computed as long, so 5u + (-7) = -2, and the cast stores
                    // 4294967294.
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    // uint + uint stays uint and wraps, so 4294967295 + 1 stores 0.
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // uint + ulong is computed as ulong and narrowed to its low 32 bits.
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! + (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // With a float addend the uint becomes a float, so values above 2^24 may lose
                    // low bits before the cast back.
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the long block, every integer addend has a matching long operator, and sums wrap
            // on overflow without a cast back.
            if (iCalculableOne.ValueType == typeof(long))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // The ulong addend is reinterpreted as long, so ulong.MaxValue behaves as -1
                    // and decrements the value.
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! + (long)(ulong)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // Adding a float converts the long to float first, so float's 24-bit precision
                    // limits the result; the double branch keeps 53 bits.
                    iCalculableOne.ObjectValue = (long)((long)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (long)((long)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the ulong block, signed addends are cast to ulong first, because C# has no +
            // between ulong and signed integers. The wrapping arithmetic then makes negative
            // addends subtract.
            if (iCalculableOne.ValueType == typeof(ulong))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (ulong)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // Example: 10 + (sbyte)-1 computes 10 + 18446744073709551615, which wraps to
                    // 9.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (ulong)(sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (ulong)(int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (ulong)(long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (ulong)(short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // A float addend converts the ulong to float, so values above 2^24 lose low
                    // bits before the (ulong) cast.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the short block, operands promote to int, or to long when the addend is uint, and
            // the sum is narrowed with (short). For example, 30000 + 10000 = 40000 is stored as
            // -25536.
            if (iCalculableOne.ValueType == typeof(short))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // The ulong is reinterpreted as long again, since short + ulong has no
                    // operator.
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // A float addend truncates toward zero on narrowing, so -1 + 0.5f = -0.5f
                    // stores 0.
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the ushort block, the sum is narrowed with (ushort), so 65535 + 1 is stored as 0
            // and 3 + (sbyte)-5 is stored as 65534.
            if (iCalculableOne.ValueType == typeof(ushort))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    // The extra casts through ulong and long only widen the ushort, so the
                    // addition runs as long, as any ushort + long would.
                    iCalculableOne.ObjectValue = (ushort)((long)(ulong)(ushort)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the float block, integer addends convert to float and the result is stored as
            // float, so float precision applies even to large integer addends.
            if (iCalculableOne.ValueType == typeof(float))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    // long converts implicitly to float, rounding to 24 significant bits before
                    // the addition.
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! + (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    // float + double is computed in double and rounded back to float by the cast.
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the double block, every addend converts to double and the sum is stored as
            // double. Integer addends above 2^53 in magnitude may round.
            if (iCalculableOne.ValueType == typeof(double))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // ulong converts implicitly to double, rounding above 2^53 before the
                    // addition.
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (ulong)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (float)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! + (double)iCalculable.ObjectValue!;
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // A first-operand type that passes the guard but has no block, for example decimal,
            // returns false without a write.
            return false;
        }

        /// <summary>
        /// Subtracts the second operand from the first in place, with the same guard, dispatch and
        /// cast-back pattern as Add. The difference uses C# promotion, is narrowed to the first
        /// operand's ValueType and is assigned to its ObjectValue. Unboxing failures propagate as
        /// they do there.
        /// </summary>
        public static bool Subtract(ICalculable? iCalculableOne, ICalculable? iCalculable)
        {
            var returnValue = true;

            // This is the same guard as Add: a null or refused first operand, or a null second
            // operand, returns false before any unboxing.
            if (iCalculableOne == null || iCalculable == null || iCalculableOne.ValueType == typeof(bool) || iCalculableOne.ValueType == typeof(string) || iCalculableOne.ValueType == typeof(EnumDefinition.EnumEntry) || iCalculableOne.ValueType == typeof(object) || iCalculableOne.ValueType == typeof(byte[]))
            {
                return false;
            }

            // In the byte block, differences wrap into 0..255 through the (byte) cast.
            if (iCalculableOne.ValueType == typeof(byte))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    // byte - byte is computed as int, so 5 - 10 = -5 is stored as 251.
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // Subtracting a negative sbyte adds, so 10 - (-5) stores 15.
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the sbyte block, -100 - 100 = -200 in int is stored as 56 after the (sbyte) cast.
            if (iCalculableOne.ValueType == typeof(sbyte))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // The ulong subtrahend is reinterpreted as long, so ulong.MaxValue subtracts
                    // -1, which adds one.
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the int block, subtraction with operands of int width or narrower stays int and
            // wraps: int.MinValue - 1 becomes int.MaxValue.
            if (iCalculableOne.ValueType == typeof(int))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    // int - uint is computed as long, so 5 - 10u gives -5 and narrows back to -5.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! - (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // A float subtrahend turns the int into a float first, and the (int) cast then
                    // truncates toward zero, so 10 - 0.5f stores 9.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the uint block, uint - uint stays uint and wraps, so 3u - 5u is stored as
            // 4294967294.
            if (iCalculableOne.ValueType == typeof(uint))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // uint - sbyte promotes to long, so 3u - (-2) = 5 with no wrap involved.
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! - (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            if (iCalculableOne.ValueType == typeof(long))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // The ulong subtrahend is reinterpreted as long, because long - ulong has no
                    // operator.
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! - (long)(ulong)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (long)((long)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (long)((long)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the ulong block, signed subtrahends are cast to ulong, so negatives become huge
            // values and the wrap turns them into additions.
            if (iCalculableOne.ValueType == typeof(ulong))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (ulong)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // Example: 10 - (sbyte)-1 computes 10 - 18446744073709551615, which wraps to
                    // 11.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (ulong)(sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (ulong)(int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (ulong)(long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (ulong)(short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    // The ulong converts to double, so operands beyond 2^53 lose low bits before
                    // the difference is cast back.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the short block, -30000 - 10000 = -40000 in int is stored as 25536 after the
            // (short) cast.
            if (iCalculableOne.ValueType == typeof(short))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    // short - ushort runs in int, so 0 - 65535 = -65535 is stored as 1.
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the ushort block, differences wrap into 0..65535, so 0 - 1 is stored as 65535.
            if (iCalculableOne.ValueType == typeof(ushort))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    // As in Add, the chain of casts only widens the ushort, so the subtraction
                    // runs as long.
                    iCalculableOne.ObjectValue = (ushort)((long)(ulong)(ushort)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the float block, results are stored as float, and float - double is rounded back
            // to float by the outer cast.
            if (iCalculableOne.ValueType == typeof(float))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! - (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the double block, each subtrahend converts to double and the result keeps double
            // precision.
            if (iCalculableOne.ValueType == typeof(double))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (ulong)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (float)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! - (double)iCalculable.ObjectValue!;
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // First-operand types outside the handled blocks fall through to false without a
            // write.
            return false;
        }

        /// <summary>
        /// Multiplies the first operand by the second in place. Products are computed in the
        /// promoted C# type, narrowed to the first operand's ValueType and assigned back. The
        /// method uses the same guard and dispatch as Add and Subtract, and unboxing failures
        /// propagate in the same way.
        /// </summary>
        public static bool Multiply(ICalculable? iCalculableOne, ICalculable? iCalculable)
        {
            var returnValue = true;

            // The guard checks the first operand only; the second operand's type is checked by
            // each block's final else.
            if (iCalculableOne == null || iCalculable == null || iCalculableOne.ValueType == typeof(bool) || iCalculableOne.ValueType == typeof(string) || iCalculableOne.ValueType == typeof(EnumDefinition.EnumEntry) || iCalculableOne.ValueType == typeof(object) || iCalculableOne.ValueType == typeof(byte[]))
            {
                return false;
            }

            // In the byte block, products keep the low eight bits, so 16 * 20 = 320 is stored as
            // 64.
            if (iCalculableOne.ValueType == typeof(byte))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    // The byte is widened through ulong and long only to get a long operand; the
                    // product is then narrowed like the others.
                    iCalculableOne.ObjectValue = (byte)((long)(ulong)(byte)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the sbyte block, -128 * -1 = 128 in int is stored as -128 after the (sbyte) cast.
            if (iCalculableOne.ValueType == typeof(sbyte))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    // sbyte * byte runs in int, so -2 * 200 = -400 is stored as 112.
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // The ulong multiplier is reinterpreted as long, as in the other signed
                    // blocks.
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the int block, int * int wraps, so int.MaxValue * 2 is stored as -2.
            if (iCalculableOne.ValueType == typeof(int))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    // int * uint runs in long, so -3 * 4u = -12 is exact before narrowing.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! * (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // Float multipliers truncate toward zero on the way back, so 7 * 0.5f = 3.5f
                    // stores 3.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the uint block, uint * uint wraps modulo 2^32.
            if (iCalculableOne.ValueType == typeof(uint))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // uint * sbyte is a long product, so 5u * (-1) = -5 is narrowed to 4294967291.
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! * (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    // uint * ushort stays uint and wraps modulo 2^32 without promotion.
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the long block, products with integer multipliers wrap in 64 bits. Float and
            // double multipliers go through floating point and are truncated back.
            if (iCalculableOne.ValueType == typeof(long))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // The ulong multiplier is reinterpreted as long before multiplying.
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! * (long)(ulong)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (long)((long)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (long)((long)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the ulong block, signed multipliers are cast to ulong first, so a negative
            // multiplier becomes a huge value.
            if (iCalculableOne.ValueType == typeof(ulong))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (ulong)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // Example: 5 * (sbyte)-1 computes 5 * 18446744073709551615, which wraps to
                    // 18446744073709551611, the ulong pattern of -5.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (ulong)(sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (ulong)(int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (ulong)(long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (ulong)(short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // With a float multiplier the ulong becomes a float, keeping only 24
                    // significant bits, and the product is then truncated to ulong.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the short block, 300 * 300 = 90000 in int is stored as 24464 after the (short)
            // cast.
            if (iCalculableOne.ValueType == typeof(short))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the ushort block, products wrap modulo 65536, so 256 * 256 = 65536 is stored as
            // 0.
            if (iCalculableOne.ValueType == typeof(ushort))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    // The casts only widen the ushort to long before multiplying.
                    iCalculableOne.ObjectValue = (ushort)((long)(ulong)(ushort)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the float block, the product is stored as float, and multiplying by a double is
            // rounded back to float.
            if (iCalculableOne.ValueType == typeof(float))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! * (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the double block, every multiplier converts to double and the product keeps
            // double precision.
            if (iCalculableOne.ValueType == typeof(double))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (ulong)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (float)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! * (double)iCalculable.ObjectValue!;
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // Unhandled first-operand types return false without a write.
            return false;
        }

        /// <summary>
        /// Divides the first operand by the second in place, with the same guard, dispatch and
        /// cast-back pattern as Add. Integer divisions truncate toward zero. An integer division by
        /// zero throws DivideByZeroException, which this method does not catch. Floating-point
        /// division by zero yields infinity or NaN instead.
        /// </summary>
        public static bool DivideBy(ICalculable? iCalculableOne, ICalculable? iCalculable)
        {
            var returnValue = true;

            // This is the same first-operand guard as Add; the divisor's value is used as it is.
            if (iCalculableOne == null || iCalculable == null || iCalculableOne.ValueType == typeof(bool) || iCalculableOne.ValueType == typeof(string) || iCalculableOne.ValueType == typeof(EnumDefinition.EnumEntry) || iCalculableOne.ValueType == typeof(object) || iCalculableOne.ValueType == typeof(byte[]))
            {
                return false;
            }

            // In the byte block, quotients are computed in int or wider and narrowed with (byte).
            if (iCalculableOne.ValueType == typeof(byte))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // byte / sbyte runs in int, so 100 / -3 = -33 is stored as 223.
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    // The byte is widened to long, so the division runs in long.
                    iCalculableOne.ObjectValue = (byte)((long)(ulong)(byte)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // A float divisor makes this a floating-point division that is truncated
                    // afterwards, so 7 / 2f = 3.5f stores 3.
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (byte)((byte)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the sbyte block, -128 / -1 = 128 in int is stored as -128 after narrowing.
            if (iCalculableOne.ValueType == typeof(sbyte))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (sbyte)((sbyte)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the int block, integer quotients truncate toward zero, so -7 / 2 stores -3.
            if (iCalculableOne.ValueType == typeof(int))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    // int / byte is an integer division, so a byte divisor of 0 throws
                    // DivideByZeroException.
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    // int / uint runs in long and keeps the sign, so -7 / 2u gives -3.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! / (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (int)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    // int / double divides in double, so 7 / 0.0 gives infinity before the (int)
                    // cast.
                    iCalculableOne.ObjectValue = (int)((int)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the uint block, uint / uint and uint / ushort divide as unsigned, while signed
            // divisors promote to long.
            if (iCalculableOne.ValueType == typeof(uint))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    // uint / int runs in long, so 10u / -3 = -3 is narrowed to 4294967293.
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! / (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (uint)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (uint)((uint)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            if (iCalculableOne.ValueType == typeof(long))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    // The ulong divisor is reinterpreted as long, so ulong.MaxValue divides by -1
                    // and negates.
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! / (long)(ulong)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (long)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (long)((long)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (long)((long)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the ulong block, the sbyte, int and short divisors are cast to the unsigned type
            // of the same width, unlike the ulong casts used in Add, Subtract and Multiply. For
            // example, sbyte -1 becomes 255 and int -1 becomes 4294967295, and then ulong division
            // follows.
            if (iCalculableOne.ValueType == typeof(ulong))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    // ulong / byte divides directly in ulong.
                    iCalculableOne.ObjectValue = (ulong)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    // Example: 1000 / (sbyte)-2 divides by 254 and stores 3.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (byte)(sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (uint)(int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    // A long divisor is reinterpreted as ulong, so -1 becomes ulong.MaxValue and
                    // 1000 divided by it is 0.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (ulong)(long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    // A short divisor becomes ushort, so -1 divides by 65535.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (ushort)(short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    // With a float divisor the ulong converts to float and the quotient is
                    // truncated back.
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (ulong)((ulong)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the short block, -7 / 2 gives -3, and -32768 / -1 = 32768 in int is stored as
            // -32768.
            if (iCalculableOne.ValueType == typeof(short))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (long)(ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (short)((short)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the ushort block, a negative sbyte or short divisor gives a negative int quotient
            // that wraps: 10 / (sbyte)-3 = -3 is stored as 65533.
            if (iCalculableOne.ValueType == typeof(ushort))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    // The casts only widen the ushort, so the division runs in long.
                    iCalculableOne.ObjectValue = (ushort)((long)(ulong)(ushort)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (ushort)((ushort)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the float block, the quotient is stored as float. Dividing by an integer zero
            // yields infinity rather than an exception, so 1f / (byte)0 gives positive infinity.
            if (iCalculableOne.ValueType == typeof(float))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! / (ulong)iCalculable.ObjectValue!);
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (float)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    // float / double divides in double and rounds back to float.
                    iCalculableOne.ObjectValue = (float)((float)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!);
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // In the double block, 0.0 / 0.0 stores NaN and 1.0 / 0 stores positive infinity; the
            // division itself raises no exception.
            if (iCalculableOne.ValueType == typeof(double))
            {
                if (iCalculable.ValueType == typeof(byte))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (byte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(sbyte))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (sbyte)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(int))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (int)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(uint))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (uint)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(long))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (long)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ulong))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (ulong)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(short))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (short)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(ushort))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (ushort)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(float))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (float)iCalculable.ObjectValue!;
                }
                else if (iCalculable.ValueType == typeof(double))
                {
                    iCalculableOne.ObjectValue = (double)iCalculableOne.ObjectValue! / (double)iCalculable.ObjectValue!;
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            // First-operand types with no block return false, and the value is left as it was.
            return false;
        }

        #endregion
    }
}
