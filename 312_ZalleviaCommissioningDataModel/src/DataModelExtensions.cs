using System;
using System.Collections.Generic;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;

namespace Zallevia.Commissioning.DataModel
{
    /// <summary>
    /// extension helper class for data model
    /// </summary>
    public static class DataModelExtensions
    {
        /// <summary>
        /// Get ProductMetaInfo firmware versions for productDescriptionKey
        /// </summary>
        /// <param name="dataModel">data model as calling entity with extension method</param>
        /// <param name="productDescriptionKey">product definition key</param>
        /// <returns>ProductMetaInfo firmware versions for productDescriptionKey</returns>
        public static IEnumerable<string> GetProductMetaInfoFirmwareVersions(this IDataModel dataModel, string productDescriptionKey) => dataModel?.GetProductDefinitionByProductDescriptionKey(productDescriptionKey)?.GetProductMetaInfoFirmwareVersions();

        /// <summary>
        /// Get ProductMetaInfo part numbers for productDescriptionKey
        /// </summary>
        /// <param name="dataModel">data model as calling entity with extension method</param>
        /// <param name="productDescriptionKey">product definition key</param>
        /// <returns>ProductMetaInfo part numbers for productDescriptionKey</returns>
        public static IEnumerable<string> GetProductMetaInfoPartNumbers(this IDataModel dataModel, string productDescriptionKey) => dataModel?.GetProductDefinitionByProductDescriptionKey(productDescriptionKey)?.GetProductMetaInfoPartNumbers();

        /// <summary>
        /// Get ProductMetaInfo order codes for productDescriptionKey
        /// </summary>
        /// <param name="dataModel">data model as calling entity with extension method</param>
        /// <param name="productDescriptionKey">product definition key</param>
        /// <returns>ProductMetaInfo order codes for productDescriptionKey</returns>
        public static IEnumerable<string> GetProductMetaInfoOrderCodes(this IDataModel dataModel, string productDescriptionKey) => dataModel?.GetProductDefinitionByProductDescriptionKey(productDescriptionKey)?.GetProductMetaInfoOrderCodes();

        /// <summary>
        /// Get ProductMetaInfo data source files for productDescriptionKey
        /// </summary>
        /// <param name="dataModel">data model as calling entity with extension method</param>
        /// <param name="productDescriptionKey">product definition key</param>
        /// <returns>ProductMetaInfo data source files for productDescriptionKey</returns>
        public static ProductMetaInfoDataSourceFiles GetProductMetaInfoDataSourceFiles(this IDataModel dataModel, string productDescriptionKey) => dataModel?.GetProductDefinitionByProductDescriptionKey(productDescriptionKey)?.GetProductMetaInfoDataSourceFiles();

        /// <summary>
        /// Get ProductMetaInfo release date for productDescriptionKey
        /// </summary>
        /// <param name="dataModel">data model as calling entity with extension method</param>
        /// <param name="productDescriptionKey">product definition key</param>
        /// <returns>ProductMetaInfo release date for productDescriptionKey</returns>
        public static DateTime? GetReleaseDate(this IDataModel dataModel, string productDescriptionKey) => dataModel?.GetProductDefinitionByProductDescriptionKey(productDescriptionKey)?.GetReleaseDate();
    }
}
