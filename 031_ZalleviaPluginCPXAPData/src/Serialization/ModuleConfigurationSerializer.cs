/*
 * Connects module-level copy, paste, save and load actions to the copy-paste manager and the data
 * model serializer. Parameter copying sends the module's parameter addresses to the manager's
 * clipboard copy. InvalidateClipboardContents reads the clipboard text back, records the order
 * code and part number found there, and reports whether they changed. CanPasteModuleParameters
 * compares targets against those recorded codes, so it reflects the clipboard only as of the last
 * InvalidateClipboardContents call. Whole-configuration copy and paste instead use an in-memory
 * DataModelCopyPasteData built from the module's product definition containers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0.Data;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Common.Contract.Log;
using static System.Text.Encoding;

namespace Zallevia.Plugin.CPX_AP.Data.Serialization
{
    public sealed class ModuleConfigurationSerializer : IModuleConfigurationSerializer
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(ModuleConfigurationSerializer));
        private readonly IMessenger _messenger;
        private readonly IDataModelManager _dataModelManager;
        private readonly IDataModelSerializerCopyPaste _copyPasteSerializer;
        private readonly IModuleConfigurationCopyPasteManager _copyPasteManager;
        /// <summary>
        /// Codes read by the last InvalidateClipboardContents; they are empty until that runs, or
        /// when the clipboard could not be parsed.
        /// </summary>
        private string _currentOrderCode = "";
        private string _currentPartNumber = "";

        public ModuleConfigurationSerializer(IMessenger messenger, IDataModelManager dataModelManager, IDataModelSerializerCopyPaste serializer,
                                                IModuleConfigurationCopyPasteManager copyPasteManager)
        {
            _messenger = messenger;
            _dataModelManager = dataModelManager;
            _copyPasteSerializer = serializer;
            _copyPasteManager = copyPasteManager;
        }

        public void CopyModuleParameters(IDataModel source)
        {
            // The address sequence is lazy, so it is enumerated only when the manager consumes it.
            var parameterAddresses = source.GetParameters(true).Select(p => p.ParameterAddress.ToString());

            // The clipboard is cleared before the manager writes, so a copy that throws leaves it
            // empty rather than holding older data.
            Clipboard.Clear();

            _copyPasteManager.CopyParametersToClipboard(new DataModelProvider(source), parameterAddresses);
        }

        public bool CanPasteModuleParameters(params IDataModel[] target)
        {
            // All on an empty array returns true, so a call with no targets reports pasteable even
            // when nothing was copied.
            return target.All(model => model.GetOrderCode() == _currentOrderCode && model.GetPartNumber() == _currentPartNumber);
        }

        public void PasteModuleParameters(params IDataModel[] target)
        {
            // Failures are logged and swallowed, so the caller gets no signal that the paste
            // failed.
            try
            {
                _copyPasteManager.PasteParametersFromClipboard(new DataModelProvider(target));
            }
            catch (Exception ex)
            {
                Logger.Error("Pasting module parameters failed.", ex);
            }
        }

        public DataModelCopyPasteData CopyModuleConfiguration(IDataModel source, int sourceIndex)
        {
            var dataModelCopyPasteData = new DataModelCopyPasteData(source, sourceIndex, source.GetOrderCode(), source.GetPartNumber(),
                GetProductDefinitionContainers(source), null)
            {
                Messenger = _messenger
            };

            return dataModelCopyPasteData;
        }

        public bool PasteModuleConfiguration(DataModelCopyPasteData pasteData, IDataModel sourceModel, IDataModel targetModel,
            out IReadOnlyList<string> failedParameterAddresses)
        {
            // Containers come from the source model, not the target. The resolver delegate ignores
            // its arguments and returns targetModel for every lookup, and the first out list is
            // discarded.
            var productDefinitionContainers = GetProductDefinitionContainers(sourceModel);
            var containers = productDefinitionContainers.Values.ToList();

            return _copyPasteSerializer.ApplyData(
                pasteData,
                _dataModelManager,
                containers,
                (s, tuples, arg3) => targetModel,
                (model, s, arg3, arg4, arg5, arg6) => { /* Do not add to Engineering Component in 07.03 Version */ },
                out IReadOnlyList<string> _,
                out failedParameterAddresses);
        }

        public async Task SaveModuleConfigurationAsync(IDataModel model)
        {
            var parameterAddresses = model.GetParameters(true).Select(p => p.ParameterAddress.ToString());
            await _copyPasteManager.ExportParametersToFileAsync(new DataModelProvider(model), parameterAddresses, "");
        }

        public async Task LoadModuleConfigurationAsync(params IDataModel[] models)
        {
            await _copyPasteManager.ImportParametersFromFileAsync(new DataModelProvider(models), "");
        }

        public bool InvalidateClipboardContents()
        {
            // Previous values are kept for the return value. For example, A/1 before and A/1 after
            // returns false, while A/1 followed by an unreadable clipboard returns true.
            var orderCode = _currentOrderCode;
            var partNumber = _currentPartNumber;

            try
            {
                byte[] copiedDataBytes = new byte[] { };
                // Clipboard access runs on the main thread and is waited on before parsing; the
                // Unicode text is re-encoded as UTF-8 bytes for the serializer.
                ApplicationDispatcher.InvokeAsyncOnMainThread(async () =>
                {
                    var text = Clipboard.GetText(TextDataFormat.UnicodeText);
                    copiedDataBytes = UTF8.GetBytes(text);
                }).Wait();

                // Data that is not version 1.0 makes the cast throw, and the catch handles that
                // the same as an empty clipboard by resetting both codes.
                var copyPasteData = (DedicatedParameterListCopyPasteDataV1_0) _copyPasteManager.LoadData(copiedDataBytes);
                if (copyPasteData != null)
                {
                    _currentOrderCode = copyPasteData.NocCode;
                    _currentPartNumber = copyPasteData.PartNumber;
                }
                else
                {
                    _currentOrderCode = "";
                    _currentPartNumber = "";
                }
            }
            catch
            {
                _currentOrderCode = "";
                _currentPartNumber = "";
            }

            return orderCode != _currentOrderCode || partNumber != _currentPartNumber;
        }

        private static IReadOnlyDictionary<string, DataContainer> GetProductDefinitionContainers(IDataModel dataModel)
        {
            var containers = new Dictionary<string, DataContainer>();
            // Keys without a container are skipped rather than stored as null.
            foreach (var entry in dataModel.ProductDescriptionInitInfo)
            {
                var container = dataModel.GetDataContainerByProductDescriptionKey(entry.Key);
                if (container != null)
                {
                    containers.Add(entry.Key, container);
                }
            }

            return containers;
        }

        /// <summary>
        /// Disposes the copy-paste manager even though it was passed in through the constructor.
        /// </summary>
        public void Dispose()
        {
            _copyPasteManager?.Dispose();
        }

        /// <summary>
        /// Wraps fixed models in the INeedDataModels shape the manager expects. The delegate
        /// returns the same array on each call, so GetCheckFirstDataModel sees exactly the models
        /// given here.
        /// </summary>
        private sealed class DataModelProvider : INeedDataModels
        {
            public Func<IEnumerable<IDataModel>> DataModels { get; set; }

            public DataModelProvider(params IDataModel[] models)
            {
                DataModels = () => models;
            }
        }
    }
}
