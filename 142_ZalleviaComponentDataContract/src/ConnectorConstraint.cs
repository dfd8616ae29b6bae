/*
 * ConnectorConstraint pairs a constraint type with a string value and is compared by value.
 * ConnectorConstraintList serializes its whole content as one string of Type=Value groups joined
 * by ":~:". It rebuilds itself by parsing that string and silently drops groups it cannot read.
 * GetValue reads a constraint back as any type through invariant-culture conversion.
 */
using System;
using System.Linq;
using System.Text;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    public struct ConnectorConstraint : IEquatable<ConnectorConstraint>
    {
        public ConnectorConstraint(ConnectorConstraintType type, string value)
        {
            Type = type;
            Value = value;
        }

        public bool Equals(ConnectorConstraint other)
        {
            // String == is an ordinal comparison, so values differing only in case are unequal,
            // and two null values are equal.
            return Type == other.Type && (Value == other.Value);
        }

        public override bool Equals(object obj)
        {
            if (obj is ConnectorConstraint constraint)
            {
                return Equals(constraint);
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Multiplying the type by 397 spreads it before the XOR with the value hash; a null
            // value adds 0, which matches Equals treating two nulls as equal.
            return ((int) Type * 397) ^ (Value != null ? Value.GetHashCode() : 0);
        }

        public ConnectorConstraintType Type { get; }
        public string Value { get; }
    }

    [Serializable]
    [IgnoreType]
    public class ConnectorConstraintList : System.Collections.Generic.List<ConnectorConstraint>,
        System.Runtime.Serialization.ISerializable
    {
        public ConnectorConstraintList()
        {
        }

        /// <summary>
        /// Parses text such as Type=Value:~:Type=Value. A group is skipped if it does not split
        /// into exactly two parts on '=' or if its type name does not parse. An empty string yields
        /// one empty group, which is skipped, so the list ends up empty.
        /// </summary>
        private ConnectorConstraintList(string constraintDef)
        {
            if (constraintDef == null) return;

            var groups = constraintDef.Split(new[] {GroupSeparator}, StringSplitOptions.None);
            foreach (var group in groups)
            {
                var parts = @group.Split('=');
                ConnectorConstraintType type;
                if ((parts.Length == 2) && Enum.TryParse(parts[0], out type))
                {
                    Add(new ConnectorConstraint(type, parts[1]));
                }
            }
        }

        /// <summary>
        /// Deserialization reads the single string stored under "Constraints" and passes it to the
        /// parsing constructor.
        /// </summary>
        private ConnectorConstraintList(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : this((string) info.GetValue(SerializationPropertyName, typeof(string)))
        {
        }

        /// <summary>
        /// Uses only the first constraint of the given type. For string it returns the stored value
        /// as is; for other types it calls Convert.ChangeType with the invariant culture. A failed
        /// conversion breaks out and returns defaultValue instead of trying later matches. Example:
        /// a matching value "12" read as int gives 12, "x" gives defaultValue, and no match at all
        /// also gives defaultValue.
        /// </summary>
        public T GetValue<T>(ConnectorConstraintType type, T defaultValue = default(T))
        {
            foreach (var constraint in this.Where(constraint => constraint.Type == type))
            {
                if (typeof(T) == typeof(string))
                {
                    return (T) (object) constraint.Value;
                }
                try
                {
                    return (T) Convert.ChangeType(constraint.Value, typeof(T),
                        System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    // ignored, defaultValue will be returned
                    break;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Returns null for null input, so a missing definition stays distinct from an empty list;
        /// any non-null string yields a list.
        /// </summary>
        public static ConnectorConstraintList Parse(string constraintDef)
        {
            if (constraintDef == null) return null;

            return new ConnectorConstraintList(constraintDef);
        }

        /// <summary>
        /// Inverse of the parsing constructor: two constraints with values 1 and 2 become
        /// "&lt;type&gt;=1:~:&lt;type&gt;=2", and an empty list gives the empty string.
        /// </summary>
        public override string ToString()
        {
            if (Count == 0)
                return string.Empty;

            var sb = new StringBuilder();
            for (var i = 0; i < Count; i++)
            {
                var constraint = this[i];
                if (i > 0)
                {
                    sb.Append(GroupSeparator);
                }
                sb.Append(constraint.Type.ToString())
                    .Append('=')
                    .Append(constraint.Value);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes the whole list as one string under "Constraints", which the private serialization
        /// constructor reads back.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue(SerializationPropertyName, ToString());
        }

        /// <summary>
        /// Separates constraint groups.
        /// </summary>
        private const string GroupSeparator = ":~:";

        private const string SerializationPropertyName = "Constraints";
    }
}
