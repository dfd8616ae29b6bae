/*
 * Declares operations to copy and paste module parameters and whole module configurations between
 * data models, save and load configurations asynchronously, and invalidate clipboard contents.
 * Parameter copying takes one source, while pasting and its check accept any number of targets
 * through params arrays.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Plugin.CPX_AP.Data.Serialization
{
    public interface IModuleConfigurationSerializer
    {
        void CopyModuleParameters(IDataModel source);

        void PasteModuleParameters(params IDataModel[] target);

        bool CanPasteModuleParameters(params IDataModel[] target);

        DataModelCopyPasteData CopyModuleConfiguration(IDataModel source, int sourceIndex);

        bool PasteModuleConfiguration(
            DataModelCopyPasteData pasteData,
            IDataModel sourceModel,
            IDataModel targetModel,
            out IReadOnlyList<string> failedParameterAddresses);

        Task SaveModuleConfigurationAsync(IDataModel model);

        Task LoadModuleConfigurationAsync(params IDataModel[] model);

        bool InvalidateClipboardContents();
    }
}
