/*
 * Mutable accumulator for a LocalizedString: it starts empty or from a copied value or parsed
 * string, lets callers set the default and add, replace or remove translations by culture or
 * culture name, and ToLocalizedString then produces a new immutable value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    [IgnoreType]
    public class LocalizedStringBuilder
    {
        private readonly Dictionary<CultureInfo, string> _translations = new Dictionary<CultureInfo, string>();

        public LocalizedStringBuilder() { }

        public LocalizedStringBuilder(string localization) : this(LocalizedString.Parse(localization)) { }

        public LocalizedStringBuilder(LocalizedString source)
        {
            // Comparing with (LocalizedString)null compares with Default, so a source with a null
            // default and no translations, including one parsed from a null string, throws
            // ArgumentNullException.
            if (source == (LocalizedString)null)
                throw new ArgumentNullException(nameof(source));

            DefaultValue = source.DefaultValue;

            foreach (var translation in source.GetTranslations())
            {
                _translations.Add(translation.Language, translation.Translation);
            }
        }

        public string DefaultValue { get; set; }

        public LocalizedStringBuilder Add(string language, string translation)
        {
            return Add(LocalizedString.TryGetCultureInfo(language), translation);
        }

        /// <summary>
        /// An unknown culture, or unknown culture name, is ignored; a null translation removes the
        /// entry, any other value overwrites it.
        /// </summary>
        public LocalizedStringBuilder Add(CultureInfo cultureInfo, string translation)
        {
            if (cultureInfo != null)
            {
                if (translation == null)
                    _translations.Remove(cultureInfo);
                else
                    _translations[cultureInfo] = translation;
            }

            return this;
        }

        public LocalizedStringBuilder Remove(string language)
        {
            return Remove(LocalizedString.TryGetCultureInfo(language));
        }

        public LocalizedStringBuilder Remove(CultureInfo cultureInfo)
        {
            if (cultureInfo != null)
                _translations.Remove(cultureInfo);

            return this;
        }

        public IEnumerable<(CultureInfo, string)> GetTranslations()
        {
            // Returns null rather than an empty sequence when there are no translations, so
            // ToLocalizedString passes null and the result has no dictionary; the Select is lazy
            // over the live dictionary.
            return _translations.Count <= 0
                ? null
                : _translations.Select(item => (item.Key, item.Value));
        }

        public LocalizedString ToLocalizedString()
        {
            var translations = GetTranslations();

            return new LocalizedString(DefaultValue, translations?.ToArray());
        }
    }
}
