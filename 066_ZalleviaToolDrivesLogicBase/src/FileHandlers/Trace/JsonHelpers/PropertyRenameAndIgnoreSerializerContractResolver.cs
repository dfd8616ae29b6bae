// A contract resolver of the JSON serialiser that leaves out or renames the properties it is told: TraceDataJsonFileHandler
// leaves the members of enumeration entries and data type definitions that the device description restores out of a
// trace file.
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace.JsonHelpers
{
    public class PropertyRenameAndIgnoreSerializerContractResolver : DefaultContractResolver
    {
        private readonly Dictionary<Type, HashSet<string>> _ignores = new Dictionary<Type, HashSet<string>>();
        private readonly Dictionary<Type, Dictionary<string, string>> _renames = new Dictionary<Type, Dictionary<string, string>>();

        /// <summary>Leaves the properties of the type (and of types derived from it) out.</summary>
        public void IgnoreProperty(Type type, params string[] jsonPropertyNames)
        {
            if (!_ignores.TryGetValue(type, out var names))
            {
                _ignores[type] = names = new HashSet<string>();
            }

            foreach (var name in jsonPropertyNames)
            {
                names.Add(name);
            }
        }

        /// <summary>Writes the property of the type under another name.</summary>
        public void RenameProperty(Type type, string propertyName, string newJsonPropertyName)
        {
            if (!_renames.TryGetValue(type, out var names))
            {
                _renames[type] = names = new Dictionary<string, string>();
            }

            names[propertyName] = newJsonPropertyName;
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (IsIgnored(property.DeclaringType, property.PropertyName))
            {
                property.ShouldSerialize = _ => false;
                property.Ignored = true;
            }

            if (TryGetRename(property.DeclaringType, property.PropertyName, out var newName))
            {
                property.PropertyName = newName;
            }

            return property;
        }

        private bool IsIgnored(Type type, string name)
        {
            foreach (var entry in _ignores)
            {
                if (entry.Key.IsAssignableFrom(type) && entry.Value.Contains(name))
                {
                    return true;
                }
            }

            return false;
        }

        private bool TryGetRename(Type type, string name, out string newName)
        {
            newName = null;
            foreach (var entry in _renames)
            {
                if (entry.Key.IsAssignableFrom(type) && entry.Value.TryGetValue(name, out newName))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
