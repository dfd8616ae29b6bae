/*
 * Extension methods that read typed metadata entries from a product definition's ProductMetaInfos
 * collection. Each method returns null when the definition is null, when its collection is null,
 * or when the collection holds no entry of the requested type; otherwise it uses the first entry
 * of that type. Four methods return one property of that entry and two return the entry itself.
 * The methods are independent of each other and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.ProductMetaInfos;

namespace Zallevia.ProductDefinition
{
    public static class ProductDefinitionExtensions
    {
        public static DateTime? GetReleaseDate(this IProductDefinition productDefinition)
        {
            if (productDefinition == null)
            {
                return null;
            }

            var productMetaDataCollection = productDefinition.ProductMetaInfos;
            // OfType matches by runtime type and skips null elements, so other metadata kinds in
            // the collection are ignored; if two release-date entries exist, only the first in
            // collection order is used.
            return productMetaDataCollection?.OfType<ProductMetaInfoReleaseDate>().FirstOrDefault()?.ReleaseDate;
        }

        public static IEnumerable<string>? GetProductMetaInfoOrderCodes(this IProductDefinition productDefinition)
        {
            if (productDefinition == null)
            {
                return null;
            }

            var productMetaDataCollection = productDefinition.ProductMetaInfos;
            // A null result can mean no definition, no collection, no order-code entry, or an
            // entry whose OrderCodes is null, and callers cannot tell these apart.
            return productMetaDataCollection?.OfType<ProductMetaInfoOrderCodes>().FirstOrDefault()?.OrderCodes;
        }

        public static IEnumerable<string>? GetProductMetaInfoPartNumbers(this IProductDefinition productDefinition)
        {
            if (productDefinition == null)
            {
                return null;
            }

            var productMetaDataCollection = productDefinition.ProductMetaInfos;
            // Same lookup as the order codes, but selecting the part-number entry.
            return productMetaDataCollection?.OfType<ProductMetaInfoPartNumbers>().FirstOrDefault()?.PartNumbers;
        }

        public static IEnumerable<string>? GetProductMetaInfoFirmwareVersions(this IProductDefinition productDefinition)
        {
            if (productDefinition == null)
            {
                return null;
            }

            var productMetaDataCollection = productDefinition.ProductMetaInfos;
            // Same lookup again, selecting the firmware-version entry; later firmware entries are
            // never read.
            return productMetaDataCollection?.OfType<ProductMetaInfoFirmwareVersions>().FirstOrDefault()?.FirmwareVersions;
        }

        public static ProductMetaInfoDataSourceFiles? GetProductMetaInfoDataSourceFiles(this IProductDefinition productDefinition)
        {
            if (productDefinition == null)
            {
                return null;
            }

            var productMetaDataCollection = productDefinition.ProductMetaInfos;
            // The whole entry is returned rather than one property, so callers reach all of its
            // members through a single lookup.
            return productMetaDataCollection?.OfType<ProductMetaInfoDataSourceFiles>().FirstOrDefault();
        }

        public static ProductMetaInfoLanguage? GetProductMetaInfoLanguage(this IProductDefinition productDefinition)
        {
            if (productDefinition == null)
            {
                return null;
            }

            var productMetaDataCollection = productDefinition.ProductMetaInfos;
            // Same whole-entry lookup, for the language entry; null again covers every missing
            // case.
            return productMetaDataCollection?.OfType<ProductMetaInfoLanguage>().FirstOrDefault();
        }
    }
}
