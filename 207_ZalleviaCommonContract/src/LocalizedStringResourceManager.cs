/*
 * Builds LocalizedString values from a ResourceManager: the invariant-culture resource set
 * supplies the default text, and resource sets loaded once in the constructor for the chosen
 * cultures supply translations. GetLocalizedString looks one key up in all of them, leaving
 * parent-culture fallback to LocalizedString.GetValue.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    [IgnoreType]
    public class LocalizedStringResourceManager
    {
        private readonly ResourceManager _resourceManager;
        private readonly Dictionary<CultureInfo, ResourceSet> _resourceSets;

        /// <summary>
        /// Colon-separated culture names in the form the string constructor accepts.
        /// </summary>
        public const string DefaultCultures = "en:en-gb:en-us:de:de-de:de-at:de-ch:fr:es:it";

        public LocalizedStringResourceManager(ResourceManager resourceManager) :
            this(resourceManager, CultureInfo.GetCultures(CultureTypes.AllCultures))
        { }

        /// <summary>
        /// Unknown names are dropped; an empty name resolves to the invariant culture, which the
        /// next constructor skips.
        /// </summary>
        public LocalizedStringResourceManager(ResourceManager resourceManager, string cultureInfoNames) :
            this(resourceManager, cultureInfoNames.Split(':').Select(LocalizedString.TryGetCultureInfo).Where(c => c != null))
        { }

        public LocalizedStringResourceManager(ResourceManager resourceManager, IEnumerable<CultureInfo> cultureInfos)
        {
            _resourceManager = resourceManager;
            _resourceSets = new Dictionary<CultureInfo, ResourceSet>();

            foreach (var cultureInfo in cultureInfos.Where(ci => !ci.Equals(CultureInfo.InvariantCulture)))
            {
                // tryParents false loads only a culture's own resources, so a culture without any
                // yields null and is skipped; a culture listed twice makes Add throw.
                ResourceSet resourceSet = resourceManager.GetResourceSet(cultureInfo, true, false);
                if (resourceSet != null)
                    _resourceSets.Add(cultureInfo, resourceSet);
            }
        }

        public LocalizedString GetLocalizedString(string resKey)
        {
            string defaultValue = _resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false)?.GetString(resKey);

            Dictionary<CultureInfo, string> translations = null;

            foreach(var kvp in _resourceSets)
            {
                string translation = kvp.Value.GetString(resKey);
                if (translation != null)
                {
                    if (translations == null)
                        translations = new Dictionary<CultureInfo, string>();

                    translations.Add(kvp.Key, translation);
                }
            }

            // A key missing from the invariant set gives Default even if translations were found.
            if (defaultValue == null)
                return (LocalizedString)null;

            var localizedString = new LocalizedString(defaultValue, translations?.Select(item => (item.Key, item.Value)).ToArray());

            return localizedString;
        }
    }
}
