/*
 * Answers requests for AP device descriptions by order code, module code or part number, checking
 * an internal cache first. If the cache has nothing, or holds only entries whose source is
 * FileSource.Optional, the code resolves a device identification from the catalog items or the
 * module code. It then loads the matching files from the device repository into the cache with
 * FileSource.Default. The culture methods then choose, for each order code, the highest-version
 * description in the requested language, or optionally fall back to English. The cache and the
 * one-time whole-catalog flag live for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;

namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription
{
    public class ApDeviceDescriptionProxy : IApDeviceDescriptionProxy
    {
        /// <summary>
        /// Vendor part of the identifier built from a module code; with X4 formatting it becomes
        /// "0001".
        /// </summary>
        private const Int32 DeviceIdentificationVendorId = 1;
        /// <summary>
        /// Type used for identifications built from a module code; identifications from catalog
        /// items keep their own type.
        /// </summary>
        private const String DeviceIdentificationType = "APDevice";

        private readonly Zallevia.ComponentData.Contract.CatalogItemData2[] _catalogItems;
        private readonly IDeviceRepository2 _deviceRepository;
        private readonly IApDeviceDescriptionCache _apDeviceDescriptionCache;
        /// <summary>
        /// Fallback language: when the requested language is missing and fallback is allowed, only
        /// descriptions whose two-letter name matches this culture are returned.
        /// </summary>
        private readonly CultureInfo _defaultCultureInfo = new CultureInfo("en");

        /// <summary>
        /// Set once the whole repository has been loaded, so later pullAll requests read only from
        /// the cache.
        /// </summary>
        private Boolean _alreadyPulledAll = false;

        public ApDeviceDescriptionProxy(IDeviceRepository2 deviceRepository, Zallevia.ComponentData.Contract.CatalogItemData2[] catalogItems)
        {
            // Each proxy builds its own cache, so descriptions loaded or added through one
            // instance are not seen by another.
            this._apDeviceDescriptionCache = new ApDeviceDescriptionCache();

            this._deviceRepository = deviceRepository;
            this._catalogItems = catalogItems;
        }

        /// <see cref="IApDeviceDescriptionProxy.GetApDeviceDescriptionsByOrderCode"/>
        public IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByOrderCode(String orderCode)
        {
            // The result is copied into a list so that catalog results can be appended without
            // changing the cache's own collection.
            var cachedDeviceDescriptions = this._apDeviceDescriptionCache.GetApDeviceDescriptionsByOrderCode(orderCode)?.ToList();
            // A cache hit counts only if at least one entry has a non-Optional source; otherwise
            // the catalog is queried as well, and the Optional entries are kept alongside the
            // catalog results.
            if (cachedDeviceDescriptions is not null &&
               cachedDeviceDescriptions.Any(r => r.Source != FileSource.Optional))
            {
                return cachedDeviceDescriptions;
            }

            // Resolution fails when no catalog item matches or the matches disagree on Type or Id;
            // then no repository call is made.
            if (this.TryResolveDeviceIdentificationByOrderCode(orderCode, out var deviceIdentification))
            {
                var apDeviceDescriptions = CacheDeviceDescriptionsFromCatalog(deviceIdentification);

                // Nothing was cached for this code, so the freshly loaded list is the whole
                // answer.
                if (cachedDeviceDescriptions is null)
                {
                    return apDeviceDescriptions;
                }

                cachedDeviceDescriptions.AddRange(apDeviceDescriptions);
            }

            // When resolution failed this is the cache result unchanged, which is null if the
            // cache held nothing for the code.
            return cachedDeviceDescriptions;
        }

        /// <see cref="IApDeviceDescriptionProxy.GetApDeviceDescriptionsByModuleCode"/>
        public IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByModuleCode(UInt32 moduleCode)
        {
            // Same cache rule as the order-code lookup: Optional-only hits still lead to a
            // repository query.
            var cachedDeviceDescriptions = this._apDeviceDescriptionCache.GetApDeviceDescriptionsByModuleCode(moduleCode)?.ToList();
            if (cachedDeviceDescriptions is not null &&
                cachedDeviceDescriptions.Any(r => r.Source != FileSource.Optional))
            {
                return cachedDeviceDescriptions;
            }

            // Module codes need no catalog lookup; the identification is built directly, so the
            // repository is always queried after a cache miss.
            var deviceIdentification = this.ResolveDeviceIdentification(moduleCode);
            var apDeviceDescriptions = CacheDeviceDescriptionsFromCatalog(deviceIdentification);

            if (cachedDeviceDescriptions is null)
            {
                return apDeviceDescriptions;
            }

            cachedDeviceDescriptions.AddRange(apDeviceDescriptions);
            return cachedDeviceDescriptions;
        }

        /// <see cref="IApDeviceDescriptionProxy.GetFirmWareApDeviceDescriptions"/>
        public IEnumerable<IApDeviceDescription> GetFirmWareApDeviceDescriptions()
        {
            return this._apDeviceDescriptionCache.GetCachedFirmWareApDeviceDescriptions();
        }

        /// <see cref="IApDeviceDescriptionProxy.GetFirmWareApDeviceDescription"/>
        public IApDeviceDescription? GetFirmWareApDeviceDescription(String orderCode, String firmwareVersion, Boolean fallBack)
        {
            // Only firmware descriptions from the cache are searched; nothing is loaded from the
            // repository here.
            var fittingDescriptions = this.GetFirmWareApDeviceDescriptions().Where(r => r.DefaultOrderCode == orderCode).ToList();
            if (!fittingDescriptions.Any())
            {
                return null;
            }

            // An exact firmware-version string match wins over any fallback.
            var descriptionWithCorrectVersion = fittingDescriptions.FirstOrDefault(r => r.FirmwareVersion == firmwareVersion);
            if (descriptionWithCorrectVersion is not null)
            {
                return descriptionWithCorrectVersion;
            }

            // The fallback takes the highest FirmwareVersion by ordinary string ordering, so "9"
            // ranks above "10".
            return fallBack ? fittingDescriptions.OrderByDescending(r => r.FirmwareVersion).First() : null;
        }

        /// <see cref="IApDeviceDescriptionProxy.GetAllLatestApDeviceDescriptionsForCulture"/>
        public IEnumerable<IApDeviceDescription> GetAllLatestApDeviceDescriptionsForCulture(
            CultureInfo requestedCulture,
            Boolean pullAll,
            Boolean fallBack)
        {
            // The whole repository is loaded at most once per instance; a call with pullAll false
            // uses whatever is already cached.
            if (pullAll && this._alreadyPulledAll == false)
            {
                this.CacheDeviceDescriptionsFromWholeCatalog();
                this._alreadyPulledAll = true;
            }

            var allApDeviceDescriptions = this._apDeviceDescriptionCache.GetAllCachedApDeviceDescriptions();
            return this.GetAllLatestApDeviceDescriptionsForCulture(allApDeviceDescriptions, requestedCulture, fallBack);
        }

        /// <see cref="IApDeviceDescriptionProxy.GetLatestApDeviceDescriptionForCulture"/>
        public IApDeviceDescription? GetLatestApDeviceDescriptionForCulture(String orderCode, CultureInfo requestedCulture, Boolean fallBack = true)
        {
            var fittingDescriptions = this.GetApDeviceDescriptionsByOrderCode(orderCode).ToList();
            return this.SieveLatestDeviceDescriptionForCulture(fittingDescriptions, requestedCulture, fallBack);
        }

        /// <see cref="IApDeviceDescriptionProxy.GetLatestApDeviceDescriptionForCulture"/>
        public IApDeviceDescription? GetLatestApDeviceDescriptionForCulture(UInt32 moduleCode, CultureInfo requestedCulture, Boolean fallBack = true, String? fallBackPartNumber = null)
        {
            // The part number is tried only when the module-code lookup returns no descriptions at
            // all, not when the language is missing.
            var fittingDescriptions = this.GetApDeviceDescriptionsByModuleCode(moduleCode).ToList();
            if (!fittingDescriptions.Any() && fallBackPartNumber is not null)
            {
                fittingDescriptions = this.GetApDeviceDescriptionsByPartNumber(fallBackPartNumber).ToList();
            }

            return this.SieveLatestDeviceDescriptionForCulture(fittingDescriptions, requestedCulture, fallBack);
        }

        /// <see cref="IApDeviceDescriptionProxy.CacheDeviceDescriptionFromExternal"/>
        public void CacheDeviceDescriptionFromExternal(IApDeviceDescription apDeviceDescription)
        {
            // The description goes straight to the cache, with no repository lookup; the cache's
            // Try method decides whether it is stored.
            this._apDeviceDescriptionCache.TryAddDeviceDescription(apDeviceDescription);
        }

        /// <see cref="IApDeviceDescriptionProxy.GetApDeviceDescriptionsByPartNumber"/>
        public IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByPartNumber(String partNumber)
        {
            // Same pattern as the order-code lookup, with catalog items matched by part number
            // instead.
            var cachedDeviceDescriptions = this._apDeviceDescriptionCache.GetApDeviceDescriptionsByPartNumber(partNumber)?.ToList();
            if (cachedDeviceDescriptions is not null &&
                cachedDeviceDescriptions.Any(r => r.Source != FileSource.Optional))
            {
                return cachedDeviceDescriptions;
            }

            if (this.TryResolveDeviceIdentificationByPartNumber(partNumber, out var deviceIdentification))
            {
                var apDeviceDescriptions = CacheDeviceDescriptionsFromCatalog(deviceIdentification);

                if (cachedDeviceDescriptions is null)
                {
                    return apDeviceDescriptions;
                }

                cachedDeviceDescriptions.AddRange(apDeviceDescriptions);
            }

            return cachedDeviceDescriptions;
        }

        /// <summary>
        /// Picks one description per distinct DefaultOrderCode; order codes for which the sieve
        /// finds nothing are left out of the result.
        /// </summary>
        private IEnumerable<IApDeviceDescription> GetAllLatestApDeviceDescriptionsForCulture(
            IReadOnlyList<IApDeviceDescription> allApDeviceDescriptions,
            CultureInfo requestedCulture,
            Boolean fallBack)
        {
            var descriptions = new List<IApDeviceDescription>();

            var allOrderCodes = allApDeviceDescriptions.Select(r => r.DefaultOrderCode).Distinct();
            foreach (var orderCode in allOrderCodes)
            {
                var fittingDescriptions = allApDeviceDescriptions.Where(r => r.DefaultOrderCode == orderCode).ToList();
                var latestDescriptionForCulture = this.SieveLatestDeviceDescriptionForCulture(fittingDescriptions, requestedCulture, fallBack);

                if (latestDescriptionForCulture is not null)
                {
                    descriptions.Add(latestDescriptionForCulture);
                }
            }

            return descriptions;
        }

        /// <summary>
        /// Compares languages by two-letter name, so a requested "de-AT" matches descriptions
        /// stored as "de" or "de-DE".
        /// </summary>
        private IApDeviceDescription? SieveLatestDeviceDescriptionForCulture(
            List<IApDeviceDescription> fittingDescriptions,
            CultureInfo requestedCulture,
            Boolean fallBack)
        {
            var descriptionsForCulture = fittingDescriptions.Where(d => d.Culture.TwoLetterISOLanguageName.Equals(requestedCulture.TwoLetterISOLanguageName)).ToList();
            if (descriptionsForCulture.Any())
            {
                // Among descriptions in the requested language, the one with the highest Version
                // wins.
                return this.SortApDeviceDescriptions(descriptionsForCulture).First();
            }

            if (!fallBack)
            {
                return null;
            }

            // Keeps the newest description per culture, then returns the English one or null.
            // Example: newest "fr" v3 and newest "en" v2 with "de" requested gives "en" v2.
            var latestDescriptionCandidates = this.SieveLatestApDeviceDescriptions(fittingDescriptions).ToList();
            if (!latestDescriptionCandidates.Any())
            {
                return null;
            }

            return latestDescriptionCandidates.FirstOrDefault(r => r.Culture.TwoLetterISOLanguageName.Equals(this._defaultCultureInfo.TwoLetterISOLanguageName));
        }

        /// <summary>
        /// Groups by the CultureInfo value itself, so "en" and "en-US" form separate groups even
        /// though the selection above compares only two-letter names.
        /// </summary>
        private IEnumerable<IApDeviceDescription> SieveLatestApDeviceDescriptions(IEnumerable<IApDeviceDescription> apDeviceDescriptions)
        {
            var latestApDeviceDescriptions = new List<IApDeviceDescription>();

            var apDeviceDescriptionsGroupedByCulture = apDeviceDescriptions.GroupBy(d => d.Culture);
            foreach (var cultureGrouping in apDeviceDescriptionsGroupedByCulture)
            {
                var latestApDevice = this.SortApDeviceDescriptions(cultureGrouping).FirstOrDefault();
                if (latestApDevice is not null)
                {
                    latestApDeviceDescriptions.Add(latestApDevice);
                }
            }

            return latestApDeviceDescriptions;
        }

        /// <summary>
        /// Sorts newest first. The first attempt is materialised with ToList so that a parse
        /// failure is raised inside the try block.
        /// </summary>
        private IEnumerable<IApDeviceDescription> SortApDeviceDescriptions(IEnumerable<IApDeviceDescription> apDeviceDescriptions)
        {
            try
            {
                // Numeric order: "10" comes before "9".
                return apDeviceDescriptions.OrderByDescending(r => Int32.Parse(r.Version)).ToList();
            }
            catch (FormatException)
            {
                // Reached when any Version does not parse as an integer; the whole set is then
                // ordered as strings, so "9" comes before "10".
                return apDeviceDescriptions.OrderByDescending(r => r.Version);
            }
        }

        private List<IApDeviceDescription> CacheDeviceDescriptionsFromWholeCatalog()
        {
            // Passes an identification whose three fields are all empty; callers use it for the
            // whole-catalog load and ignore the returned list.
            return this.CacheDeviceDescriptionsFromCatalog(new DeviceIdentification("", "", ""));
        }

        /// <summary>
        /// Fetches the repository files for the identification and adds each one to the cache with
        /// FileSource.Default; files for which the cache returns null are left out of the result.
        /// </summary>
        private List<IApDeviceDescription> CacheDeviceDescriptionsFromCatalog(DeviceIdentification deviceIdentification)
        {
            var apDeviceDescriptions = new List<IApDeviceDescription>();

            var files = this._deviceRepository.GetFiles(deviceIdentification);

            foreach (var file in files)
            {
                var apDeviceDescription = this._apDeviceDescriptionCache.AddDeviceDescription(file, FileSource.Default);
                if (apDeviceDescription is not null)
                {
                    apDeviceDescriptions.Add(apDeviceDescription);
                }
            }

            return apDeviceDescriptions;
        }

        private DeviceIdentification ResolveDeviceIdentification(UInt32 moduleCode)
        {
            // Example: module code 0x1234 gives Type "APDevice" and Id "0001_00001234"; the third
            // field is empty.
            return new DeviceIdentification(
                DeviceIdentificationType,
                String.Format("{0:X4}_{1:X8}", DeviceIdentificationVendorId, moduleCode),
                "");
        }

        private Boolean TryResolveDeviceIdentificationByOrderCode(string orderCode, out DeviceIdentification deviceIdentification)
        {
            var deviceIdentifications = this.LookupDeviceIdentificationOrderCode(orderCode);
            return this.TrySieveDeviceIdentification(deviceIdentifications, out deviceIdentification);
        }

        private Boolean TryResolveDeviceIdentificationByPartNumber(string partNumber, out DeviceIdentification deviceIdentification)
        {
            var deviceIdentifications = this.LookupDeviceIdentificationPartNumber(partNumber);
            return this.TrySieveDeviceIdentification(deviceIdentifications, out deviceIdentification);
        }

        /// <summary>
        /// Succeeds only if every candidate has the same Type and Id as the first. The third field
        /// is not compared, so duplicate catalog entries for one device still resolve.
        /// </summary>
        private Boolean TrySieveDeviceIdentification(IEnumerable<DeviceIdentification> deviceIdentifications, out DeviceIdentification deviceIdentification)
        {
            deviceIdentification = default;

            if (!deviceIdentifications.Any())
            {
                return false;
            }

            var expectedDeviceIdentification = deviceIdentifications.First();
            var allMatching = true;

            foreach (var deviceIdentificationCandidate in deviceIdentifications)
            {
                // The first candidate is compared with itself, which always matches, so a single
                // candidate always succeeds.
                if (deviceIdentificationCandidate.Type == expectedDeviceIdentification.Type &&
                    deviceIdentificationCandidate.Id == expectedDeviceIdentification.Id)
                {
                    continue;
                }

                allMatching = false;
                break;
            }

            if (allMatching)
            {
                deviceIdentification = expectedDeviceIdentification;
                return true;
            }

            return false;
        }

        private IEnumerable<DeviceIdentification> LookupDeviceIdentificationOrderCode(String orderCode)
        {
            var deviceIdentificationList = new List<DeviceIdentification>();
            // Matches an item's own order code or the order code of its main engineering
            // component's product; items without that component are matched on their own code
            // only.
            var catalogItemsByOrderCode = this._catalogItems.Where(r => r.OrderCode == orderCode || r.MainEngineeringComponent?.Product.OrderCode == orderCode);
            foreach (var catalogItem in catalogItemsByOrderCode)
            {
                // Only Type and Id are copied from the catalog item; the third field is always
                // empty.
                var deviceIdentification = new DeviceIdentification(catalogItem.DeviceIdentification.Type, catalogItem.DeviceIdentification.Id, "");
                deviceIdentificationList.Add(deviceIdentification);
            }

            return deviceIdentificationList;
        }

        private IEnumerable<DeviceIdentification> LookupDeviceIdentificationPartNumber(String partNumber)
        {
            var deviceIdentificationList = new List<DeviceIdentification>();
            // Same matching rule as the order-code lookup, applied to part numbers.
            var catalogItemsByPartNumber = this._catalogItems.Where(r => r.PartNumber == partNumber || r.MainEngineeringComponent?.Product.PartNumber == partNumber);
            foreach (var catalogItem in catalogItemsByPartNumber)
            {
                var deviceIdentification = new DeviceIdentification(catalogItem.DeviceIdentification.Type, catalogItem.DeviceIdentification.Id, "");
                deviceIdentificationList.Add(deviceIdentification);
            }

            return deviceIdentificationList;
        }

        private Boolean ContainsRequiredCulture(IEnumerable<IApDeviceDescription> list, CultureInfo culture)
        {
            // True if any description's two-letter language name equals that of the given culture.
            return list.Any(d => d.Culture.TwoLetterISOLanguageName.Equals(culture.TwoLetterISOLanguageName));
        }
    }
}
