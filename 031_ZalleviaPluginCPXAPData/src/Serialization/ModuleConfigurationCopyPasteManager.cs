/*
 * Adapts the shared dedicated parameter list copy-paste base for a single module. It supplies the
 * serializer that parses copied bytes, shows the import or paste comparison dialog through the
 * dialog manager, and provides the order code and part number stored with copied data. Those two
 * values come from the one data model the provider returns, and any other count is rejected. On
 * paste or import, target models are kept only when both codes equal those in version 1.0 data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;

namespace Zallevia.Plugin.CPX_AP.Data.Serialization
{
    public class ModuleConfigurationCopyPasteManager
            : DedicatedParameterListCopyPasteManager, IModuleConfigurationCopyPasteManager
    {
        private readonly IDialogManager _dialogManager;
        private readonly DedicatedParameterListCopyPasteSerializer _parameterSerializer;

        public ModuleConfigurationCopyPasteManager(string pluginType, string pluginVersion, DedicatedParameterListCopyPasteSerializer serializer, IDialogManager dialogManager)
            : base(pluginType, pluginVersion)
        {
            _dialogManager = dialogManager ?? throw new ArgumentNullException(nameof(dialogManager));
            _parameterSerializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        /// <summary>
        /// Exposes the serializer's parsing so callers can inspect clipboard bytes without pasting;
        /// ModuleConfigurationSerializer casts the result to the version 1.0 type.
        /// </summary>
        public IDedicatedParameterListCopyPasteData LoadData(byte[] copiedDataBytes)
        {
            return _parameterSerializer.LoadData(copiedDataBytes);
        }

        protected override async Task<ImportOrPasteParametersCompareResult> ShowCompareDialog(
                    IDedicatedParameterListCopyPasteData data,
                    IEnumerable<IImportOrPasteParameterComparisonEntry> comparisonEntries,
                    bool dataIsImportedFromFile)
        {
            return await _dialogManager.ShowImportOrPasteCompareDialogAsync(data, comparisonEntries, dataIsImportedFromFile);
        }

        /// <summary>
        /// Called by the base class when serializing; GetCheckFirstDataModel throws unless exactly
        /// one model is supplied.
        /// </summary>
        protected override string GetNocCodeForSerialization(Func<IEnumerable<IDataModel>> dataModels)
        {
            IDataModel dataModel = GetCheckFirstDataModel(dataModels);
            return dataModel.GetOrderCode();
        }

        protected override string GetPartNumberForSerialization(Func<IEnumerable<IDataModel>> dataModels)
        {
            IDataModel dataModel = GetCheckFirstDataModel(dataModels);
            return dataModel.GetPartNumber();
        }

        /// <summary>
        /// Returns null rather than an empty list when the data is not version 1.0 or no model
        /// matches. For example, models coded A/1 and B/2 against data A/1 yield only the first.
        /// </summary>
        protected override IReadOnlyCollection<IDataModel> ValidateTargetDataModelsCompatibility(IReadOnlyCollection<IDataModel> dataModels, IDedicatedParameterListCopyPasteData data)
        {
            if (!(data is DedicatedParameterListCopyPasteDataV1_0 dataV10))
                return null;

            // When the codes are missing, both sides compare against null, so only
            // models whose codes are null would match.
            var filtered = dataModels.Where(dm => dm.GetOrderCode() == dataV10.NocCode && dm.GetPartNumber() == dataV10.PartNumber).ToList();

            if (filtered.Any())
                return filtered;

            return null;
        }

        private static IDataModel GetCheckFirstDataModel(Func<IEnumerable<IDataModel>> dataModels)
        {
            if (dataModels == null)
                throw new ArgumentNullException(nameof(dataModels), "A data model shell be provided to ModuleConfigurationCopyPasteManager.");

            // The delegate is invoked once and its result is materialized, so the sequence is not
            // enumerated twice. A null result, zero models or several models all raise the same
            // ArgumentException.
            var models = dataModels()?.ToList();
            if (models == null || models.Count != 1)
                throw new ArgumentException("Only one data model is allowed for copying to clipboard.");

            return models.First();
        }
    }
}
