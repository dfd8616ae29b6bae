/*
 * Builds a firmware view model on top of FirmwareInfo, from either a FirmwareInfo or a stored
 * FirmwareEntity, filling in location, release status, a parsed System.Version, localizations and
 * supported products. The constructors that take a product dictionary first run the basic
 * constructor, then replace SupportedProducts with shared Product instances looked up by Guid.
 * GetFirmwareVersion turns the free-form version string into a Version and falls back to 0.0.0.0.
 * CompareTo orders two models by the numeric part of their version strings, and
 * CurrentUILocalization picks one localization for display and caches it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore.Entities;

namespace Zallevia.MyProjects.Facade
{
    public class FirmwareModel : FirmwareInfo
    {
        /// <summary>
        /// Cache filled on the first read of CurrentUILocalization; once set, it is returned as is,
        /// even if the UI culture or Localizations change later.
        /// </summary>
        private Localization _currentUILocalization;
        /// <summary>
        /// Matches two to five dot-separated digit groups anywhere in the text, such as "1.2.3"
        /// inside "1.2.3-beta". The 300 ms limit makes a slow match throw, and GetFirmwareVersion's
        /// catch turns that into 0.0.0.0.
        /// </summary>
        private static readonly Regex VersionPattern = new Regex(@"\d+(\.\d+){1,4}", RegexOptions.None, TimeSpan.FromMilliseconds(300));
        public Version FirmwareVersion { get; set; }

        public bool PasswordRequired { get; set; }
        public FirmwareReleaseStatusType FirmwareReleaseStatus { get; set; }
        public ItemLocationType DocumentLocation { get; set; }

        public bool IsLocal
        {
            get
            {
                // HasFlag tests a single bit, so a location value that combines Local and Remote
                // makes both IsLocal and IsRemote return true.
                return DocumentLocation.HasFlag(ItemLocationType.Local);
            }
        }

        public bool IsRemote
        {
            get
            {
                return DocumentLocation.HasFlag(ItemLocationType.Remote);
            }
        }

        public IList<Product> SupportedProducts { get; set; }

        /// <summary>
        /// Lookup order is the localization whose two-letter language matches the current UI
        /// culture, then English, then the first entry, and finally an empty localization with
        /// invariant culture when the list is empty; whichever is found is cached.
        /// </summary>
        public Localization CurrentUILocalization
        {
            get
            {
                if (_currentUILocalization != null)
                {
                    return _currentUILocalization;
                }

                _currentUILocalization = Localizations.FirstOrDefault(l => l.Language.TwoLetterISOLanguageName.Equals(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName));
                if (_currentUILocalization != null)
                {
                    return _currentUILocalization;
                }

                _currentUILocalization = Localizations.FirstOrDefault(l => l.Language.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("en").TwoLetterISOLanguageName));
                if (_currentUILocalization != null)
                {
                    return _currentUILocalization;
                }

                if (Localizations.Count > 0)
                {
                    return _currentUILocalization = Localizations[0];
                }
                else
                    return _currentUILocalization = new Localization { Title = "", SubTitle = "", Description = "", ReleaseNotes = "", Language = CultureInfo.InvariantCulture };
            }
        }

        /// <summary>
        /// Compares the first digit-and-dot run of each Version string, so "V1.10" against "V1.9"
        /// compares 1.10 with 1.9 and returns a positive result. If either run does not parse, for
        /// example a lone "12", which Version.TryParse rejects, the raw strings are compared
        /// ordinally instead.
        /// </summary>
        public int CompareTo(FirmwareModel other)
        {
            var regex = new Regex(@"((\d+)(\.{1}\d+)*)", RegexOptions.None, TimeSpan.FromMilliseconds(300));
            string thisVersion = regex.Match(Version).ToString();
            string otherVersion = regex.Match(other.Version).ToString();

            if (System.Version.TryParse(thisVersion, out Version verThis) && System.Version.TryParse(otherVersion, out Version verOther))
                return verThis.CompareTo(verOther);
            else
                return string.CompareOrdinal(Version, other.Version);
        }

        public FirmwareModel()
        {
        }

        /// <summary>
        /// Copies the base fields; location starts as Unknown and the release status as Release
        /// until the caller sets them.
        /// </summary>
        public FirmwareModel(FirmwareInfo info)
        {
            this.Hash = info.Hash;
            CheckSum = info.CheckSum;
            DateTime = info.DateTime;
            Name = info.Name;
            Version = info.Version;
            DocumentId = info.DocumentId;
            Size = info.Size;

            DocumentLocation = ItemLocationType.Unknown;
            FirmwareReleaseStatus = FirmwareReleaseStatusType.Release;

            Url = info.Url;
            Localizations = info.Localizations;
            FirmwareVersion = GetFirmwareVersion(info.Version);
        }

        public FirmwareModel(FirmwareInfo info, Dictionary<Guid, Product> products) : this(info)
        {
            // Every id in info.ProductIds must be a key of products, or the indexer throws
            // KeyNotFoundException; the list keeps the order of ProductIds.
            SupportedProducts = info.ProductIds.Select(g => products[g]).ToList();
        }
        public Version GetFirmwareVersion(string version)
        {
            try
            {
                // Strips only leading letters, so "v1.2" becomes "1.2", while "1.2b" keeps its
                // suffix and goes on to the pattern match.
                string ver = Regex.Replace(version ?? String.Empty, @"^\p{L}+", "");
                if (System.Version.TryParse(ver, out System.Version v1))
                {
                    return v1;
                }

                Match m = VersionPattern.Match(ver);
                if (m.Success && System.Version.TryParse(m.Value, out System.Version v2))
                {
                    return v2;
                }
                else if (ver.Length >= 2 && !ver.Contains('.'))
                {
                    // A dotless string of two or more characters uses its last character as the
                    // minor part: "123" becomes 12.3.0.0. Non-digit text makes Int32.Parse throw,
                    // and the catch maps that to 0.0.0.0.
                    int major = Int32.Parse(ver.Substring(0, ver.Length - 1));
                    int minor = Int32.Parse(ver.Substring(ver.Length - 1));
                    return new Version(major, minor, 0, 0);
                }

            }
            catch
            {
                return new System.Version(0, 0, 0, 0);
            }
            // Reached when nothing matched, such as an empty string, a single character, or dotted
            // text whose matched parts do not parse.
            return new Version(0, 0, 0, 0);
        }
        public FirmwareModel(FirmwareEntity entity)
            : this()
        {
            DocumentId = new Guid(entity.Id);
            Name = entity.Filename;
            Version = entity.Version;
            Size = (long)entity.Size;
            CheckSum = entity.CheckSum;
            DateTime = entity.DateTime;
            Url = string.Empty;

            Hash = entity.Hash;

            DocumentLocation = ItemLocationType.Unknown;
            FirmwareReleaseStatus = entity.FirmwareReleaseStatus;

            FirmwareVersion = GetFirmwareVersion(entity.Version);

            // Keyed by culture, so only the first localized string seen for a language builds a
            // Localization, and that one entry reads all four texts for the language.
            var localizations = new Dictionary<CultureInfo, Localization>();
            foreach (var loc in entity.LocalisedStrings)
            {
                var c = loc.Id.Language;
                if (!localizations.ContainsKey(c))
                {
                    var localization = new Localization
                    {
                        Language = c,
                        Title = entity.GetLocalisedString("Title", c),
                        SubTitle = entity.GetLocalisedString("SubTitle", c),
                        Description = entity.GetLocalisedString("Description", c),
                        ReleaseNotes = entity.GetLocalisedString("ReleaseNotes", c)
                    };
                    localizations.Add(c, localization);
                }
            }
            this.Localizations = localizations.Values.ToList();

            // Products are deduplicated by part number plus type code; the first entity product
            // with a given pair wins, and later ones are dropped even if their Id differs.
            var localProducts = new Dictionary<string, Product>();
            foreach (var p in entity.SupportedProducts)
            {
                var prodKey = p.PartNumber + " " + p.TypeCode;
                if (!localProducts.ContainsKey(prodKey))
                {
                    var prod = new Product
                    {
                        Guid = new Guid(p.Id),
                        TypeCode = p.TypeCode,
                        PartNumber = p.PartNumber,
                        ProductGroup = p.ProductGroup,
                        Language = p.Language?.ToString() ?? String.Empty,
                        State = p.ProductState,
                        Description = p.GetLocalisedString("Description", p.Language),
                        Url = p.GetLocalisedString("Url", p.Language)
                    };
                    localProducts.Add(prodKey, prod);
                }
            }
            SupportedProducts = localProducts.Values.ToList();
        }
        /// <summary>
        /// Builds the entity's own products first. Then, for each entity product in order, it takes
        /// the shared instance from products by Guid, falls back to the locally built one, and
        /// leaves out any product found in neither, such as one dropped by the pair key.
        /// </summary>
        public FirmwareModel(FirmwareEntity entity, Dictionary<Guid, Product> products) : this(entity)
        {
            var supported = new List<Product>();
            Dictionary<Guid, Product> localProducts = SupportedProducts.ToDictionary(p => p.Guid);
            foreach (var p in entity.SupportedProducts)
            {
                var guid = new Guid(p.Id);
                if (products.ContainsKey(guid))
                {
                    supported.Add(products[guid]);
                }
                else if (localProducts.ContainsKey(guid))
                {
                    supported.Add(localProducts[guid]);
                }
            }
            SupportedProducts = supported;
        }
    }
}
