/*
 * Text with a default value and optional per-culture translations, held as an immutable value with
 * one string form: the default, then for each translation the group separator, a culture name, a
 * colon and the text, e.g. "Save:~:de:Speichern:~:fr:Enregistrer". The string constructor parses
 * this form and ToString writes it; Parse, the implicit conversion and serialization all go
 * through these two. GetValue picks a translation by walking a culture's parent chain.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// default(LocalizedString) leaves both fields null, so it behaves like and equals Default.
    /// </summary>
    [Serializable]
    public struct LocalizedString : IEquatable<LocalizedString>, ISerializable
    {
        /// <summary>
        /// Splits the default from each translation group; inside a group only the first
        /// LangSeparator divides name from text, so "de:a:b" gives culture de with text "a:b".
        /// </summary>
        public const string GroupSeparator = ":~:";
        public const char LangSeparator = ':';
        public const string SerializationPropertyName = "Localization";

        /// <summary>
        /// Null when there are no translations, but may be an empty non-null dictionary; Equals and
        /// GetHashCode count that as none, while IsEmpty, IsDefault and ToString test only for
        /// null.
        /// </summary>
        private readonly Dictionary<CultureInfo, string> _translations;
        private readonly string _defaultValue;

        public static readonly LocalizedString Empty = new LocalizedString(String.Empty);
        public static readonly LocalizedString Default = new LocalizedString(null);

        /// <summary>
        /// A null argument yields Default; any other string is split on GroupSeparator and its
        /// first piece always becomes the default value.
        /// </summary>
        public LocalizedString(string localizationInfo)
        {
            if (localizationInfo == null)
            {
                _defaultValue = null;
                _translations = null;
                return;
            }

            string[] groups = localizationInfo.Split(new[] { GroupSeparator }, StringSplitOptions.None);
            _defaultValue = groups[0];

            // No separator in the input: the whole string is the default and translations stay
            // null.
            if (groups.Length == 1)
            {
                _translations = null;
                return;
            }

            _translations = new Dictionary<CultureInfo, string>();
            for (int i = 1; i < groups.Length; i++)
            {
                string group = groups[i];
                int index = group.IndexOf(LangSeparator);
                // A group is kept only if it has a colon with at least one character after it and
                // GetCultureInfo accepts the name; "de" or "de:" are dropped.
                if (index >= 0 && index < group.Length - 1)
                {
                    CultureInfo cultureInfo = TryGetCultureInfo(group.Substring(0, index));
                    if (cultureInfo != null)
                    {
                        string translation = group.Substring(index + 1, group.Length - index - 1);
                        // Add throws ArgumentException when the same culture appears in two
                        // groups.
                        _translations.Add(cultureInfo, translation);
                    }
                }
            }
        }

        /// <summary>
        /// Null translations leave the dictionary null; pairs with a null culture or text are
        /// skipped, ToDictionary throws on a repeated culture, and an empty array gives an empty
        /// dictionary.
        /// </summary>
        public LocalizedString(string defaultValue, params (CultureInfo Language, string Translation)[] translations)
        {
            _defaultValue = defaultValue;

            _translations = translations?
                .Where(t => t.Language != null && t.Translation != null)
                .ToDictionary(t => t.Language, t => t.Translation);
        }

        /// <summary>
        /// Unknown names turn into null cultures here, which the chained constructor then drops.
        /// </summary>
        public LocalizedString(string defaultValue, params (string Language, string Translation)[] translations) :
            this(defaultValue, translations?.Select(t => (TryGetCultureInfo(t.Language), t.Translation)).ToArray())
        { }

        /// <summary>
        /// Returns null only for CultureNotFoundException; others, such as ArgumentNullException
        /// for a null name, reach the caller.
        /// </summary>
        internal static CultureInfo TryGetCultureInfo(string language)
        {
            try
            {
                return CultureInfo.GetCultureInfo(language);
            }
            catch (CultureNotFoundException)
            { }

            return null;
        }

        private LocalizedString(SerializationInfo info, StreamingContext context) :
            this((string)info.GetValue(SerializationPropertyName, typeof(string)))
        { }

        /// <summary>
        /// The default value for cultures without individual translation
        /// </summary>
        public string DefaultValue => _defaultValue;

        /// <summary>
        /// The translated value or default value for the current culture regardless of user interface language
        /// </summary>
        public string Value => GetValue(CultureInfo.CurrentCulture);

        /// <summary>
        /// The translated value or default value for the current culture used by Resource Manager to lookup culture-specific resources at run-time
        /// </summary>
        public string UIValue => GetValue(CultureInfo.CurrentUICulture);

        /// <summary>
        /// Is not null and is empty
        /// </summary>
        public bool IsEmpty => _defaultValue == String.Empty && _translations == null;

        /// <summary>
        /// Is null
        /// </summary>
        public bool IsDefault => _defaultValue == null && _translations == null;

        /// <summary>
        /// Is null or is empty
        /// </summary>
        public bool IsDefaultOrEmpty => String.IsNullOrEmpty(_defaultValue) && _translations == null;

        /// <summary>
        /// Returns the translated value or default value for the the current culture defined by culture name
        /// </summary>
        public string GetValue(string cultureName)
        {
            // An unknown name gives a null culture and thus the default value; a null name throws.
            return GetValue(TryGetCultureInfo(cultureName));
        }

        /// <summary>
        /// Gets the translated value or default value for the current culture predefined by culture information
        /// </summary>
        public string GetValue(CultureInfo culture)
        {
            if (culture == null || _translations == null || _translations.Count == 0)
                return DefaultValue;

            CultureInfo curCulture = culture;

            // Tries the culture, then its parents, e.g. de-AT then de then invariant; the
            // invariant culture's Parent is itself, which ends the walk with DefaultValue.
            while (true)
            {
                if (_translations.TryGetValue(curCulture, out var result))
                    return result;

                CultureInfo parent = curCulture.Parent;
                if (parent == null || parent.Equals(curCulture))
                    return DefaultValue;

                curCulture = parent;
            }
        }

        /// <summary>
        /// Yields an empty sequence rather than null when there are no translations.
        /// </summary>
        public IEnumerable<(CultureInfo Language, string Translation)> GetTranslations() =>
            _translations?.Select(item => (item.Key, item.Value)) ?? Enumerable.Empty<(CultureInfo, string)>();

        public static LocalizedString Parse(string localization) => new LocalizedString(localization);

        /// <summary>
        /// Sums per-entry hashes so dictionary order does not matter, as in Equals; a null and an
        /// empty dictionary both leave the offset unchanged and hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int defaultHashCode = DefaultValue?.GetHashCode() ?? 1335;

            const int translationsHashCodeOffset = 20200320; // make sure to modify this on change of comparison algorithm of translations
            int translationsHashCode = translationsHashCodeOffset;

            if (_translations != null)
            {
                foreach (var kvp in _translations)
                {
                    translationsHashCode += kvp.Key.GetHashCode() + kvp.Value.GetHashCode();
                }
            }

            return defaultHashCode + translationsHashCode;
        }

        /// <summary>
        /// Writes the ToString form, so Default is stored as null and the deserialization
        /// constructor rebuilds Default from it.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(SerializationPropertyName, ToString());
        }

        public override bool Equals(object obj)
        {
            if (obj is LocalizedString locStr)
            {
                return Equals(locStr);
            }

            return false;
        }

        public bool Equals(LocalizedString other)
        {
            // Default values are compared ordinally; an empty translation dictionary counts the
            // same as none.
            if (!String.Equals(DefaultValue, other.DefaultValue))
                return false;

            if (_translations != null && _translations.Count > 0)
            {
                if (other._translations == null || _translations.Count != other._translations.Count)
                    return false;

                foreach (var kvp in _translations)
                {
                    if (!other._translations.TryGetValue(kvp.Key, out string otherTranslation) ||
                        !String.Equals(otherTranslation, kvp.Value))
                        return false;
                }

                return true;
            }

            // Reached only when this side has no translations, so an empty dictionary on the other
            // side still compares equal.
            return other._translations == null || other._translations.Count == 0;
        }

        /// <summary>
        /// Same rules as Equals(LocalizedString), but texts use the given comparison, e.g.
        /// OrdinalIgnoreCase makes "Save" and "SAVE" equal; cultures still match by dictionary key
        /// equality.
        /// </summary>
        public bool Equals(LocalizedString other, StringComparison comparison)
        {
            if (!String.Equals(DefaultValue, other.DefaultValue, comparison))
                return false;

            if (_translations != null && _translations.Count > 0)
            {
                if (other._translations == null || _translations.Count != other._translations.Count)
                    return false;

                foreach (var kvp in _translations)
                {
                    if (!other._translations.TryGetValue(kvp.Key, out string otherTranslation) ||
                        !String.Equals(otherTranslation, kvp.Value, comparison))
                        return false;
                }

                return true;
            }

            return other._translations == null || other._translations.Count == 0;
        }

        /// <summary>
        /// With a null dictionary the default is returned as is, null for Default; otherwise each
        /// culture is appended via its ToString, which gives its name such as de-AT.
        /// </summary>
        public override string ToString()
        {
            if (_translations == null)
                return DefaultValue;

            var builder = new StringBuilder(DefaultValue);

            foreach(var item in _translations)
            {
                builder
                    .Append(GroupSeparator)
                    .Append(item.Key)
                    .Append(LangSeparator)
                    .Append(item.Value);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Static object.Equals boxes both operands and dispatches to Equals(object), so the
        /// operators compare ordinally.
        /// </summary>
        public static bool operator ==(LocalizedString obj1, LocalizedString obj2) => 
            Equals(obj1, obj2);

        public static bool operator !=(LocalizedString obj1, LocalizedString obj2) => 
            !Equals(obj1, obj2);

        /// <summary>
        /// Parse runs the string constructor, so casting null gives Default; LocalizedStringBuilder
        /// and LocalizedStringResourceManager rely on (LocalizedString)null meaning Default.
        /// </summary>
        public static implicit operator LocalizedString(string text) => Parse(text);

        public static explicit operator string(LocalizedString localizedText) => localizedText.ToString();
    }
}
