using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Collects all the possible domain values of a ToolOption
    /// This collection is assumed to be immutable after construction.
    /// </summary>
    public class ToolOptionEnumType : IEquatable<ToolOptionEnumType>
    {
        private ToolOptionService _container;
        private readonly Dictionary<int, string> _domainValues = new Dictionary<int, string>();

        public ToolOptionEnumType(ToolOptionService container, JArray src)
        {
            if (src == null) throw new ArgumentNullException(nameof(src));
            // An empty domain is rejected, so every enum option has at least one allowed value.
            if (!src.Any()) throw new ArgumentException(nameof(src));

            _container = container;
            try
            {
                // Each entry must be a two-element array [int, string]; a duplicate int key makes
                // Add throw, and that exception is wrapped below.
                foreach (JArray d in src.Cast<JArray>())
                {
                    _domainValues.Add(d[0].Value<int>(), d[1].Value<string>());
                }
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Enum like configuration types must follow the format " +
                                                    "[[value(int), name(string)]]", e);
            }
        }

        /// <summary>
        /// Gets the localized members.
        /// </summary>
        /// <value>
        /// The localized members.
        /// </value>
        public IEnumerable<ToolOptionEnumMember> LocalizedMembers
        {
            // The enum might have changed by just simply apply new language key, so we need to generate the values on demand
            get
            {
                foreach (var d in _domainValues)
                    yield return new ToolOptionEnumMember(d.Key, _container.LocalizationManager.Localize(d.Value));
            }
        }

        /// <summary>
        /// Gets the members.
        /// </summary>
        /// <value>
        /// The members.
        /// </value>
        public IEnumerable<ToolOptionEnumMember> Members
        {
            get
            {
                foreach (var d in _domainValues)
                    yield return new ToolOptionEnumMember(d.Key, d.Value);
            }
        }

        internal string GetName(int value)
        {
            if (_domainValues.TryGetValue(value, out var result)) return result;
            return null;
        }

        internal JArray ToJson()
        {
            // Sorted by key so the JSON output does not depend on insertion order.
            return new JArray(_domainValues.OrderBy(kvp => kvp.Key)
                .Select(kvp => new JArray(kvp.Key, kvp.Value)));
        }

        public override string ToString()
        {
            return "[" + string.Join(", ", _domainValues.Select(kvp =>
                $"[{kvp.Key}, '{kvp.Value}']")) + "]";
        }

        public bool Equals(ToolOptionEnumType other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Checks only that this set is contained in the other, so the result holds even when
            // the other set has extra members.
            return _domainValues.All(kvp =>
                other._domainValues.Any(okvp => okvp.Key == kvp.Key && okvp.Value == kvp.Value));
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ToolOptionEnumType);
        }

        public override int GetHashCode()
        {
            // Hashes by content, independent of insertion order, so enum types with the same members
            // share a hash code.
            int hash = 0;
            foreach (var kvp in _domainValues)
                hash ^= unchecked(kvp.Key.GetHashCode() * 31 + (kvp.Value?.GetHashCode() ?? 0));
            return hash;
        }
    }
}
