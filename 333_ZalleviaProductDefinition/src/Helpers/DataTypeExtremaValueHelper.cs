/*
 * Gives boxed default, minimum and maximum values for a data type definition, and min, max and
 * default together for a plain CLR type. Each definition method tests for an enum definition
 * first, then compares Type against a fixed list of primitive types by exact equality. Unlisted
 * types, such as decimal or a union whose Type is its own class, therefore get null. Values are
 * boxed in their exact type, so a byte definition returns a boxed byte that unboxes only as byte.
 */
using System;
using System.Linq;
using System.Numerics;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.Helpers
{
    /// <summary>
    /// Maps a data type definition to its default, smallest and largest value as a boxed object.
    /// Enum definitions yield enum entries, not numbers.
    /// </summary>
    // The three ...OfTypeDefinition methods are extensions: the ENGP interpreters (335) call them on the definition.
    public static class DataTypeExtremaValueHelper
    {
        /// <summary>
        /// type must be non-null, since its Type is read directly after the enum test. Numeric
        /// types give boxed zero, bool gives false and string gives the empty string.
        /// </summary>
        public static object DefaultValueOfTypeDefinition(this IDataTypeDefinition type)
        {
            if (type is IEnumDataTypeDefinition eType)
            {
                // An enum's default is its lowest-index entry, the same entry
                // MinValueOfTypeDefinition returns, and a null or empty entry list gives null.
                // OrderBy is stable, so entries with equal index keep their listed order.
                return eType.EnumEntries?.OrderBy(x => x?.Index).FirstOrDefault();
            }

            if (type.Type == typeof(bool))
            {
                return default(bool);
            }

            if (type.Type == typeof(byte))
            {
                return default(byte);
            }

            if (type.Type == typeof(sbyte))
            {
                return default(sbyte);
            }

            if (type.Type == typeof(short))
            {
                return default(short);
            }

            if (type.Type == typeof(ushort))
            {
                return default(ushort);
            }

            if (type.Type == typeof(int))
            {
                return default(int);
            }

            if (type.Type == typeof(uint))
            {
                return default(uint);
            }

            if (type.Type == typeof(long))
            {
                return default(long);
            }

            if (type.Type == typeof(ulong))
            {
                return default(ulong);
            }

            if (type.Type == typeof(float))
            {
                return default(float);
            }

            if (type.Type == typeof(double))
            {
                return default(double);
            }

            // Strings have no range, so of the three definition methods only this one gives them a
            // value.
            if (type.Type == typeof(string))
            {
                return string.Empty;
            }

            // Any other Type, including char, DateTime or decimal, yields null.
            return null;
        }

        /// <summary>
        /// Unlike the default lookup, this method has no bool or string branch, so both fall
        /// through to null.
        /// </summary>
        public static object MaxValueOfTypeDefinition(this IDataTypeDefinition type)
        {
            if (type is IEnumDataTypeDefinition eType)
            {
                // The highest-index entry is the maximum, and a null or empty entry list gives
                // null.
                return eType.EnumEntries?.OrderBy(x => x?.Index).LastOrDefault();
            }
            
            if (type.Type == typeof(byte))
            {
                return byte.MaxValue;
            }

            if (type.Type == typeof(sbyte))
            {
                return sbyte.MaxValue;
            }

            if (type.Type == typeof(short))
            {
                return short.MaxValue;
            }

            if (type.Type == typeof(ushort))
            {
                return ushort.MaxValue;
            }

            if (type.Type == typeof(int))
            {
                return int.MaxValue;
            }

            if (type.Type == typeof(uint))
            {
                return uint.MaxValue;
            }

            if (type.Type == typeof(long))
            {
                return long.MaxValue;
            }

            if (type.Type == typeof(ulong))
            {
                return ulong.MaxValue;
            }

            if (type.Type == typeof(float))
            {
                // float.MaxValue and double.MaxValue are the largest finite values, not infinity.
                return float.MaxValue;
            }

            if (type.Type == typeof(double))
            {
                return double.MaxValue;
            }

            return null;
        }

        /// <summary>
        /// Mirrors MaxValueOfTypeDefinition with MinValue constants, and bool and string again give
        /// null.
        /// </summary>
        public static object MinValueOfTypeDefinition(this IDataTypeDefinition type)
        {
            if (type is IEnumDataTypeDefinition eType)
            {
                return eType.EnumEntries?.OrderBy(x => x?.Index).FirstOrDefault();
            }

            if (type.Type == typeof(byte))
            {
                return byte.MinValue;
            }

            if (type.Type == typeof(sbyte))
            {
                return sbyte.MinValue;
            }

            if (type.Type == typeof(short))
            {
                return short.MinValue;
            }

            if (type.Type == typeof(ushort))
            {
                return ushort.MinValue;
            }

            if (type.Type == typeof(int))
            {
                return int.MinValue;
            }

            if (type.Type == typeof(uint))
            {
                return uint.MinValue;
            }

            if (type.Type == typeof(long))
            {
                return long.MinValue;
            }

            if (type.Type == typeof(ulong))
            {
                return ulong.MinValue;
            }

            if (type.Type == typeof(float))
            {
                // float.MinValue and double.MinValue are the most negative finite values, not the
                // smallest positive ones.
                return float.MinValue;
            }

            if (type.Type == typeof(double))
            {
                return double.MinValue;
            }

            return null;
        }

        /// <summary>
        /// Takes a CLR Type rather than a definition and never tests for enums. The element names
        /// min and max in the literals are ignored, so callers see minValue, maxValue and
        /// defaultValue from the signature. A null type matches no branch and gives all three as
        /// null.
        /// </summary>
        public static (object minValue, object maxValue, object defaultValue) GetLimits(Type type)
        {
            // bool gets a false-to-true range here, which the Min and Max definition methods do
            // not offer.
            if (type == typeof(bool))
            {
                return (min: false, max: true, defaultValue: default(bool));
            }

            if (type == typeof(byte))
            {
                return (min: byte.MinValue, max: byte.MaxValue, defaultValue: default(byte));
            }

            if (type == typeof(sbyte))
            {
                return (min: sbyte.MinValue, max: sbyte.MaxValue, defaultValue: default(sbyte));
            }

            if (type == typeof(short))
            {
                return (min: short.MinValue, max: short.MaxValue, defaultValue: default(short));
            }

            if (type == typeof(ushort))
            {
                return (min: ushort.MinValue, max: ushort.MaxValue, defaultValue: default(ushort));
            }

            if (type == typeof(int))
            {
                return (min: int.MinValue, max: int.MaxValue, defaultValue: default(int));
            }

            if (type == typeof(uint))
            {
                return (min: uint.MinValue, max: uint.MaxValue, defaultValue: default(uint));
            }

            if (type == typeof(long))
            {
                return (min: long.MinValue, max: long.MaxValue, defaultValue: default(long));
            }

            if (type == typeof(ulong))
            {
                return (min: ulong.MinValue, max: ulong.MaxValue, defaultValue: default(ulong));
            }

            if (type == typeof(float))
            {
                return (min: float.MinValue, max: float.MaxValue, defaultValue: default(float));
            }

            if (type == typeof(double))
            {
                return (min: double.MinValue, max: double.MaxValue, defaultValue: default(double));
            }

            // default(string) is null, so string gets a null default here, whereas
            // DefaultValueOfTypeDefinition returns the empty string.
            if (type == typeof(string))
            {
                return (min: null, max: null, defaultValue: default(string));
            }

            return (min: null, max: null, defaultValue: null);
        }
    }
}
