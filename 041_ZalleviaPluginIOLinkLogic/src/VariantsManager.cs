/*
 * Keeps a cached variant definition in step with the one the IODD data model currently exposes,
 * and whenever a variant is present writes its name into a blank product-name parameter and its
 * address into the product-id parameter. The data model is fetched fresh through the supplied
 * delegate on every Update, and Initialize runs Update once and then suppresses later Initialize
 * calls.
 */
using System;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.IOLink.Logic
{
    public class VariantsManager
    {
        private readonly Func<IoddDataModel> _getDataModel;
        private IVariantDefinition _currentVariantDefinition;

        public VariantsManager(Func<IoddDataModel> getDataModel)
        {
            _getDataModel = getDataModel;
        }

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// hasChanged is true whenever a variant is present, even if it equals the cached one, and
        /// when a cached variant has just been cleared; it is false only when no variant was cached
        /// and none is present now.
        /// </summary>
        public void Update(out bool hasChanged)
        {
            hasChanged = true;
            var dataModel = _getDataModel();
            var newVariantDefinition = dataModel.VariantDefinition;
            if (newVariantDefinition == null)
            {
                if (_currentVariantDefinition != null)
                {
                    _currentVariantDefinition = null;
                    return;
                }

                hasChanged = false;
                return;
            }

            _currentVariantDefinition = newVariantDefinition;
            var productName = dataModel.GetParameter(IoddParameterAddresses.ProductNameParameterAddress, true);
            var productId = dataModel.GetParameter(IoddParameterAddresses.ProductIdParameterAddress, true);
            // The name is copied only when the parameter exists and its text is blank, so a name
            // already set on the device is kept.
            if (String.IsNullOrWhiteSpace(productName?.DefaultText) && productName != null)
            {
                productName.SetAs(newVariantDefinition.Name.DefaultValue);
            }
            if (productId == null)
            {
                return;
            }

            productId.SetAs(newVariantDefinition.Address.ToString());
        }

        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }

            Update(out _);
            IsInitialized = true;
        }
    }
}
