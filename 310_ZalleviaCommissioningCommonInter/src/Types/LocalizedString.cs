// After Zallevia.Tool.Common.Interfaces.Types.LocalizedString. The commissioning and product definition code uses it as a
// class (it assigns and compares null) and reads its translations as (language name, text) pairs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Zallevia.Commissioning.Common.Interfaces.Types
{
    /// <summary>
    /// This class may contain a localized value. Depending culture, the corresponding value will be returned.
    /// Additional a default value will be used if no translation is found.
    /// For details see the documentary for the value property.
    /// </summary>
    [Serializable]
    public class LocalizedString : IEquatable<LocalizedString>, ISerializable
    {
        /// <summary>
        /// Only this name is treated specially during culture lookup: if it cannot be resolved, the
        /// invariant culture is returned, and every other unknown culture falls back to it.
        /// </summary>
        private const string TwoCharEnglishCultureName = "en";
        /// <summary>
        /// Separates the default value from each translation group, so the serialized form reads as
        /// "default:~:culture:text:~:culture:text". The default value must therefore not contain
        /// this sequence, or it is split on round trip.
        /// </summary>
        public const string GroupSeparator = ":~:";
        /// <summary>
        /// Only the first occurrence splits culture from text, so a translation may itself contain
        /// colons.
        /// </summary>
        public const char LangSeparator = ':';
        public const string SerializationPropertyName = "Localization";

        private readonly Dictionary<CultureInfo, string> _translations;
        private readonly string _defaultValue;

        public static readonly LocalizedString Empty;
        public static readonly LocalizedString Default;

        static LocalizedString()
        {
            // ReSharper disable once ObjectCreationAsStatement - No, we may not - It is caused by direct assignment
            Empty = new LocalizedString(string.Empty);

            // ReSharper disable once ObjectCreationAsStatement - No, we may not - It is caused by direct assignment
            Default = new LocalizedString(default(string));
        }

        /// <summary>
        /// An empty localized string, the same as <see cref="Default"/> (the callers create it as they would the default of a value).
        /// </summary>
        public LocalizedString()
            : this(default(string))
        {
        }

        /// <summary>
        /// Create a LocalizedString from string with localization inormation.
        /// This inisialiation format is defined for material agreement only and should not be used in other sitiations.
        /// Tu initialize a LocalizedString with information is the only way to create a not empty structure.
        /// For use in code it is recommended to use an implicit cast from string.
        /// </summary>
        /// <param name="localizationInfo">LocalizedString information.</param>
        public LocalizedString(string localizationInfo)
        {
            // Null input yields a default instance with no translations, matching Default and
            // making IsDefault true.
            if (localizationInfo == default(string))
            {
                _defaultValue = default(string);
                _translations = default(Dictionary<CultureInfo, string>);
            }
            else
            {
                // StringSplitOptions.None keeps empty groups, so an empty default value still
                // lands in items[0]. For example, ":~:de:Hallo" gives the default "" and one
                // German translation.
                var items = localizationInfo.Split(new[] { GroupSeparator }, StringSplitOptions.None);
                _defaultValue = items[0];

                // With no separator the dictionary stays null, which is what IsEmpty and IsDefault
                // test for. A string with separators but only invalid groups instead gives an
                // empty, non-null dictionary.
                if (items.Length == 1)
                {
                    _translations = default(Dictionary<CultureInfo, string>);
                }
                else
                {
                    _translations = new Dictionary<CultureInfo, string>();

                    for (var i = 1; i < items.Length; i++)
                    {
                        var current = items[i];
                        // A group must have a culture before the colon and at least one character
                        // after it. For example, "de:" is rejected because the separator is the
                        // last character.
                        var langSeparatorIndex = current.IndexOf(':');
                        // Check the input
                        if (langSeparatorIndex < 0 || langSeparatorIndex >= current.Length - 1)
                            // No valid input is ignored
                            continue;
                        var langPart = current.Substring(0, langSeparatorIndex);
                        // An unknown culture name falls back through its neutral part and finally
                        // to English or the invariant culture, so the null check below does not
                        // reject unknown names.
                        var cultureInfo = TryGetCultureInfo(langPart);
                        // Check the cultureinfo
                        if (cultureInfo == default(CultureInfo))
                            // No valid cultureinfo is ignored
                            continue;

                        var valuePart = current.Substring(langSeparatorIndex + 1, current.Length - langSeparatorIndex - 1);

                        // On a duplicate culture, the first occurrence wins and later ones are
                        // dropped.
                        if (!_translations.ContainsKey(cultureInfo))
                            _translations.Add(cultureInfo, valuePart);
                    }
                }
            }
        }

        /// <summary>
        /// Create a localized string with a related default value (do not contains a localized string any culture)and a 
        /// variant count of pairs with CulturInfo and the corresponding translation.
        /// If the variants of pairs is more the zero, it is necessary that one of this pair contains a user
        /// defined CultureInfo.CultureTypes.UserCustomCulture value.
        /// If the default value is equals null it is expected that there is no translation. Will be a user defined
        /// CultureInfo.CultureTypes.UserCustomCulture value passed in a pair with a translation string it is a legacy translation and only
        /// valid under the corresponding .Net version!
        /// </summary>
        public LocalizedString(string defaultValue, params (CultureInfo culture, string translation)[] translations)
        {
            _defaultValue = defaultValue;
            // A null array leaves the dictionary null. Pairs with a null culture or text are
            // dropped, and for a duplicated culture only the first translation is kept.
            _translations = translations?
                .Where(t => t.culture != default(CultureInfo) && t.translation != default(string))
                .ToLookup(t => t.culture, t => t.translation)
                .ToDictionary(x => x.Key, x => x.FirstOrDefault());
        }

        /// <summary>
        /// Create a localized string with a related default value (do not contains a localized string any culture)and a 
        /// variant count of pairs with cultureinfo name (or two letter iso name) and the corresponding translation.
        /// If the variants of pairs is more the zero, it is necessary that one of this pair contains a user
        /// defined CultureInfo.CultureTypes.UserCustomCulture value.
        /// If the default value is equals null it is expected that there is no translation. Will be a user defined
        /// CultureInfo.CultureTypes.UserCustomCulture value passed in a pair with a translation string it is a legacy translation and only
        /// valid under the corresponding .Net version!
        /// </summary>
        public LocalizedString(string defaultValue, params (string cultureName, string translation)[] translations)
            : this(defaultValue, translations?.Select(t => (TryGetCultureInfo(t.cultureName), t.translation)).ToArray())
        {
        }

        /// <summary>
        /// Try to get a culture info by the name or if fail by the two letters iso name.
        /// Whether the name not exists, 'en' will be returned.
        /// </summary>
        /// <param name="language">The name or the two letters iso name.</param>
        /// <returns>The cultureinfo or CultureInfo.CultureTypes.UserCustomCulture if does not exist.</returns>
        internal static CultureInfo TryGetCultureInfo(string language)
        {
            // A name with "-" is resolved with its prefix as the predefined culture to base it on,
            // so "xx-YY" may still resolve through "xx".
            try
            {
                // ReSharper disable once SpecifyACultureInStringConversionExplicitly Intensionall 
                return language.Contains("-") 
                    ? CultureInfo.GetCultureInfo(language, language.Substring(0, language.IndexOf("-", StringComparison.Ordinal))) 
                    : CultureInfo.GetCultureInfo(language);
            }
            catch (CultureNotFoundException _)
            {
                // If "en" cannot be resolved, recursion stops at the invariant culture. Without
                // this check the fallback would call itself endlessly.
                if (language.Equals(TwoCharEnglishCultureName))
                    return CultureInfo.InvariantCulture;

                // The fallback order is: drop the region part, then retry; if that also fails, use
                // English. For example, "zz-QQ" becomes "zz", then "en".
                return language.Contains("-")
                    ? TryGetCultureInfo(language.Substring(0, language.IndexOf("-", StringComparison.Ordinal)))
                    : TryGetCultureInfo(TwoCharEnglishCultureName);
            }
        }

        /// <summary>
        /// Deserilization constructor.
        /// </summary>
        private LocalizedString(SerializationInfo info, StreamingContext context) 
            : this((string)info.GetValue(SerializationPropertyName, typeof(string)))
        {
        }

        /// <summary>
        /// Gets the default value of the localized string. The value is a fallback if no translation is found.
        /// </summary>
        public string DefaultValue => _defaultValue;

        /// <summary>
        /// Gets the translation for the current UI culture information.
        /// The returned value is based on following strategy (if not another is really required, do not try to change!):
        /// 1. Return the translation for the current UI culture.
        /// 2. Return the translation for the two letters variant of the current UI culture.
        /// 3. Return the translation with the same two letters value as the the current UI culture.
        /// 4. Return the translation for the neutral language of the current UI culture.
        /// 5. Return the translation for the translation for the current UI culture.
        /// 5. Return the DefaultValue.
        /// </summary>
        public string Value => GetValue(CultureInfo.CurrentUICulture);

        /// <summary>
        /// Indicates whether the current instance is a legacy cultureinfo instance, an empty instance or instance with a default value.
        /// </summary>
        public bool IsEmpty => _defaultValue == string.Empty && _translations == default(Dictionary<CultureInfo, string>);

        /// <summary>
        /// Indicates whether the current instance is a legacy cultureinfo instance, an empty instance or instance with a value equals null.
        /// </summary>
        public bool IsDefault => _defaultValue == default(string) && _translations == default(Dictionary<CultureInfo, string>);

        /// <summary>
        /// Indicates whether the current instance is a legacy cultureinfo instance, an empty instance or instance with a default value equals null or string.Empty.
        /// </summary>
        public bool IsDefaultOrEmpty => string.IsNullOrEmpty(_defaultValue) && _translations == default(Dictionary<CultureInfo, string>);

        /// <summary>
        /// Gets the value from an culture name.
        /// </summary>
        public string GetValue(string cultureName) => GetValue(TryGetCultureInfo(cultureName));

        /// <summary>
        /// Gets the value from an cultureinfo (usually CurrentUICulture).
        /// </summary>
        public string GetValue(CultureInfo culture)
        {
            // With no translations, GetValue returns the default value even for a null culture.
            if (culture == default(CultureInfo) || _translations == default(Dictionary<CultureInfo, string>) || _translations.Count == 0)
                return DefaultValue;

            var curCulture = culture;
            // This walks up the parent chain, from specific to neutral culture, looking for an
            // exact dictionary hit. It stops before the invariant culture, or when a culture is
            // its own parent.
            while (true)
            {
                var translationText = GetExplicitTranslationFor(curCulture);

                if (translationText != default(string))
                    return translationText;

                var parent = curCulture.Parent;
                if (Equals(parent, CultureInfo.InvariantCulture) || parent.Equals(curCulture))
                    break;

                curCulture = parent;
            }

            // After the chain walk, any translation that shares the two-letter language code is
            // accepted, for example "de-AT" for a "de-CH" request.
            var resultCulture = GetEqualTranslationFor(curCulture);

            if (resultCulture != default(string))
                return resultCulture;

            // ReSharper disable once SpecifyACultureInStringConversionExplicitly no it is correct to use current culture
            if (curCulture.Equals(CultureInfo.GetCultureInfo(TwoCharEnglishCultureName)))
                return DefaultValue;

            return GetValue(CultureInfo.GetCultureInfo(TwoCharEnglishCultureName));
        }

        /// <summary>
        /// Gets if the current instances has a translation for the current UI culture.
        /// </summary>
        public bool HasTranslationFor(CultureInfo current) => GetExplicitTranslationFor(current) != default(string) || GetEqualTranslationFor(current) != default(string);

        /// <summary>
        /// Gets the translation directly from Dictionary.
        /// </summary>
        private string GetExplicitTranslationFor(CultureInfo current)
        {
            // The ContainsKey check and then the indexer mean a stored null value would also be
            // returned as "no translation".
            if (_translations?.ContainsKey(current) ?? false)
                return _translations[current];

            return default(string);
        }

        /// <summary>
        /// Gets the transition if the current and translation two letter culture is equal.
        /// </summary>
        private string GetEqualTranslationFor(CultureInfo current) =>
            _translations?.FirstOrDefault(x => Equals(x.Key.TwoLetterISOLanguageName, current.TwoLetterISOLanguageName)).Value ?? default(string);

        /// <summary>
        /// Gets all translations as enumerable of tuple.
        /// </summary>
        public IEnumerable<(string language, string text)> GetTranslations() => _translations?.Select(item => (item.Key.Name, item.Value)) ?? Enumerable.Empty<(string language, string text)>();

        /// <summary>
        /// Create a not empty LocalizedString based on a string with localization information.
        /// This initialication form is defined from material agreement only and should not be used in other contexts.
        /// </summary>
        /// <param name="localization">Localization information.</param>
        public static LocalizedString Parse(string localization)
        {
            return new LocalizedString(localization);
        }

        /// <summary>
        /// Return the hashcode of DefaultValue and translations (without this it is probabity to see some discrepancies).
        /// </summary>
        public override int GetHashCode()
        {
            // Only a sum of per-pair hashes is added, so the result does not depend on the
            // dictionary's enumeration order. Equal instances give equal hashes, because a null
            // and an empty dictionary both add nothing.
            var ret = DefaultValue?.GetHashCode() ?? 1335;
            var arbValAddent = 20200320;

            if (_translations != null)
            {
                foreach (var item in _translations)
                {
                    arbValAddent += (item.Key.GetHashCode() + item.Value.GetHashCode());
                }
            }

            return ret + arbValAddent;
        }

        /// <summary>
        /// Overwrite the serialization information.
        /// </summary>
        /// <param name="info">Serialization information from a formatter (http://msdn.microsoft.com/library/system.runtime.serialization.serializationinfo.aspx).</param>
        /// <param name="context">Context information (http://msdn.microsoft.com/library/system.runtime.serialization.streamingcontext.aspx).</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialization uses the same string form that the constructor parses, so a round trip
            // keeps only the translations that the constructor accepts.
            info.AddValue(SerializationPropertyName, ToString());
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Compare referenced object</param>
        /// <returns>Returns true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return obj is LocalizedString other && Equals(other);
        }

        /// <summary>
        /// Compares the default value as well as all translations (culture by culture). 
        /// If the default value and all translations are considered ordinal, the two instances are equal and equals is true.
        /// </summary>
        /// <param name="other">The instance to compare with.</param>
        /// <returns>Retruns true if all values are equal; otherwise, false.</returns>
        public bool Equals(LocalizedString other)
        {
            if (other is null)
                return false;

            if (!string.Equals(DefaultValue, other.DefaultValue))
                return false;

            // A null dictionary and an empty one are treated as equal here.
            if (_translations != null && _translations.Any())
            {
                if (other._translations == null || !other._translations.Any() || _translations.Count != other._translations.Count)
                    return false;

                foreach (var curTranslation in _translations)
                {
                    if (!other._translations.TryGetValue(curTranslation.Key, out var otherTranslation) || !string.Equals(otherTranslation, curTranslation.Value))
                        return false;
                }

                return true;
            }

            return other._translations == null || !other._translations.Any();
        }

        /// <summary>
        /// Compares the default value as well as all translations (culture by culture) using StringComparison inherits from string.Equals(string, string, StringComparison).
        /// If the default value and all translations are considered ordinal, the two instances are equal and equals is true.
        /// </summary>
        /// <param name="other">The instance to compare with.</param>
        /// <param name="comparison">One of the enumeration values that specifies the rules to use in the comparison.</param>
        /// <returns>Retruns true if all values are equal; otherwise, false.</returns>
        public bool Equals(LocalizedString other, StringComparison comparison)
        {
            if (other is null)
                return false;

            if (!string.Equals(DefaultValue, other.DefaultValue, comparison))
                return false;

            // As in the ordinal overload, a null dictionary and an empty one are treated as equal.
            if (_translations != null && _translations.Count > 0)
            {
                if (other._translations == null || _translations.Count != other._translations.Count)
                    return false;

                foreach (var curTranslation in _translations)
                {
                    if (!other._translations.TryGetValue(curTranslation.Key, out var otherTranslation) || !string.Equals(otherTranslation, curTranslation.Value, comparison))
                        return false;
                }

                return true;
            }

            return other._translations == null || other._translations.Count == 0;
        }

        /// <summary>
        /// Build a string for serialization or conversion to LocalizedString.
        /// </summary>
        public override string ToString()
        {
            // Without translations the result is just the default value, which is null for
            // Default.
            if (_translations == null)
                return DefaultValue;

            var result = new StringBuilder(DefaultValue);

            foreach (var translation in _translations)
            {
                // The culture is written with CultureInfo.ToString, which is its name, for example
                // "de-DE", so it parses back through the constructor.
                result.Append(GroupSeparator).Append(translation.Key).Append(LangSeparator).Append(translation.Value);
            }

            return result.ToString();
        }

        /// <summary>
        /// Custom equals operator.
        /// </summary>
        public static bool operator ==(LocalizedString obj1, LocalizedString obj2)
        {
            // object.Equals treats two nulls as equal and ends in the overridden Equals otherwise,
            // so the comparison is ordinal.
            return Equals(obj1, obj2);
        }

        /// <summary>
        /// Custom not equals operator.
        /// </summary>
        public static bool operator !=(LocalizedString obj1, LocalizedString obj2)
        {
            return !Equals(obj1, obj2);
        }

        /// <summary>
        /// Implcit cast from string to LocalizedString.
        /// </summary>
        public static implicit operator LocalizedString(string text)
        {
            // A plain string without separators becomes a value with only the default value. A
            // string containing ":~:" is parsed as translations.
            return Parse(text);
        }

        /// <summary>
        /// Explicit cast from LocalizedString to string.
        /// </summary>
        public static explicit operator string(LocalizedString localizedText)
        {
            return localizedText?.ToString();
        }
    }
}
