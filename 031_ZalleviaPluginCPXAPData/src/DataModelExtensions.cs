using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.Merge.Interfaces;
#pragma warning disable 1591

namespace Zallevia.Plugin.CPX_AP.Data
{
    public static class DataModelExtensions
    {
        /// <summary>
        /// Gets the part number of a device data model.
        /// </summary>
        /// <returns>The part number</returns>
        public static string GetPartNumber(this IDataModel deviceDataModel)
        {
            // These casts throw InvalidCastException for any IDataModel that is not an
            // IApDeviceDataModel.
            return ((IApDeviceDataModel) deviceDataModel).CurrentVariantDefinition.GetPartNumber().ToString();
        }

        /// <summary>
        /// Gets the order code of a device data model.
        /// </summary>
        /// <returns>The order code</returns>
        public static string GetOrderCode(this IDataModel deviceDataModel)
        {
            return ((IApDeviceDataModel)deviceDataModel).CurrentVariantDefinition.GetOrderCode();
        }

        public static IEnumerable<string> GetTwoLetterIsoLanguages(this IDataModel dataModel)
        {
            // A merged definition reports one language per source definition, so duplicates are
            // possible; a plain definition yields exactly one entry.
            if (dataModel.ProductDefinition is IMergedProductDefinition productDefinitions)
            {
                return productDefinitions.SourceProductDefinitions.Select(x => x.ProductDefinition.GetTwoLetterIsoLanguage());
            }
            return new[] {dataModel.ProductDefinition.GetTwoLetterIsoLanguage()};
        }
    }
}
