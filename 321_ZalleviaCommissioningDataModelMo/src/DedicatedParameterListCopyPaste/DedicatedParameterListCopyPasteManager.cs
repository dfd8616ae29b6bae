/*
 * Copies chosen parameters from data models into a UTF-8 payload, which goes onto the clipboard or
 * into a JSON file, and reads such payloads back to compare with target data models and apply
 * them. Initialize must run before any other call, because it builds the serializer that every
 * copy, export, paste and import path uses, with the plugin type and version given to the
 * constructor. Paste and import both go through LoadAndApplyData. It deserializes the payload,
 * filters the targets through an overridable compatibility check, builds comparison entries for
 * values that differ, awaits the derived class's compare dialog and applies the checked entries.
 * An entry whose parameter is accepted in more than one data model is applied to its own model;
 * all other entries are applied in one batch.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Enumerations;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste
{
    /// <summary>
    /// Derived classes must supply the compare dialog and the two identification strings written
    /// into every payload. The virtual members default to accepting every target data model and
    /// adding no metadata, related-parameter managers or middle header.
    /// </summary>
    public abstract class DedicatedParameterListCopyPasteManager : DisposableBase, IDedicatedParameterListCopyPasteManager
    {
        /// <summary>
        /// These four texts are shown by LoadAndApplyData when the compatibility check rejects all
        /// target data models or only some of them; derived classes may override them to match
        /// their own check.
        /// </summary>
        protected virtual string NoCompatibleTargetDataModelMessageBoxText =>
            LocalizedTexts.DedicatedParameterListCopyPasteManagerNoCompatibleTargetDataModelMessageBoxText;

        protected virtual string NoCompatibleTargetDataModelMessageBoxHeader =>
            LocalizedTexts.DedicatedParameterListCopyPasteManagerMessageBoxHeader;

        protected virtual string NotAllTargetDataModelsCompatibleMessageBoxText =>
            LocalizedTexts.DedicatedParameterListCopyPasteManagerNotAllTargetDataModelsCompatibleMessageBoxText;

        protected virtual string NotAllTargetDataModelsCompatibleMessageBoxHeader =>
            LocalizedTexts.DedicatedParameterListCopyPasteManagerNotAllTargetDataModelsCompatibleMessageBoxHeader;

        /// <summary>
        /// This is invoked anew each time it is used. When the delegate or its result is null,
        /// messages are skipped and export and import return without doing anything.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>
        /// Its value is passed to the serializer once, in Initialize, so it must be set before that
        /// call.
        /// </summary>
        public IMessenger Messenger { get; set; }

        public bool IsInitialized { get; private set; }

        private readonly string _pluginType;
        private readonly string _pluginVersion;
        /// <summary>
        /// This is null until Initialize runs, and the copy, export, comparison, paste and import
        /// paths all dereference it.
        /// </summary>
        private DedicatedParameterListCopyPasteSerializer _serializer;

        protected abstract Task<ImportOrPasteParametersCompareResult> ShowCompareDialog(
            IDedicatedParameterListCopyPasteData data,
            IEnumerable<IImportOrPasteParameterComparisonEntry> comparisonEntries,
            bool dataIsImportedFromFile);

        /// <summary>
        /// Copy and export evaluate this eagerly, once per call; the argument is a deferred,
        /// null-tolerant accessor for the current data models.
        /// </summary>
        protected abstract string GetNocCodeForSerialization(Func<IEnumerable<IDataModel>> dataModels);

        protected abstract string GetPartNumberForSerialization(Func<IEnumerable<IDataModel>> dataModels);

        protected DedicatedParameterListCopyPasteManager(string pluginType, string pluginVersion)
        {
            // A null plugin type or version fails here rather than later, when the serializer is
            // built.
            _pluginType = pluginType ?? throw new ArgumentNullException(nameof(pluginType));
            _pluginVersion = pluginVersion ?? throw new ArgumentNullException(nameof(pluginVersion));
        }

        public void Initialize()
        {
            // Repeated calls keep the first serializer, so changing Messenger after the first call
            // does not reach it.
            if (IsInitialized)
            {
                return;
            }

            _serializer = new(Messenger, _pluginType, _pluginVersion);

            IsInitialized = true;
        }

        public void SuspendNotifications()
        {
        }

        public void ResumeNotifications()
        {
        }

        /// <summary>
        /// May be overridden in derived class.
        /// </summary>
        protected virtual Dictionary<string, string> GetAdditionalInformationForSerialization(Func<IEnumerable<IDataModel>> dataModels)
        {
            // Null means the serializer gets no additional metadata.
            return null;
        }

        protected virtual IReadOnlyCollection<IDataModel> ValidateTargetDataModelsCompatibility(
            IReadOnlyCollection<IDataModel> dataModels,
            IDedicatedParameterListCopyPasteData data)
        {
            // By default every target is accepted. Returning null makes LoadAndApplyData show the
            // no-compatible message and stop. Returning fewer models than were passed shows a
            // warning and continues with only the returned models.
            return dataModels;
        }

        /// <inheritdoc/>
        public void CopyParametersToClipboard(
            INeedDataModels needDataModelsObject,
            IEnumerable<string> copyParameterAddressStrings)
        {
            // Each of the three lambdas fetches the data models separately, through
            // null-conditional calls, so a missing object or provider gives the overrides null
            // instead of throwing.
            var file = CreateData(
                needDataModelsObject,
                copyParameterAddressStrings,
                GetNocCodeForSerialization(() => needDataModelsObject?.DataModels?.Invoke()),
                GetPartNumberForSerialization(() => needDataModelsObject?.DataModels?.Invoke()),
                GetAdditionalInformationForSerialization(() => needDataModelsObject?.DataModels?.Invoke()));

            // A null result leaves the clipboard unchanged. The UTF-8 bytes are decoded back to
            // text because the clipboard stores Unicode text.
            if (file != null)
            {
                // The clipboard is set asynchronously on the main thread, so this method may
                // return before the clipboard holds the data.
                ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
                    SafeClipboard.SetText(Encoding.UTF8.GetString(file), TextDataFormat.UnicodeText));
            }
        }

        /// <inheritdoc/>
        public void PasteParametersFromClipboard(INeedDataModels needDataModelsObject)
        {
            // The task is discarded, so the caller cannot await the paste or observe its
            // exceptions.
            _ = PasteParametersFromClipboardAsync(needDataModelsObject);
        }

        protected virtual Task PasteParametersFromClipboardAsync(INeedDataModels needDataModelsObject)
        {
            return ApplicationDispatcher.InvokeAsyncOnMainThread(async () =>
            {
                // The clipboard must be read on the main thread. The text is re-encoded as UTF-8
                // so that the serializer gets the same byte format as CreateData produces and as
                // file import reads.
                var clipboardText = Clipboard.GetText(TextDataFormat.UnicodeText);
                var clipboardData = System.Text.Encoding.UTF8.GetBytes(clipboardText);

                await LoadAndApplyData(clipboardData, needDataModelsObject, false).ConfigureAwait(false);
            });
        }

        /// <inheritdoc/>
        public async Task ExportParametersToFileAsync(
            INeedDataModels needDataModelsObject,
            IEnumerable<string> copyParameterAddressStrings,
            string contextTitle)
        {
            var file = CreateData(
                needDataModelsObject,
                copyParameterAddressStrings,
                GetNocCodeForSerialization(() => needDataModelsObject?.DataModels?.Invoke()),
                GetPartNumberForSerialization(() => needDataModelsObject?.DataModels?.Invoke()),
                GetAdditionalInformationForSerialization(() => needDataModelsObject?.DataModels?.Invoke()));

            // Nothing was serialized, so no save dialog is shown.
            if (file == null)
            {
                return;
            }

            // CheckFileExists is false so the user can type a new file name; AddExtension with
            // DefaultExt appends .json when the name has no extension.
            var fileDialog = new FileDialog
            {
                Multiselect = false,
                CheckFileExists = false, // considered at OpenFileDialog
                AddExtension = true,
                DefaultExt = "json",
                Title = string.Format(LocalizedTexts.ExportParametersSaveFileDialogHeader, contextTitle),
                Filter = "json files (*.json)|*.json",
            };

            var toolHostDialogService = HostDialogService?.Invoke();
            if (toolHostDialogService == null)
            {
                return;
            }

            var result = await toolHostDialogService.ShowSaveFileDialogAsync(fileDialog).ConfigureAwait(false);
            // The file is written only when the dialog result is Ok; File.WriteAllBytes replaces
            // any existing file at that path.
            if (result == Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok)
            {
                File.WriteAllBytes(fileDialog.FileName, file);
            }
        }

        /// <inheritdoc/>
        public async Task ImportParametersFromFileAsync(
            INeedDataModels needDataModelsObject,
            string contextTitle)
        {
            // This check sits outside the try, so a null title reaches the caller, while every
            // later exception is caught below.
            if (contextTitle == null)
            {
                throw new ArgumentNullException(nameof(contextTitle));
            }

            // The empty catch swallows failures from the dialog, from reading the file and from
            // LoadAndApplyData, so a failed import ends without a message from this method.
            try
            {
                var fileDialog = new FileDialog
                {
                    Multiselect = false,
                    CheckFileExists = true, // considered at OpenFileDialog
                    DefaultExt = "json",
                    Title = string.Format(LocalizedTexts.ImportParametersLoadFileDialogHeader, contextTitle),
                    Filter = "json files (*.json)|*.json",
                };

                var toolHostDialogService = HostDialogService?.Invoke();
                if (toolHostDialogService == null)
                {
                    return;
                }

                var result = await toolHostDialogService.ShowOpenFileDialogAsync(fileDialog).ConfigureAwait(false);
                if (result != Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok)
                {
                    return;
                }

                // This calls the file-name overload, which marks the data as imported from a file.
                await PasteParametersFromClipboardAsync(fileDialog.FileName, needDataModelsObject)
                    .ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }

        protected virtual Task PasteParametersFromClipboardAsync(
            string fileName,
            INeedDataModels needDataModelsObject)
        {
            // The whole file is read into memory. The true argument lets the compare dialog know
            // the data came from a file, not from the clipboard.
            var clipboardData = File.ReadAllBytes(fileName);

            return LoadAndApplyData(clipboardData, needDataModelsObject, true);
        }

        /// <summary>
        /// The default null makes the union-unit lookup return null, related parameters return
        /// (null, null) and the outer header return null.
        /// </summary>
        protected virtual Func<IReadOnlyCollection<IParameterRelatedManager>> ParameterRelatedManagers => null;

        /// <summary>
        /// Managers are asked in collection order; null managers are skipped, and the first
        /// non-null unit definition wins.
        /// </summary>
        public IPhysicalUnitDefinition GetUnitDefinitionForUnionParameter(IParameter<object> parameter)
        {
            var managers = ParameterRelatedManagers?.Invoke();

            if (managers == null)
            {
                return null;
            }

            foreach (var manager in managers)
            {
                var unitDefinition = manager?.GetUnitDefinitionForUnionParameter(parameter);
                if (unitDefinition != null)
                {
                    return unitDefinition;
                }
            }

            return null;
        }

        /// <summary>
        /// The first manager that returns both a group and a parameter list wins; a result with
        /// only one of the two is ignored.
        /// </summary>
        public (string group, IEnumerable<IParameter> parameters) GetRelatedParameters(IParameter parameter)
        {
            var managers = ParameterRelatedManagers?.Invoke();

            if (managers == null)
            {
                return (null, null);
            }

            foreach (var manager in managers)
            {
                var paramaters =
                    manager?.GetRelatedParameters(parameter) ?? (null, null);

                if (paramaters.group != null && paramaters.parameters != null)
                {
                    return paramaters;
                }
            }

            return (null, null);
        }

        /// <summary>
        /// This yields one entry for each pair of data model and pasted parameter where the
        /// parameter resolves in that model and is user-writable or listed in the model's needed
        /// read-only addresses. It returns an empty sequence when the pasted data or its parameter
        /// list is null.
        /// </summary>
        public IEnumerable<IImportOrPasteParameterComparisonEntry> GetPasteClipboardParameterComparisonEntriesFromData(
            IDedicatedParameterListCopyPasteData pastedData,
            IEnumerable<IDataModel> dataModels)
        {
            if (pastedData == null)
            {
                return Enumerable.Empty<IImportOrPasteParameterComparisonEntry>();
            }

            var dedicatedParameters = pastedData.GetParameters();
            if (dedicatedParameters == null)
            {
                return Enumerable.Empty<IImportOrPasteParameterComparisonEntry>();
            }

            var parametersWithComparison = new List<IImportOrPasteParameterComparisonEntry>();

            var dms = dataModels.ToList();
            var entriesInMultipleDataModels = new Dictionary<string, List<IDataModel>>();

            // The first pass runs only when there are several models. For each pasted ParameterID
            // it records the models that accept it. If a ParameterID appears twice in the pasted
            // data, its list is reset, so only the last occurrence counts.
            if (dms.Count > 1)
            {
                foreach (var dedicatedParameter in dedicatedParameters)
                {
                    var parameterID = dedicatedParameter.ParameterID;
                    entriesInMultipleDataModels[parameterID] = new List<IDataModel>();

                    foreach (var dm in dms)
                    {
                        // Resolving against a single-element array shows whether this particular
                        // model contains the parameter.
                        var parameter = _serializer.GetParameterFromDedicatedParameter(dedicatedParameter, new[] { dm }).parameter;

                        if (parameter != null)
                        {
                            // This writability rule must match the one in the second pass;
                            // otherwise the counts would not agree with the entries created.
                            if (!parameter.IsUserWritable && !(dm.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(parameter.ParameterAddress) ?? false))
                            {
                                continue;
                            }

                            entriesInMultipleDataModels[parameterID].Add(dm);
                        }
                    }
                }
            }

            // The data model is the outer loop, so entries come out grouped by model, in model
            // order.
            foreach (var dataModel in dms)
            {
                foreach (var dedicatedParameter in dedicatedParameters)
                {
                    var parameter = _serializer.GetParameterFromDedicatedParameter(dedicatedParameter, new[] { dataModel }).parameter;

                    if (parameter != null)
                    {
                        if (!parameter.IsUserWritable && !(dataModel?.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(parameter.ParameterAddress) ?? false))
                        {
                            continue;
                        }

                        // The arguments are the decimal separator of the pasted data, the data
                        // type as the model sees it, the union unit from the managers, the model's
                        // current unit for the pasted quantity, and the pasted unit, looked up by
                        // quantity and unit ID. Either unit is null when its quantity or unit is
                        // not found.
                        var comparisonEntry = new ImportOrPasteParameterComparisonEntry(
                            parameter,
                            dedicatedParameter,
                            pastedData.NumberDecimalSeparator,
                            dedicatedParameter.GetDataTypeFromDataModel(dataModel, parameter),
                            GetUnitDefinitionForUnionParameter(parameter as IParameter<object>),
                            dataModel?.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(
                                dataModel.GetPhysicalQuantities()
                                    ?.FirstOrDefault(pq => pq?.Id == dedicatedParameter.QuantityId)),
                            dataModel
                                ?.GetPhysicalQuantities()
                                ?.FirstOrDefault(pq => pq?.Id == dedicatedParameter.QuantityId)
                                ?.UnitDefinitions
                                ?.FirstOrDefault(pu => pu.Id == dedicatedParameter.UnitId)
                            ,
                            GetOuterHeaderName(dataModel, parameter, dedicatedParameter),
                            GetMiddleHeaderName(dataModel, parameter, dedicatedParameter));

                        // An entry is tagged with its model only when at least two models accept
                        // the parameter. For example, if parameter P resolves in models A and B,
                        // it gets two entries, one tagged A and one tagged B. If it resolves only
                        // in A, its single entry stays untagged and is applied in the batch.
                        if (entriesInMultipleDataModels.ContainsKey(dedicatedParameter.ParameterID) &&
                            entriesInMultipleDataModels[dedicatedParameter.ParameterID].Count > 1)
                        {
                            comparisonEntry.DataModel = dataModel;
                        }
                        parametersWithComparison.Add(comparisonEntry);
                    }
                }
            }

            return parametersWithComparison;
        }

        /// <summary>
        /// GetRelatedParameters already loops over the managers itself, so this loop only repeats
        /// that call for each non-null manager. The result is the same group whenever at least one
        /// manager is non-null.
        /// </summary>
        protected virtual string GetOuterHeaderName(
            IDataModel dataModel,
            IParameter parameter,
            IDedicatedParameterCopyPasteData dedicatedParameter)
        {
            var managers = ParameterRelatedManagers?.Invoke();

            if (managers == null)
            {
                return null;
            }

            foreach (var manager in managers)
            {
                var result = GetRelatedParameters(parameter);
                if (manager != null && result.group != null && result.parameters != null)
                {
                    return result.group;
                }
            }

            return null;
        }

        protected virtual string GetMiddleHeaderName(
            IDataModel dataModel,
            IParameter parameter,
            IDedicatedParameterCopyPasteData dedicatedParameter)
        {
            return null;
        }

        /// <returns>Returns file content as UTF-8 bytes.</returns>
        private byte[] CreateData(
            INeedDataModels needDataModelsObject,
            IEnumerable<string> copyParameterAddressStrings,
            string nocCode,
            string partNumber,
            Dictionary<string, string> additionalMetaInformation = null)
        {
            // A null address sequence gives an empty pool. Null addresses are dropped, and
            // Distinct removes repeats before serialization; for example, ["A", null, "A", "B"]
            // becomes ["A", "B"].
            var copyParameterAddressStringsPool = new List<string>();

            var copyParameterAddressStringList = copyParameterAddressStrings?
                .Where(x => x != null)
                .Select(x => x.ToString())
                .ToList();

            if (copyParameterAddressStringList != null)
            {
                copyParameterAddressStringsPool.AddRange(copyParameterAddressStringList);
            }

            // GetUnitDefinitionForUnionParameter is passed as a callback so that the serializer
            // can resolve units for union parameters through the related managers.
            return _serializer.CreateData(needDataModelsObject.DataModels?.Invoke(),
                copyParameterAddressStringsPool.Distinct(),
                nocCode,
                partNumber,
                GetUnitDefinitionForUnionParameter,
                additionalMetaInformation);
        }

        private async Task LoadAndApplyData(
            byte[] dataBytes,
            INeedDataModels needDataModelsObject,
            bool dataIsImportedFromFile)
        {
            // A null result means the bytes could not be read as a payload, so the user sees the
            // invalid-content message.
            var data = _serializer.LoadData(dataBytes);

            if (data == null)
            {
                ShowMessageDialog(
                    LocalizedTexts.DedicatedParameterListCopyPasteManagerClipboardContentInvalidMessageBoxText,
                    LocalizedTexts.DedicatedParameterListCopyPasteManagerMessageBoxHeader);

                return;
            }

            var dataModels = needDataModelsObject?.DataModels?.Invoke()?.ToList();

            if (dataModels == null)
            {
                ShowMessageDialog(
                    LocalizedTexts.DedicatedParameterListCopyPasteManagerNoDataModelsMessageBoxText,
                    LocalizedTexts.DedicatedParameterListCopyPasteManagerMessageBoxHeader);

                return;
            }

            var validatedDataModels = ValidateTargetDataModelsCompatibility(dataModels, data);

            if (validatedDataModels == null)
            {
                ShowMessageDialog(
                    NoCompatibleTargetDataModelMessageBoxText,
                    NoCompatibleTargetDataModelMessageBoxHeader);

                return;
            }

            // The warning is awaited, so the user dismisses it before the comparison appears.
            // Processing then continues with only the compatible models.
            if (validatedDataModels.Count < dataModels.Count)
            {
                var messageDialogTask = HostDialogService?.Invoke()?.ShowMessageDialogAsync(
                    NotAllTargetDataModelsCompatibleMessageBoxText,
                    NotAllTargetDataModelsCompatibleMessageBoxHeader);

                if (messageDialogTask != null)
                {
                    await messageDialogTask.ConfigureAwait(false);
                }
            }

            // Reporting is suspended for the whole comparison and apply, and the finally block
            // resumes it with the same token, even when an exception is thrown.
            var suspendToken = needDataModelsObject.SuspendAddDictionaryParameterReporting();
            try
            {

            // Only entries whose new value differs are kept. When none remain, the user is told
            // that there is nothing to paste.
            var parametersWithComparison = GetPasteClipboardParameterComparisonEntriesFromData(data, validatedDataModels)
                .Where(entry => entry.NewValueIsDifferent == true).ToList();

            if (parametersWithComparison.Any())
            {
                var compareResult = await ShowCompareDialog(data, parametersWithComparison, dataIsImportedFromFile)
                    .ConfigureAwait(false);

                // Any result other than Apply discards the pasted data without changing a model.
                if (compareResult.ResultValue == ImportOrPasteParametersCompareResultValue.Apply)
                {
                    var resultCheckedComparisonEntries = compareResult.CheckedComparisonEntries.ToList();
                    // Entries tagged with a DataModel are applied one by one to their own model.
                    // The remaining checked entries go to the serializer in one call, together
                    // with all validated models.
                    var entriesInMultipleDataModels = resultCheckedComparisonEntries.Where(entry =>
                        entry.DataModel is not null).ToList();
                    var parametersInOneDataModel =
                        resultCheckedComparisonEntries.Where(item => !entriesInMultipleDataModels.Contains(item));

                    // The hook receives every checked entry before any value is written.
                    BeforeApplySelectedPastedParameterData(compareResult.CheckedComparisonEntries);

                    var failedParameters = new List<string>();

                    if (parametersInOneDataModel.Any())
                    {
                        _serializer.ApplyData(parametersInOneDataModel
                                .Select(x => x.DedicatedParameterCopyPasteData)
                                .ToList(),
                            data.NumberDecimalSeparator,
                            validatedDataModels,
                            out var failed);
                        // Failures reported by the batch are added to the same list as per-model
                        // failures, so the user gets a single combined message.
                        failedParameters.AddRange(failed);
                    }

                    foreach (var parameterComparisonEntry in entriesInMultipleDataModels)
                    {
                        var dedicatedData = parameterComparisonEntry.DedicatedParameterCopyPasteData;
                        if (dedicatedData != null &&
                            !_serializer.ApplyOneDataItem(dedicatedData, data.NumberDecimalSeparator, parameterComparisonEntry.DataModel))
                        {
                            // A per-model failure is recorded as the entry's address text.
                            failedParameters.Add(parameterComparisonEntry.Address.ToString());
                        }
                    }

                    if (failedParameters.Any())
                    {
                        ShowMessageDialog(
                            string.Join(Environment.NewLine, failedParameters),
                            LocalizedTexts.DedicatedParameterListCopyPasteManagerMessageBoxHeader);
                    }
                }
            }
            else
            {
                ShowMessageDialog(
                    LocalizedTexts.DedicatedParameterListCopyPasteManagerNoParametersToPasteMessageBoxText,
                    LocalizedTexts.DedicatedParameterListCopyPasteManagerMessageBoxHeader);
            }

            }
            finally
            {
                needDataModelsObject.ResumeAddDictionaryParameterReporting(suspendToken);
            }
        }

        protected virtual void BeforeApplySelectedPastedParameterData(IEnumerable<IImportOrPasteParameterComparisonEntry> resultCheckedComparisonEntries)
        {
        }

        /// <summary>
        /// The dialog task is not awaited, so the caller goes on before the message is closed,
        /// unlike the compatibility warning, which LoadAndApplyData awaits.
        /// </summary>
        private void ShowMessageDialog(string messageBoxText, string headerText)
        {
            var toolHostDialogService = HostDialogService?.Invoke();
            toolHostDialogService?.ShowMessageDialogAsync(
                messageBoxText,
                headerText,
                // The dialog contract has no debug icon; the messages are shown as information.
                Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Information,
                DialogButtons.Ok);
        }
    }
}
