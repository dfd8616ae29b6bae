using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.DataSerialization;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.ProductDefinition;

namespace Zallevia.Plugin.IOLink.Logic.FileHandlers
{
    // Saves and loads the IO-Link device's data model (one IODD device) with the plug-in's data, for
    // IOLinkToolDataService.
    internal class IOLinkDataModelsSerializer : DataModelsSerializer
    {
        public IOLinkDataModelsSerializer(IMessenger messenger, string pluginType, string pluginVersion)
            : base(messenger, pluginType, pluginVersion)
        {
        }

        protected override string GetPartNumber(IDataModel dataModel)
        {
            return dataModel?.GetProductMetaInfoPartNumbers(Logic.ProductDescriptionKey)?.FirstOrDefault();
        }

        protected override string GetOrderCode(IDataModel dataModel)
        {
            return dataModel?.GetProductMetaInfoOrderCodes(Logic.ProductDescriptionKey)?.FirstOrDefault();
        }

        // The variant is saved under its address text (an IODD variant is addressed by its product ID).
        protected override void BeforeApplySavedParameterData(IDataModel dataModel, string variantAddressText,
            int dataModelIndex, IReadOnlyList<IParameterSaveLoadData> data, int? baseDataModelIndex)
        {
            SelectVariant(dataModel, variantAddressText);
        }

        protected override void BeforeApplyCopiedParameterData(IDataModel dataModel, string variantAddressText,
            int dataModelIndex, IReadOnlyList<ParameterCopyPasteData> data, DataState dataState, int? baseDataModelIndex)
        {
            SelectVariant(dataModel, variantAddressText);
        }

        protected override IDataModel CreateDataModel(string dataModelTypeKey,
            IEnumerable<(string, uint, string)> productDefinitionInitInfo, IDataModel baseDataModel)
        {
            return new IoddDataModel(productDefinitionInitInfo.Select(x => (x.Item1, x.Item2)), baseDataModel);
        }

        private static void SelectVariant(IDataModel dataModel, string variantAddressText)
        {
            var variant = dataModel?.GetVariantDefinitions()?.FirstOrDefault(x => x.Address?.ToString() == variantAddressText);
            if (variant != null)
            {
                dataModel.VariantDefinition = variant;
            }
        }
    }
}
