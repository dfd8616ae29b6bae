/*
 * Describes the value type of one option and converts values between JSON and .NET for that type.
 * The type is either a simple type (int, decimal, bool, string) named by a JSON string, or an
 * enumeration given as a JSON array. The constructor sets exactly one of Type and
 * ToolOptionEnumType, and every method branches on which is set. Enumeration values are handled as
 * ints. Equality compares the simple type or the enumeration definition, which
 * ToolOptionService.Merge uses to decide whether a saved value still fits.
 */
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// This class is immutable
    /// </summary>
    public class ToolOptionType : IEquatable<ToolOptionType>
    {
        public const string JsonTypeString = "string";
        public const string JsonTypeInt = "int";
        public const string JsonTypeBool = "bool";
        public const string JsonTypeDecimal = "decimal";
        private ToolOptionService _container;

        public Type Type { get; }

        public ToolOptionEnumType ToolOptionEnumType { get; }

        public ToolOptionType(ToolOptionService container, JToken src)
        {
            if (src == null)
            {
                throw new ArgumentNullException(nameof(src));
            }

            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            _container = container;

            // A JSON array means an enumeration and leaves Type null; any other token is read as a
            // type name.
            if (!(src is JArray jarr))
            {
                Type = ConvertSimpleType(src.Value<string>());
                return;
            }

            ToolOptionEnumType = new ToolOptionEnumType(_container, jarr);
        }

        internal object ParseValue(JToken src)
        {
            // A missing value yields the type's default: false, 0 or 0m for the value types, null
            // for string, and the first member's value for an enumeration.
            if (src == null)
            {
                if (Type != null)
                {
                    if (Type.IsValueType)
                    {
                        return Activator.CreateInstance(Type);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return ToolOptionEnumType.Members.First().Value;
                }
            }

            if (Type != null) 
            {
                if (Type.Name == typeof(bool).Name)
                {
                    return src.Value<bool>();
                }

                if (Type.Name == typeof(string).Name)
                {
                    return src.Value<string>();
                }

                if (Type.Name == typeof(decimal).Name)
                {
                    // Decimals are read from their string form with the invariant culture, so
                    // "1.5" parses the same on every machine and matches what ConvertValueToJSon
                    // writes.
                    return decimal.Parse(src.Value<string>(), CultureInfo.InvariantCulture);
                }
                if (Type.Name == typeof(int).Name)
                {
                    return src.Value<int>();
                }
                else
                {
                    throw new ArgumentException($"Cannot parse the value: {src.Value<object>()} as of type {Type}");
                }
            }

            // Only enumerations reach this line, and their values are stored as ints.
            return src.Value<int>();
        }

        /// <summary>
        /// Writes the type back in the form the constructor accepts: a type-name string, or the
        /// enumeration's own JSON.
        /// </summary>
        internal JToken ToJson()
        {
            if (ToolOptionEnumType == null)
            {
                // Type is not enum
                if (Type == typeof(bool))
                {
                    return new JValue(JsonTypeBool);
                }

                if (Type == typeof(string))
                {
                    return new JValue(JsonTypeString);
                }

                if (Type == typeof(decimal))
                {
                    return new JValue(JsonTypeDecimal);
                }

                if (Type == typeof(int))
                {
                    return new JValue(JsonTypeInt);
                }

                throw new NotSupportedException($"Type '{Type.Name}' is not supported.");
            }
            else
            {
                // Type is enum
                return ToolOptionEnumType.ToJson();
            }
        }

        internal JToken ConvertValueToJSon(object value)
        {
            if (Type != null)
            {
                // Type is not enum
                if (Type.Name == typeof(bool).Name || Type.Name == typeof(string).Name || Type.Name == typeof(int).Name)
                {
                    return new JValue(value);
                }
                else if (Type.Name == typeof(decimal).Name)
                {
                    // Decimals are written as invariant strings, for example 1.5m becomes "1.5",
                    // which ParseValue reads back.
                    return new JValue(((decimal) value).ToString(CultureInfo.InvariantCulture));
                }
            }

            // Type is enum
            return new JValue(value);
        }

        private static Type ConvertSimpleType(string type)
        {
            // Matching ignores case, so "Int" and "INT" both map to Int32; an unknown name throws.
            switch (type.ToLowerInvariant())
            {
                case JsonTypeInt:
                    return typeof(Int32);
                case JsonTypeDecimal:
                    return typeof(decimal);
                case JsonTypeBool:
                    return typeof(bool);
                case JsonTypeString:
                    return typeof(string);
                default:
                    throw new ArgumentException("The type [$" + type + "] is not supported by ToolOptionType.");
            }
        }

        public override string ToString()
        {
            if (ToolOptionEnumType != null)
            {
                return ToolOptionEnumType.ToString();
            }
            else
            {
                return Type.ToString();
            }
        }

        /// <summary>
        /// Two simple types are equal when they are the same .NET type, and two enumerations defer
        /// to the enum type's equality. A simple type never equals an enumeration, because its enum
        /// part is null.
        /// </summary>
        public bool Equals(ToolOptionType other)
        {
            if (other == null)
            {
                return false;
            }

            if(ReferenceEquals(this, other))
            {
                return true;
            }

            if (Type != null && Type == other.Type)
            {
                return true;
            }

            return ToolOptionEnumType != null && ToolOptionEnumType.Equals(other.ToolOptionEnumType);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ToolOptionType);
        }

        /// <summary>
        /// Hashes the same member that Equals compares, so equal instances produce equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            if (Type != null)
            {
                return Type.GetHashCode();
            }

            return ToolOptionEnumType.GetHashCode();
        }
    }
}
