/*
 * Looks up translated text by key and language, keeping one key-to-text dictionary per lowercase
 * language name. FromJson builds these dictionaries from a JSON array of objects, each holding a
 * language and a list of key/text pairs, and ToJson writes the same shape back. Localize returns a
 * fallback when the key is blank or when the language or the key is missing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.JsonLocalisation
{
    using Dictionaries = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>;

    public class LocalizationManager : ILocalizationManager
    {
        private readonly Dictionaries _dictionaries;
        private readonly CultureInfo _defaultCulture;

        public LocalizationManager() : this(null)
        {
        }

        public LocalizationManager(Dictionaries dictionaries)
        {
            _dictionaries = dictionaries ?? new Dictionaries();
            // Captured once, so a later change to the thread's UI culture does not affect the
            // one-argument Localize.
            _defaultCulture = Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Any token that is not an array gives an empty manager, and array elements that are not
        /// objects are skipped.
        /// </summary>
        public static LocalizationManager FromJson(JToken src) =>
            src is not JArray arr
                ? new LocalizationManager()
                : new LocalizationManager(arr.OfType<JObject>().Aggregate(new Dictionaries(),
                    (dic, jDictionary) =>
                    {
                        var lang = jDictionary["language"].Value<string>().ToLowerInvariant();
                        // A language that appears twice is merged into one dictionary, and a
                        // repeated key keeps the last text seen.
                        var translations = dic.ContainsKey(lang) ? dic[lang] : dic[lang] = new Dictionary<string, string>();
                        foreach (var entry in jDictionary["keys"].OfType<JArray>())
                            if (entry.Count == 2)
                                translations[entry[0].Value<string>()] = entry[1].Value<string>();
                        return dic;
                    }));

        public string Localize(string key)
        {
            // An empty string is the fallback for a missing translation.
            return Localize(key, string.Empty, _defaultCulture);
        }

        public string Localize(string key, CultureInfo culture)
        {
            return Localize(key, string.Empty, culture);
        }

        public string Localize(string key, string defaultValue, CultureInfo cultureInfo)
        {
            // Only the two-letter language code is used, so en-US and en-GB both look up the "en"
            // dictionary.
            var culture = cultureInfo.TwoLetterISOLanguageName;
            return key switch
            {
                null => defaultValue,
                var _ when string.IsNullOrWhiteSpace(key) => defaultValue,
                var _ when _dictionaries.ContainsKey(culture) && _dictionaries[culture].ContainsKey(key) => _dictionaries[culture][key],
                var _ => defaultValue
            };
        }

        /// <summary>
        /// The output has the same language/keys shape that FromJson reads, so FromJson(ToJson())
        /// rebuilds the same dictionaries.
        /// </summary>
        public JArray ToJson() => 
            new(_dictionaries.Keys.Select(lg => new JObject(
                new JProperty("language", lg),
                new JProperty("keys", new JArray(_dictionaries[lg].Select(d => new JArray(d.Key, d.Value)))))));
    }
}
