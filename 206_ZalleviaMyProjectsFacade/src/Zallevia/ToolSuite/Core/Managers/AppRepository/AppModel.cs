using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
    public class AppModel
    {
        public AppModel()
        {
            Localizations = new List<Localization>();
        }

        public string Path { get; set; }

        public string FileName { get; set; }

        public string Manufacturer { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        public string Identifier { get; set; }

        public ItemLocationType DocumentLocation { get; set; }

        public IList<SupportedProduct> SupportedProducts { get; set; }

        public IList<Localization> Localizations { get; set; }

        public long Size { get; set; }

        public string CheckSum { get; set; }

        public DateTime DateTime { get; set; }

        public string Url { get; set; }

        public string Hash { get; set; }

        public DateTime Created { get; set; }

        public AppReleaseStatusType AppReleaseStatus { get; set; }

        public bool IsLocal => DocumentLocation.HasFlag(ItemLocationType.Local);
        public bool IsRemote => DocumentLocation.HasFlag(ItemLocationType.Remote);

        private Localization _currentUILocalization;

        public string MinFirmwareVersion { get; set; }

        /// <summary>
        /// The result is cached after the first read, so later changes to Localizations or to the
        /// UI culture are not picked up.
        /// </summary>
        public Localization CurrentUILocalization
        {
            // 1st Current Culture
            // 2nd Invariant Culture
            // 3rd empty Localization
            get
            {
                // a localization already exists for the current language
                if (_currentUILocalization != null)
                    return _currentUILocalization;

                // no localization fits to the current culture - search for possible fuzzy matches - iso two letter
                _currentUILocalization = Localizations.FirstOrDefault(l =>
                    l.Language.TwoLetterISOLanguageName.Equals(CultureInfo.CurrentUICulture
                        .TwoLetterISOLanguageName));

                if (_currentUILocalization != null)
                    return _currentUILocalization;

                // no localization with a fuzzy matching culture - search for the invariant (en) localization
                _currentUILocalization = Localizations.FirstOrDefault(l =>
                    l.Language.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("en")
                        .TwoLetterISOLanguageName));

                if (_currentUILocalization != null)
                    return _currentUILocalization;

                // no localization for the neutral culture
                // take the first - if any localization whatever - is available
                if (Localizations.Count > 0)
                    return _currentUILocalization = Localizations[0];

                // no localization at all
                // provide an empty localization just for the case it was not existing with the invariant culture
                return _currentUILocalization = new Localization
                {
                    Title = "", SubTitle = "", Description = "", ReleaseNotes = "", Language = CultureInfo.InvariantCulture,
                };
            }
        }


        public Guid DocumentId { get; set; }

        public int CompareTo(AppModel other)
        {
            // Pulls the first dotted number run out of the version text, e.g. "v2.10.1-beta" gives
            // "2.10.1", which then sorts after "2.9".
            var versionRegex = new Regex(@"((\d+)(\.{1}\d+)*)", RegexOptions.None, TimeSpan.FromMilliseconds(300));
            var thisVersion = versionRegex.Match(Version).ToString();
            var otherVersion = versionRegex.Match(other.Version).ToString();

            if (System.Version.TryParse(thisVersion, out var thisVersionParsed) &&
                System.Version.TryParse(otherVersion, out var otherVersionParsed))
                return thisVersionParsed.CompareTo(otherVersionParsed);

            // Used when either side has no parsable number, for example a lone "7" that
            // Version.TryParse rejects; the raw strings are then compared ordinally.
            return String.CompareOrdinal(Version, other.Version);
        }
    }

    public class SupportedProduct
    {
        public string ProductGroup { get; set; }

        public string TypeCode;

        public string PartNumber { get; set; }
    }
}
