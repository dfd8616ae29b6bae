using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // The data view models, action and view provider services and the dialog debug page show dialogs through it;
    // implemented by DialogManager.

    /// <summary>
    /// Shows the plug-in's own dialogs and the host's message and progress dialogs.
    /// </summary>
    public interface IDialogManager : IUserInterfaceManager
    {
        IReadOnlyList<IPluginCustomDialog> DialogList { get; }

        object GetView(Guid guid);

        Task<bool> ResumeViewAsync(Guid guid);

        Task<bool> SuspendViewAsync(Guid guid);

        Task<bool> DisposeViewAsync(Guid guid);

        Task<IPluginCustomDialog> ShowCustomDialogAsync<TView, TViewModel>(Action<Func<IDialogViewModel>> setupViewModelAction)
            where TView : FrameworkElement, new()
            where TViewModel : IDialogViewModel, new();

        Task<ImportOrPasteParametersCompareResult> ShowImportOrPasteCompareDialogAsync(
            IDedicatedParameterListCopyPasteData data,
            IEnumerable<IImportOrPasteParameterComparisonEntry> comparisonEntries,
            bool dataIsImportedFromFile);
    }

    /// <summary>
    /// Handed the dialog manager when its needs are resolved.
    /// </summary>
    public interface INeedDialogManager
    {
        Func<IDialogManager> DialogManager { get; set; }
    }
}
