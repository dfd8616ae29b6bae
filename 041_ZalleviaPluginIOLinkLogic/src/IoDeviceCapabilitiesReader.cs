/*
 * Derives an IoDeviceCapabilities value from a product definition's meta-info list. Each of the
 * five flags comes from the first meta-info of its type and is false when there is none. The
 * IoddDataModel overload forwards its ProductDefinition, so a null model or definition yields
 * IoDeviceCapabilities.Empty.
 */
using System.Linq;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos;

namespace Zallevia.Plugin.IOLink.Logic {
    internal static class IoDeviceCapabilitiesReader {
        internal static IoDeviceCapabilities ReadFrom(IoddDataModel dataModel) {
            return ReadFrom(dataModel?.ProductDefinition);
        }

        internal static IoDeviceCapabilities ReadFrom(IProductDefinition productDefinition) {
            if (productDefinition == null) {
                return IoDeviceCapabilities.Empty;
            } 
            
            // Read into a list once so the five type scans do not enumerate the source again. The
            // argument order must match the constructor's parameter order.
            var allItems = productDefinition.ProductMetaInfos.ToList();

            return new IoDeviceCapabilities(
                allItems.OfType<ProductMetaInfoDataStorage>().FirstOrDefault()?.DataStorage ?? false,
                allItems.OfType<ProductMetaInfoBlockParameter>().FirstOrDefault()?.BlockParameter ?? false,
                allItems.OfType<ProductMetaInfoParameterAccessLock>().FirstOrDefault()?.ParameterAccessLock ?? false,
                allItems.OfType<ProductMetaInfoDataStorageAccessLock>().FirstOrDefault()?.DataStorageAccessLock ?? false,
                allItems.OfType<ProductMetaInfoLocalParameterizationAccessLock>().FirstOrDefault()?.LocalParameterizationAccessLock ?? false
            );
        }
    }
}
