using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.CPX_AP.Data.DataStore
{
    /// <summary>
    /// Save/load and copy/paste serializer for these devices. It picks the variant definition
    /// before saved or pasted values are applied.
    /// </summary>
    public class ApDataModelsSerializer : DataModelsSerializer
    {
        private static readonly ILogAdapter Logger =
            LogInstances.Manager.GetLogger(nameof(ApDataModelsSerializer));

        private readonly ILazyRequest<IApDeviceDescriptionProxy> _apDeviceDescriptionProxy;

        public ApDataModelsSerializer(ILazyRequest<IMessenger> messenger, ILazyRequest<IApDeviceDescriptionProxy> apDeviceDescriptionProxy,
            string pluginType, string pluginVersion) : base(messenger.Value, pluginType, pluginVersion)
        {
            _apDeviceDescriptionProxy = apDeviceDescriptionProxy ?? throw new ArgumentNullException(nameof(apDeviceDescriptionProxy));
        }

        protected override string GetPartNumber(IDataModel dataModel)
        {
            return dataModel.GetPartNumber();
        }

        protected override string GetOrderCode(IDataModel dataModel)
        {
            return dataModel.GetOrderCode();
        }

        /// <summary>
        /// The variant is chosen in this order: the numeric variant address, then the module code
        /// stored in the variant switch parameter, then the product's default variant.
        /// </summary>
        protected override void BeforeApplySavedParameterData(IDataModel dataModel, string variantAddressText,
            int dataModelIndex, IReadOnlyList<IParameterSaveLoadData> data,
            int? baseDataModelIndex)
        {
            if (dataModel == null)
                return;
            // Set VariantDefinition
            var finalModuleCode = ParseVariantAddressText(variantAddressText);
            IVariantDefinition variantDefinition;

            if (finalModuleCode != null)
            {
                // GetVariantDefinition throws if no variant has this module code; there is no
                // fallback to the default here.
                variantDefinition = GetVariantDefinition(dataModel, finalModuleCode.Value);
            }
            else
            {
                Logger.Info("Attempting to get module code from variant switch parameter.");
                var varSwitchParameterInfo = GetVariantSwitchParameterInfo(dataModel);
                var switchParamAddress = varSwitchParameterInfo?.Address?.ToString();
                // If the model has no variant switch parameter, the address is null and this
                // matches only saved entries whose address is also null.
                var switchParamSaveLoadData = data.FirstOrDefault(x => x.Address == switchParamAddress);
                var moduleCodeOfSavedData = switchParamSaveLoadData?.GetModuleCode();

                if (moduleCodeOfSavedData != null)
                {
                    variantDefinition = GetVariantDefinition(dataModel, moduleCodeOfSavedData.Value);
                }
                else
                {
                    Logger.Info($"Could not get module code from variant switch parameter. Fallback to default variant definition.");
                    variantDefinition = dataModel.ProductDefinition.GetDefaultVariantDefinition();
                }
            }
            // The variant must be set before the legacy preprocessing, which works against this
            // data model.
            dataModel.VariantDefinition = variantDefinition;

            // load data with legacy application data, will preprocess the saved data so that the standard logic afterwards can handle the result
            LegacyParameterAddressPreprocessor.ProcessParameters(dataModel, data);
        }

        /// <summary>
        /// Same order as for saved data, but the default fallback uses the "Default" product
        /// definition and the module code is read according to dataState.
        /// </summary>
        protected override void BeforeApplyCopiedParameterData(IDataModel dataModel, string variantAddressText,
            int dataModelIndex, IReadOnlyList<ParameterCopyPasteData> data,
            DataState dataState, int? baseDataModelIndex)
        {
            if (dataModel == null)
                return;

            var finalModuleCode = ParseVariantAddressText(variantAddressText);

            if (finalModuleCode != null)
            {
                dataModel.VariantDefinition = GetVariantDefinition(dataModel, finalModuleCode.Value);
                return;
            }
            
            Logger.Info("Attempting to get module code from variant switch parameter.");
            var varSwitchParameterInfo = GetVariantSwitchParameterInfo(dataModel);
            // Unlike the saved-data path, this throws a null reference if there is no variant
            // switch parameter, because Address is read without a null check.
            var switchParamCopyPasteData = data.FirstOrDefault(x => Equals(x.Address, varSwitchParameterInfo?.Address.ToString()));
            var moduleCodeOfCopiedData = switchParamCopyPasteData?.GetModuleCode(dataState);

            if (moduleCodeOfCopiedData != null)
            {
                dataModel.VariantDefinition = GetVariantDefinition(dataModel, moduleCodeOfCopiedData.Value);
                return;
            }

            Logger.Info($"Could not get module code from variant switch parameter. Fallback to default variant definition.");
            dataModel.VariantDefinition = dataModel.GetProductDefinitionByProductDescriptionKey("Default").GetDefaultVariantDefinition();
        }

        /// <summary>
        /// Returns null for text that is not a plain unsigned integer, including null or empty
        /// text, and signals the caller to fall back.
        /// </summary>
        private static uint? ParseVariantAddressText(string variantAddressText)
        {
            try
            {
                return uint.Parse(variantAddressText);
            }
            catch (Exception exception)
            {
                Logger.Info($"Unable to parse variant address: {variantAddressText}.´", exception);
            }
            return default;
        }

        private static IParameterDefinition GetVariantSwitchParameterInfo(IDataModel dataModel)
        {
            var parameterDefinitions = dataModel.GetParameterDefinitions();
            if (parameterDefinitions == null)
            {
                return null;
            }

            return parameterDefinitions.FirstOrDefault(x => x.IsVariantSwitchParameter());
        }

        /// <summary>
        /// Throws rather than returning null, so an unknown module code stops the load instead of
        /// falling through to the default variant.
        /// </summary>
        private static IVariantDefinition GetVariantDefinition(IDataModel dataModel, uint moduleCode)
        {
            var variantDefinition = dataModel.GetVariantDefinitions().FirstOrDefault(x => x.GetModuleCode() == moduleCode);
            if (variantDefinition == null)
            {
                throw new Exception($"Could not find variant definition for module code {moduleCode}");
            }

            return variantDefinition;
        }

        protected override string GetProductDefinitionFileExtension()
        {
            return @"json";
        }

        protected override IDataModel CreateDataModel(string dataModelTypeKey,
            IEnumerable<(string, uint, string)> productDefinitionInitInfo,
            IDataModel baseDataModel)
        {
            // The legacy setup runs on every new model but changes only those that
            // IsLegacyDataModel recognizes.
            var dataModel = new ApDeviceDataModel(baseDataModel);

            #region CPXAP.SPS.LEGACY_IMPORT
            // manual initialization in case it's a legacy project
            InitializeDataModelIfLegacyProject(dataModel, productDefinitionInitInfo);
            #endregion

            return dataModel;
        }

        #region CPXAP.SPS.LEGACY_IMPORT

        /// <summary>
        /// The model is initialized and gets its messenger before the description container is
        /// attached.
        /// </summary>
        private void InitializeDataModelIfLegacyProject(ApDeviceDataModel dataModel,
            IEnumerable<(string productDescriptionKey, uint partialAddress, string loadData)> valueTuples)
        {
            var (orderCode, deviceDescriptionFileVersion, productDefinitionKey) = ExtractRelevantDeviceInfo(valueTuples);

            if (!IsLegacyDataModel(orderCode, deviceDescriptionFileVersion, productDefinitionKey))
                return;

            Logger.Info("Manually initializing legacy datamodel.");

            if (_apDeviceDescriptionProxy == null)
                throw new InvalidOperationException("Ap Device Description Proxy is not initialized.");

            dataModel.Messenger = Messenger;
            dataModel.Initialize();

            // CPXAP.SPS.LEGACY_IMPORT: In a legacy solution, this may cause wrong hyperlinks for manuals. Nevertheless we currently see no alternative if it turns out that this is becoming a problem.
            var apDevDesc = _apDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(orderCode, CultureInfo.CurrentUICulture);
            // No null check on apDevDesc here: if no description matches the order code, this
            // throws.
            dataModel.SetProductDescriptionDataContainer(apDevDesc.DefaultOrderCode, productDefinitionKey, new DataContainerBuffer(apDevDesc.FileName, apDevDesc.RawData));
        }

        /// <summary>
        /// Determines if the data mode to be imported is a legacy data model. A legacy data model is recognized when all parameters
        /// (order code, device description file version, product definition key) contain a value.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="deviceDescriptionFileVersion">The device description file version.</param>
        /// <param name="productDefinitionKey">The product definition key.</param>
        /// <returns>Whether or not the imported data model is a legacy one.</returns>
        private static bool IsLegacyDataModel(string orderCode, string deviceDescriptionFileVersion, string productDefinitionKey) =>
               orderCode != null && deviceDescriptionFileVersion != null && productDefinitionKey != null;

        /// <summary>
        /// Extracts the order code, device description file version and product definition key from the passed items.
        /// </summary>
        /// <param name="valueTuples">The tuples to extract the information from.</param>
        /// <returns>
        /// A <see cref="ValueTuple{string, string, string}"/>, containing the order code (first item), the device description file version (second item) and the product definition key (third item).
        /// </returns>
        private (string, string, string) ExtractRelevantDeviceInfo(IEnumerable<(string productDescriptionKey, uint partialAddress, string loadData)> valueTuples)
        {
            // Pick the latest tuple, as it contains the correct product definition key
            var maxPartialAddress = valueTuples?.OrderByDescending(x => x.partialAddress).FirstOrDefault(x => !string.IsNullOrEmpty(x.loadData));

            // Specified by format in saved data API spec C#
            // orderCode;DeviceDescriptionFileVersion;ProductDefinitionraw
            var extractedData = maxPartialAddress?.loadData?.Split(';');
            // Fields are separated by ';'. Index 2 is taken as the file version; with fewer than
            // three fields this indexing throws.
            var orderCode = extractedData?[0];
            var deviceDescriptionFileVersion = extractedData?[2];
            return (orderCode, deviceDescriptionFileVersion, maxPartialAddress?.productDescriptionKey);
        }

        /// <summary>
        /// Returns Default for any key that does not name a FileSource member.
        /// </summary>
        private FileSource GetFileSourceOrDefault(string productDefinitionKey)
        {
            if (Enum.TryParse(productDefinitionKey, out FileSource fileSource))
            {
                return fileSource;
            }
            return FileSource.Default;
        }

        #endregion CPXAP.SPS.LEGACY_IMPORT
    }
}
