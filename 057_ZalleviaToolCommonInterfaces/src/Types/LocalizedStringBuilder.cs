/*
 * Collects a default value and per-culture translations, then builds a LocalizedString from them.
 * A builder can start empty, from a LocalizedString, or from text given to LocalizedString.Parse.
 * Add and Remove return the same builder so calls chain. The string overloads resolve the language
 * through LocalizedString.TryGetCultureInfo and then call the CultureInfo overloads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Zallevia.Tool.Common.Interfaces.Types
{
    public class LocalizedStringBuilder
    {
        /// <summary>
        /// Keyed by culture, so each culture holds at most one translation.
        /// </summary>
        private readonly Dictionary<CultureInfo, string> _translations = new Dictionary<CultureInfo, string>();

        public LocalizedStringBuilder()
        {
        }

        public LocalizedStringBuilder(string localization)
            : this(LocalizedString.Parse(localization))
        {
        }

        public LocalizedStringBuilder(LocalizedString source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            DefaultValue = source.DefaultValue;
            foreach (var translation in source.GetTranslations())
            {
                _translations.Add(translation.Item1, translation.Item2);
            }
        }

        public string DefaultValue { get; set; }

        public LocalizedStringBuilder Add(string language, string translation)
            => Add(LocalizedString.TryGetCultureInfo(language), translation);

        public LocalizedStringBuilder Add(CultureInfo cultureInfo, string translation)
        {
            // Add and Remove ignore a null culture and leave the translations unchanged.
            if (cultureInfo != null)
            {
                // A null translation deletes the culture's entry instead of storing null.
                if (translation == null)
                {
                    _translations.Remove(cultureInfo);
                }
                else
                {
                    _translations[cultureInfo] = translation;
                }
            }

            return this;
        }

        public LocalizedStringBuilder Remove(string language)
            => Remove(LocalizedString.TryGetCultureInfo(language));

        public LocalizedStringBuilder Remove(CultureInfo cultureInfo)
        {
            if (cultureInfo != null)
            {
                _translations.Remove(cultureInfo);
            }

            return this;
        }

        public IEnumerable<(CultureInfo cultureInfo, string translation)> GetTranslations()
        {
            // Gives null rather than an empty sequence when there are no translations. The Select
            // is deferred, so it reads the dictionary only when enumerated.
            return _translations.Count > 0
                ? _translations.Select(item => (item.Key, item.Value))
                : null;
        }

        public LocalizedString ToLocalizedString()
        {
            // ToArray snapshots the current entries, and the null-conditional passes null through
            // when there are none.
            return new LocalizedString(DefaultValue, GetTranslations()?.ToArray());
        }
    }
}
