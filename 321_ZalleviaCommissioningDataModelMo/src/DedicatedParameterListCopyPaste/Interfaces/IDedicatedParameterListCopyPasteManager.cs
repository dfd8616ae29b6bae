using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces
{
    // Implemented by DedicatedParameterListCopyPasteManager: the plug-in data pages copy, paste, export and import through
    // it, the compare control asks it for related parameters.

    /// <summary>
    /// Copies a dedicated list of parameters to the clipboard or a file and pastes or imports it again after the user
    /// compared and checked the new values.
    /// </summary>
    public interface IDedicatedParameterListCopyPasteManager : IManager, INeedHostDialogService, IParameterRelatedManager
    {
        /// <summary>Copies the parameters with the given addresses of the data models to the clipboard.</summary>
        void CopyParametersToClipboard(INeedDataModels needDataModelsObject, IEnumerable<string> copyParameterAddressStrings);

        /// <summary>Pastes the parameters on the clipboard into the data models after the compare dialog.</summary>
        void PasteParametersFromClipboard(INeedDataModels needDataModelsObject);

        /// <summary>Writes the parameters with the given addresses to a file the user chooses.</summary>
        Task ExportParametersToFileAsync(INeedDataModels needDataModelsObject, IEnumerable<string> copyParameterAddressStrings, string contextTitle);

        /// <summary>Reads a file the user chooses and applies it like a paste.</summary>
        Task ImportParametersFromFileAsync(INeedDataModels needDataModelsObject, string contextTitle);

        /// <summary>One comparison entry per pasted parameter found (writable) in the data models.</summary>
        IEnumerable<IImportOrPasteParameterComparisonEntry> GetPasteClipboardParameterComparisonEntriesFromData(
            IDedicatedParameterListCopyPasteData pastedData,
            IEnumerable<IDataModel> dataModels);
    }

    /// <summary>
    /// Gets the dedicated parameter list copy/paste manager injected.
    /// </summary>
    public interface INeedDedicatedParameterListCopyPasteManager
    {
        Func<IDedicatedParameterListCopyPasteManager> DedicatedParameterListCopyPasteManager { get; set; }
    }
}
