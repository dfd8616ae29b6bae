/*
 * Turns one product into a catalog generation result. Generate derives a catalog item state from
 * the order information and ignores the product when no state results or its engineering data
 * failed. Active generic items are downgraded to hidden, and CatalogItemFactory then builds the
 * entries. Failures inside the try block are stored on the result instead of thrown.
 */
using System;
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class CatalogProductGeneratorV2 : ICatalogProductGenerator
    {
        private readonly CatalogItemFactory _catalogItemFactory;

        public CatalogProductGeneratorV2(CatalogItemFactory catalogItemFactory)
        {
            _catalogItemFactory = catalogItemFactory;
        }

        public ICatalogProductGenerationResult<ICatalogProductGenerationData> Generate(ProductInfo productInfo)
        {
            // Order code and empty data are set before the try block, so an exception from
            // GetOrderCode reaches the caller rather than the result.
            var productGenerationResult = new ProductGenerationResult<CatalogProductGenerationData>
            {
                OrderCode = productInfo.GetOrderCode(),
                Data = new CatalogProductGenerationData()
            };

            try
            {
                productGenerationResult.Data.EngineeringProductData = productInfo.EngineeringProductData;
                productGenerationResult.ApddFileName = productInfo.ApddFileName;

                var catalogItemState = GetCatalogItemState(productInfo);

                // Both conditions lead to the same ignored result. IgnoreCatalogEntry then picks
                // Error or Warning from the engineering data result.
                if (!catalogItemState.HasValue || !productInfo.EngineeringProductDataResult.Succeeded)
                {
                    IgnoreCatalogEntry(productInfo, productGenerationResult);
                    return productGenerationResult;
                }

                if (HideGeneralizedCatalogItems(productInfo, catalogItemState.Value))
                {
                    catalogItemState = CatalogItemState.ActiveHidden;
                }

                // If building the entries throws, Type is never set to Success here and the
                // exception is recorded below.
                productGenerationResult.Data.CatalogItemData = _catalogItemFactory.CreateCatalogItemData(productInfo, catalogItemState.Value);
                productGenerationResult.Type = ResultType.Success;
            }
            catch (Exception exception)
            {
                productGenerationResult.Exception = exception;
            }

            return productGenerationResult;
        }

        private static CatalogItemState? GetCatalogItemState(ProductInfo productInfo)
        {
            // The status number comes from the configurator code, is cast to a development state
            // and then mapped to a catalog state. A state outside the mapped ones gives null and
            // so an ignored entry.
            var deviceDevelopmentStatus = GetDeviceDevelopmentStatus(productInfo);
            var deviceDevelopmentState = DeviceDevelopmentStateHelper.CreateDeviceDevelopmentState(deviceDevelopmentStatus);
            return DeviceDevelopmentStateHelper.CreateCatalogItemState(deviceDevelopmentState);
        }

        private static ushort GetDeviceDevelopmentStatus(ProductInfo productInfo)
        {
            // Only the exact code PB selects 30; any other code, null included, selects 50.
            return productInfo.GetOrderInformation().ConfiguratorCode == "PB"
                ? (ushort) 30
                : (ushort) 50;
        }

        private static void IgnoreCatalogEntry(ProductInfo productInfo, ProductGenerationResult<CatalogProductGenerationData> productGenerationResult)
        {
            productGenerationResult.IsIgnored = true;
            // An error counts only when it has a message. An error without a message, or any other
            // result type, becomes a warning. Both branches wrap the message in an exception.
            if (productInfo.EngineeringProductDataResult.Type == ResultType.Error && !string.IsNullOrEmpty(productInfo.EngineeringProductDataResult.Message))
            {
                productGenerationResult.Type = ResultType.Error;
                productGenerationResult.Exception = new Exception(productInfo.EngineeringProductDataResult.Message ?? "");
            }
            else
            {
                productGenerationResult.Type = ResultType.Warning;
                productGenerationResult.Exception = new Exception(productInfo.EngineeringProductDataResult.Message ?? "");
            }
        }

        private static bool HideGeneralizedCatalogItems(ProductInfo productInfo, CatalogItemState catalogItemState)
        {
            // for catalog items that can be configured check if device is handled as generic or exact with ignore flag
            // generic items are treated with lower priority and are hidden if the exact orderCode (ProductInfo.IsGeneric) is present
            // device for simulation are never hidden
            return catalogItemState == CatalogItemState.Active &&
                   productInfo.HasAlternativeOrderInformation() &&
                   !productInfo.IgnoreAlternativeOrderInfo() &&
                   productInfo.OrderCode.Equals(productInfo.GetDefaultOrderCode())
                ;
        }
    }
}
