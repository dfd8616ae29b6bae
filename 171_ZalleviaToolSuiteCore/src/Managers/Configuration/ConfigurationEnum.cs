/*
 * Represents enum-like configuration values: ConfigurationEnumType holds a domain that maps
 * integers to names, built from a JSON array of [value, name] pairs, and ConfigurationEnum is one
 * validated value of such a domain. Instances come only from a type, through CreateInstance or
 * Instances, so each value is checked against its domain when it is created. The name of an
 * instance is looked up in its type on every read, and equality rests on the integer value alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// ConfigurationEnum
    /// Stores the value of a 'enum like' configuration setting.
    /// </summary>
    public class ConfigurationEnum : IEquatable<ConfigurationEnum>
    {
        public int Value { get; }

        /// <summary>
        /// Looked up in the type on each access; the constructor guarantees the value exists, so
        /// this is not null.
        /// </summary>
        public string Name => Type.GetName(Value);

        private ConfigurationEnumType Type { get; }

        internal ConfigurationEnum(int value, ConfigurationEnumType type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // A value outside the type's domain is rejected here, so every instance has a name.
            if (type.GetName(value) == null)
            {
                throw new ArgumentException(string.Format("ConfigurationEnum value {0} does not match ConfigurationEnumType {1}.", value, type));
            }

            Value = value;
            Type = type;
        }

        public static explicit operator int(ConfigurationEnum e)
        {
            return e.Value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ConfigurationEnum);
        }

        public bool Equals(ConfigurationEnum other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Only Value is compared and hashed; the owning type is not, so values from two types
            // with the same integer are equal.
            return Value == other.Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }

    public class ConfigurationEnumType
    {
        /// <summary>
        /// Maps each allowed integer to its display name; filled once in
        /// CreateConfigurationEnumType.
        /// </summary>
        private readonly Dictionary<int, string> _domainValues = new Dictionary<int, string>();

        /// <summary>
        /// Private so that a type can only be built from JSON, with its domain filled.
        /// </summary>
        private ConfigurationEnumType()
        {
        }

        public ConfigurationEnum CreateInstance(int value)
        {
            if (_domainValues.ContainsKey(value) == false)
            {
                throw new ArgumentException("value");
            }
            return new ConfigurationEnum(value, this);
        }

        public IEnumerable<ConfigurationEnum> Instances
        {
            get
            {
                foreach (var key in _domainValues.Keys)
                {
                    // Lazily yields a new instance for each key on every enumeration, in the
                    // dictionary's order.
                    yield return CreateInstance(key);
                }
            }
        }

        internal string GetName(int value)
        {
            string name;
            return _domainValues.TryGetValue(value, out name) ? name : null;
        }

        public static ConfigurationEnumType CreateConfigurationEnumType(JArray src)
        {
            if (src == null)
            {
                throw new ArgumentNullException("src");
            }
            if (src.Any() == false)
            {
                throw new ArgumentException("src");
            }

            var type = new ConfigurationEnumType();
            try
            {
                // For [[0,"Off"],[1,"On"]] this maps 0 to "Off" and 1 to "On"; an element that is
                // not an array, a value that does not convert, or a repeated integer throws.
                foreach (JArray e in src.Cast<JArray>())
                {
                    type._domainValues.Add(e[0].Value<int>(), e[1].Value<string>());
                }
            }
            catch (Exception ex)
            {
                // Every parse failure, including the duplicate-key error from Add, is rethrown as
                // one format error that keeps the cause as its inner exception.
                throw new InvalidOperationException("Enum like configuration types must follow the format [[value(int), name(string)]]", ex);
            }
            return type;
        }

        public override string ToString()
        {
            // For the domain above this returns "[[0, 'Off'], [1, 'On']]".
            return "[" + string.Join(", ", _domainValues.Select(kvp => string.Format("[{0}, '{1}']", kvp.Key, kvp.Value))) + "]";
        }
    }
}
