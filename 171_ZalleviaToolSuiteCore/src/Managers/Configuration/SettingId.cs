/*
 * Identifies a configuration setting by name and value type, and builds that identity from a JSON
 * object or writes it back to one. A plain "type" string maps to int, double, bool or string. An
 * array marks an enum setting, whose allowed values are kept in a ConfigurationEnumType. An
 * optional "display" block supplies localisation keys and a sort order. Equality and hashing look
 * only at Name and Type, so display data never affects whether two ids match.
 */
using System;

using Newtonsoft.Json.Linq;

using System.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    [System.Diagnostics.DebuggerDisplay("{ToString()}")]
    public class SettingId : IEquatable<SettingId>
    {
        /// <summary>
        /// These names are matched against the lowercased JSON type in ConvertSimpleType and
        /// written back by SettingTypeToJson.
        /// </summary>
        public const string JsonTypeString = "string";
        public const string JsonTypeInt = "int";
        public const string JsonTypeBool = "bool";
        public const string JsonTypeDouble = "double";

        public string Name { get; }
        public Type Type { get; }
        public ConfigurationEnumType ConfigurationEnumType { get; }

        public string DisplayNameKey { get; private set; }
        public string DisplayActionKey { get; private set; }
        public int DisplayOrder { get; private set; } = 0;
        public string DescriptionKey { get; private set; }

        /// <summary>
        /// Enum settings all share Type ConfigurationEnum; their distinct value sets live only in
        /// ConfigurationEnumType.
        /// </summary>
        private SettingId(string name, ConfigurationEnumType type)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("name");
            }

            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            Name = name;
            Type = typeof(ConfigurationEnum);
            ConfigurationEnumType = type;
        }

        /// <summary>
        /// ConfigurationEnumType stays null here, which is fine because SettingTypeToJson reads it
        /// only when Type is ConfigurationEnum.
        /// </summary>
        internal SettingId(string name, Type type)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("name");
            }

            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            Name = name;
            Type = type;
        }

        public static SettingId FromJson(JObject src)
        {
            if (src == null)
            {
                throw new ArgumentNullException(nameof(src));
            }

            // A missing "name" gives null, which either constructor rejects with
            // ArgumentException.
            var name = src["name"]?.Value<string>();
            SettingId result = null;
            // An array in "type" marks an enum whose entries are handed to
            // CreateConfigurationEnumType; anything else is read as a simple type name.
            if (src["type"] is JArray)
            {
                result = new SettingId(name, ConfigurationEnumType.CreateConfigurationEnumType((JArray)src["type"]));
            }
            else
            {
                result = new SettingId(name, ConvertSimpleType(src["type"].Value<string>()));
            }

            var display = src["display"];
            if (display != null)
            {
                result.DisplayNameKey = display["title"]?.Value<string>();
                result.DisplayActionKey = display["action"]?.Value<string>();
                result.DescriptionKey = display["description"]?.Value<string>();
                // Keys absent from "display" stay null and a missing order falls back to 0, e.g.
                // {"title":"t"} sets only DisplayNameKey.
                result.DisplayOrder = display["order"]?.Value<int>() ?? 0;
            }

            return result;
        }

        private static Type ConvertSimpleType(string type)
        {

            // Lowercasing first lets "Int" or "BOOL" match; an unknown name such as "float" throws
            // ArgumentException.
            switch(type.ToLowerInvariant())
            {
                case JsonTypeInt:
                    return typeof(int);
                case JsonTypeDouble:
                    return typeof(double);
                case JsonTypeBool:
                    return typeof(bool);
                case JsonTypeString:
                    return typeof(string);
                default:
                    throw new ArgumentException(String.Format("The type [${0}] is not supported by SettingId.", type));
            }
        }

        public bool Equals(SettingId other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Name comparison is ordinal and case-sensitive. Two enum settings with the same name
            // are equal even if their value lists differ, since both have Type ConfigurationEnum.
            return string.Equals(Name, other.Name) && Type == other.Type;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SettingId);
        }

        public override int GetHashCode()
        {
            // Built from the same two fields as Equals, so equal ids hash alike in dictionaries
            // and sets.
            return Name.GetHashCode() ^ Type.GetHashCode();
        }

        public override string ToString()
        {
            // For example, a setting "Timeout" of type int prints as SettingId[Timeout,Int32].
            return $@"SettingId[{Name},{Type.Name}]";
        }

        private JToken SettingTypeToJson()
        {
            if (Type == typeof(int))
            {
                return JsonTypeInt;
            }
            else if (Type == typeof(bool))
            {
                return JsonTypeBool;
            }
            else if (Type == typeof(double))
            {
                return JsonTypeDouble;
            }
            else if (Type == typeof(ConfigurationEnum))
            {
                // Each enum instance is written as a two-element array of its value followed by
                // its name.
                return new JArray(ConfigurationEnumType.Instances.Select(i => new JArray(i.Value, i.Name)));
            }
            else
            {
                // Every other Type falls through to "string", so a type outside the four known
                // ones is written as string.
                return JsonTypeString;
            }
        }

        /// <summary>
        /// The display block is written only on request. Unset keys become JSON nulls and order is
        /// always present, so it reads back through FromJson with the same values.
        /// </summary>
        internal JObject ToJson(bool includeDisplayParameters)
        {
            JObject result = new JObject();
            result.Add(new JProperty("name", Name));
            result.Add(new JProperty("type", SettingTypeToJson()));

            if (includeDisplayParameters)
            {
                result.Add(new JProperty("display",
                    new JObject(
                        new JProperty("title", DisplayNameKey),
                        new JProperty("action", DisplayActionKey),
                        new JProperty("description", DescriptionKey),
                        new JProperty("order", DisplayOrder))));
            }

            return result;
        }
    }
}
