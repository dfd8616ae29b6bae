/*
 * Adds one entry to the debug page's dialog list that opens the parameter comparison dialog and
 * fills its view model from the first data model. When run, the command reads the DialogManager
 * delegate and awaits ShowCustomDialogAsync, handing it InitializeComparisonDialogModel as a
 * callback. That callback builds comparison entries through DataModelManager. It passes them to
 * the dialog along with fixed texts, the executing assembly's version and a handler that shows the
 * handler's argument in an information message box via HostDialogService.
 */
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.CustomDialogManagerDebugPage;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Views;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using System.Collections.Generic;
using System;
using System.Reflection;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.ViewModels;
using System.Linq;

namespace Zallevia.Plugin.IOLink.UI.DummyPages;

internal class TestCustomDialogManagerDebugPageViewModel : DialogManagerDebugPageViewModel, INeedDataModelManager, INeedHostDialogService
{
    protected override void InitializeDialogOpenList(IList<RelayCommand> dialogOpenList)
    {
        RelayCommand debugControl12 = new RelayCommand(async o =>
        {
            // Copied to a local so the null check and the invoke use the same delegate. If no
            // dialog manager is set, the command does nothing.
            Func<IDialogManager> dialogManager = DialogManager;
            if (dialogManager != null)
                await dialogManager.Invoke().ShowCustomDialogAsync<ParametersComparisonDialogView, ParametersComparisonDialogViewModel>(InitializeComparisonDialogModel);
        })
        { ToolTipText = "Compare dialog" };
        dialogOpenList.Add(debugControl12);
    }

    public Func<IDataModelManager> DataModelManager { get; set; }
    public Func<IToolHostDialogService> HostDialogService { get; set; }

    /// <summary>
    /// The callback receives a delegate yielding the dialog's view model. If that delegate is null
    /// or yields another view model type, InitializeData is skipped silently.
    /// </summary>
    private void InitializeComparisonDialogModel(Func<Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces.IDialogViewModel> modelFunc)
    {
        // Uses the Value of the first entry in DataModels. This throws if DataModelManager is
        // unset or no data model exists, because First has nothing to return.
        IEnumerable<ParameterComparisonEntry> comparisonEntries = ParameterComparisonEntryFactory.CreateParameterComparisonEntries(DataModelManager.Invoke().DataModels.First().Value);

        (modelFunc?.Invoke() as ParametersComparisonDialogViewModel)?.InitializeData(comparisonEntries, "Hier", "könnte", "Ihre", "Werbung", "stehen", Assembly.GetExecutingAssembly().GetName().Version,
            b => HostDialogService?.Invoke()?.ShowMessageDialogAsync(b.ToString(), "Information", DialogIcon.Information,DialogButtons.Ok));
    }
}
