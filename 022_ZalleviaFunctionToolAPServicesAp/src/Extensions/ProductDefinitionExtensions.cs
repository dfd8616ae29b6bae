/*
 * Reads product data from an IProductDefinition in two places: its typed property definitions
 * (variants, identification, channels, parameters, diagnosis, ports) and its meta infos (order
 * codes, part numbers, language, profiles, data source file versions). Most methods find an entry
 * with OfType and then take it with SingleOrDefault, which throws when more than one entry
 * matches, or with FirstOrDefault, which takes the first. Some chains use null propagation and
 * return null for a missing product definition, while others dereference it directly. The channel
 * and parameter lookups set SelectedVariantDefinition on the shared property object before reading
 * from it, and fall back to the default variant. The module-code and order-code searches build on
 * GetVariantDefinitions.
 */
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Extensions
{
    public static class ProductDefinitionExtensions
    {
        #region Public methods

        /// <summary>
        /// Returns null when the product definition or its property list is null, when no variant
        /// property exists, or when the single match is not the concrete
        /// ProductPropertyVariantDefinitions type; two or more variant properties make
        /// SingleOrDefault throw.
        /// </summary>
        public static IReadOnlyList<IVariantDefinition> GetVariantDefinitions(this IProductDefinition productDefinition)
        {
            return (productDefinition?.ProductPropertyDefinitions?
                    .OfType<IProductPropertyVariantDefinitions>()
                    .SingleOrDefault() as ProductPropertyVariantDefinitions)?
                .GetVariantDefinitions();
        }

        public static IVariantDefinition GetVariantDefinitionByModuleCode(this IProductDefinition productDefinition, uint moduleCode)
        {
            var variantDefinitions = GetVariantDefinitions(productDefinition);
            // If two variants share a module code, the one earlier in the list wins; the result is
            // null when nothing matches or no variant list exists.
            return variantDefinitions?.FirstOrDefault(r => r.GetModuleCode() == moduleCode);
        }

        /// <summary>
        /// Uses the same lookup as GetVariantDefinitions but returns the configured default; the
        /// channel and parameter methods fall back to this when no variant is passed.
        /// </summary>
        public static IVariantDefinition GetDefaultVariantDefinition(this IProductDefinition productDefinition)
        {
            return (productDefinition?.ProductPropertyDefinitions?
                    .OfType<IProductPropertyVariantDefinitions>()
                    .SingleOrDefault() as ProductPropertyVariantDefinitions)?
                .DefaultVariantDefinition;
        }

        public static IProductPropertyIdentificationDefinitions GetProductPropertyIdentificationDefinitions(this IProductDefinition productDefinition)
        {
            // The as-cast returns null for an identification property that implements the
            // interface but is not the concrete ProductPropertyIdentificationDefinitions class.
            return productDefinition?.ProductPropertyDefinitions?
                .OfType<IProductPropertyIdentificationDefinitions>()
                .SingleOrDefault() as ProductPropertyIdentificationDefinitions;
        }

        public static ushort? GetProductCategory(this IProductDefinition productDefinition)
        {
            var function = (productDefinition?.ProductPropertyDefinitions?
                .OfType<IProductPropertyIdentificationDefinitions>()
                .SingleOrDefault() as ProductPropertyIdentificationDefinitions);

            // Null propagation stops only at a missing property; if the property is present,
            // IdentificationDefinition must be non-null or this line throws.
            return function?.IdentificationDefinition.ProductCategory;
        }

        public static string GetProductFamily(this IProductDefinition productDefinition)
        {
            var function = (productDefinition?.ProductPropertyDefinitions?
                .OfType<IProductPropertyIdentificationDefinitions>()
                .SingleOrDefault() as ProductPropertyIdentificationDefinitions);

            return function?.IdentificationDefinition.ProductFamily;
        }

        public static int? GetVendorId(this IProductDefinition productDefinition)
        {
            var function = (productDefinition?.ProductPropertyDefinitions?
                .OfType<IProductPropertyIdentificationDefinitions>()
                .SingleOrDefault() as ProductPropertyIdentificationDefinitions);

            return function?.IdentificationDefinition.VendorId;
        }

        public static uint? GetModuleCode(this IProductDefinition productDefinition)
        {
            var function = (productDefinition?.ProductPropertyDefinitions?
                .OfType<IProductPropertyIdentificationDefinitions>()
                .SingleOrDefault() as ProductPropertyIdentificationDefinitions);

            return function?.IdentificationDefinition.DefaultModuleCode;
        }

        public static IEnumerable<string> GetSupportedOrderCodes(this IProductDefinition productDefinition)
        {
            // Nothing is null-propagated here, so productDefinition and ProductMetaInfos must both
            // be non-null; the result is null only when no order-code meta info is present.
            ProductMetaInfoOrderCodes productMetaInfoOrderCodes = productDefinition.ProductMetaInfos
                .OfType<ProductMetaInfoOrderCodes>()
                .FirstOrDefault();

            return productMetaInfoOrderCodes?.OrderCodes;
        }

        public static CultureInfo GetMetaInfoCultureOrDefault(this IProductDefinition productDefinition)
        {
            var productMetaInfos = productDefinition.ProductMetaInfos;

            ProductMetaInfoLanguage productMetaInfoLanguage = productMetaInfos
                .OfType<ProductMetaInfoLanguage>()
                .FirstOrDefault();
            var language = productMetaInfoLanguage?.Language;

            // With no language meta info, or a null language, the invariant culture is returned; a
            // name that CultureInfo does not recognise throws CultureNotFoundException.
            return language != null ? new CultureInfo(language) : CultureInfo.InvariantCulture;

        }

        public static IEnumerable<string> GetSupportedPartNumbers(this IProductDefinition productDefinition)
        {
            ProductMetaInfoPartNumbers productMetaInfoPartNumbers = productDefinition.ProductMetaInfos
                .OfType<ProductMetaInfoPartNumbers>()
                .FirstOrDefault();

            return productMetaInfoPartNumbers?.PartNumbers;
        }

        public static IEnumerable<uint> GetSupportedModuleCodes(this IProductDefinition productDefinition)
        {
            var function = (productDefinition?.ProductPropertyDefinitions?
                            .OfType<IProductPropertyVariantDefinitions>()
                            .SingleOrDefault() as ProductPropertyVariantDefinitions);

            // Select is deferred, so module codes are read each time the sequence is enumerated;
            // the result is null, not empty, when there is no variant property.
            return function?.GetVariantDefinitions().Select(variantDefinition =>
                variantDefinition.GetModuleCode());
        }

        public static IReadOnlyList<IChannelDefinition> GetVariantSpecificChannelDefinitions(this IProductDefinition productDefinition, IVariantDefinition variantDefinition)
        {
            // Uses FirstOrDefault, so several variant-specific channel properties do not throw
            // here, unlike the SingleOrDefault lookups above.
            var definition = productDefinition.ProductPropertyDefinitions
                .OfType<IProductPropertyVariantSpecificChannelDefinitions>()
                .FirstOrDefault();
            if (definition == null)
            {
                // Products without variant-specific channels fall back to the common channel list,
                // and the variant argument is ignored.
                return GetChannelDefinitions(productDefinition);
            }

            // This sets state on the shared property object, and the selection stays in place
            // after the call, so later reads from the same object see this variant. A null
            // argument selects the default variant.
            definition.SelectedVariantDefinition = variantDefinition ?? GetDefaultVariantDefinition(productDefinition);

            return definition.GetChannelDefinitions();
        }

        public static IReadOnlyList<IChannelDefinition> GetChannelDefinitions(this IProductDefinition productDefinition)
        {
            // A null productDefinition short-circuits the whole chain and gives an empty array,
            // but a null property list makes OfType throw.
            var function = productDefinition?.ProductPropertyDefinitions
                .OfType<IProductPropertyChannelDefinitions>()
                .FirstOrDefault();

            return function == null
                ? Array.Empty<IChannelDefinition>()
                : function.GetChannelDefinitions();
        }

        public static IReadOnlyList<IDiagnosisDefinition> GetDiagnosisDefinitions(this IProductDefinition productDefinition)
        {
            // Unlike GetChannelDefinitions, this returns null rather than an empty list when no
            // diagnosis property exists.
            return
                productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyDiagnosisDefinitions>()
                    .FirstOrDefault()?.GetDiagnosisDefinitions();
        }

        public static string GetProductDefinitionFileVersion(this IProductDefinition productDefinition)
        {
            // Null-safe at each step; the file version comes back as the raw string and is not
            // parsed, in contrast to GetDeviceDescriptionFileVersion.
            var productMetaInfoDataSourceFiles = productDefinition?.ProductMetaInfos
                ?.OfType<ProductMetaInfoDataSourceFiles>()
                .FirstOrDefault();
            return productMetaInfoDataSourceFiles?.MetaInfoMainDataSourceFile?.FileVersion;
        }

        public static int GetProductDefinitionSchemaFileVersion(this IProductDefinition productDefinition)
        {
            // int.Parse uses the current culture and throws FormatException for non-numeric text
            // and OverflowException outside the int range; for example, a schema version of "3"
            // gives 3.
            return int.Parse(productDefinition.GetProductMetaInfoDataSourceFiles().MetaInfoMainDataSourceFile.SchemaVersion);
        }

        public static int GetDeviceDescriptionFileVersion(this IProductDefinition productDefinition)
        {
            // Reads the same FileVersion field as GetProductDefinitionFileVersion but requires it
            // to be an integer; text such as "1.2" throws FormatException.
            return int.Parse(productDefinition.GetProductMetaInfoDataSourceFiles().MetaInfoMainDataSourceFile.FileVersion);
        }

        /// <summary>
        /// Gets the parameter definition from a product definition
        /// </summary>
        /// <returns>IReadOnlyList with the parameter definitions</returns>
        public static IReadOnlyList<IParameterDefinition> GetParameters(
            this IProductDefinition productDefinition, IVariantDefinition variantDefinition = null)
        {
            var parameters = productDefinition.ProductPropertyDefinitions
                .OfType<IProductPropertyVariantSpecificParameterDefinitions>()
                .FirstOrDefault();
            // Parameters have no non-variant fallback, so a product without this property gets an
            // empty array.
            if (parameters == null)
            {
                return Array.Empty<IParameterDefinition>();
            }

            // As with channels, the chosen variant stays set on the shared parameter property
            // after the call returns.
            parameters.SelectedVariantDefinition = variantDefinition ?? GetDefaultVariantDefinition(productDefinition);
            return parameters.GetParameterDefinitions();
        }

        public static IReadOnlyList<ushort> GetSupportedProfiles(this IProductDefinition productDefinition)
        {
            var productMetaInfo = productDefinition.ProductMetaInfos
                .OfType<ProductMetaInfoSupportedProfiles>().FirstOrDefault();

            // Returns null rather than an empty list when the product carries no
            // supported-profiles meta info.
            return productMetaInfo?.SupportedProfiles;
        }

        public static IReadOnlyList<IFieldbusPortDefinition> GetFieldbusPortDefinitions(this IProductDefinition productDefinition)
        {
            // Only the concrete APDD property type is matched, so other implementations of the
            // interface are skipped.
            return productDefinition.ProductPropertyDefinitions.OfType<APDDProductPropertyFieldbusPortDefinitions>()
                .FirstOrDefault()?.GetFieldbusPortDefinitions();
        }

        public static IReadOnlyList<IPortDefinition> GetPortDefinitions(this IProductDefinition productDefinition)
        {
            // Returns null when there is no APDDProductPropertyPortDefinitions entry.
            return productDefinition.ProductPropertyDefinitions.OfType<APDDProductPropertyPortDefinitions>()
                .FirstOrDefault()?.GetPortDefinitions();
        }

        /// <summary>
        /// Tries to determine the variant matching the given order code.<br/>
        /// May be the given order code or any alternate order code available for a variant.
        /// </summary>
        /// <param name="productDefinition">The product definition to be used.</param>
        /// <param name="orderCode">The order code to be used.</param>
        /// <returns>The VariantDefinition for the given order code or null.</returns>
        public static IVariantDefinition GetMatchingVariantDefinition(this IProductDefinition productDefinition, string orderCode)
        {
            // Variants are checked in list order, and for each one the primary order code is
            // tested before its alternatives; the first hit is returned. GetVariantDefinitions
            // must not return null, or the foreach throws.
            foreach (var variantDefinition in productDefinition.GetVariantDefinitions())
            {
                // The match is ordinal and ignores case, so "ab-12" matches a primary code
                // "AB-12". The instance Equals call requires the variant's primary OrderCode to be
                // non-null.
                if (variantDefinition.GetOrderInformation().OrderCode.Equals(orderCode, StringComparison.OrdinalIgnoreCase))
                {
                    return variantDefinition;
                }

                // GetAlternativeOrderInformation is called again for the bound and the indexer on
                // each pass, so it must return a list with the same contents each time.
                for (int i = 0; i < variantDefinition.GetAlternativeOrderInformation().Count; ++i)
                {
                    var orderInformation = variantDefinition.GetAlternativeOrderInformation()[i];
                    // The static string.Equals accepts a null alternative order code, which here
                    // simply does not match a non-null orderCode.
                    if (string.Equals(orderCode, orderInformation.OrderCode, StringComparison.OrdinalIgnoreCase))
                    {
                        return variantDefinition;
                    }
                }
            }
            return null;
        }

        #endregion
    }
}
