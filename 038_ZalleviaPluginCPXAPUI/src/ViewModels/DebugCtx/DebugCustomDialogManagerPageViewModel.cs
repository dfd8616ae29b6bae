/*
 * Adds one entry to the dialog list, which opens the parameter comparison dialog. When invoked,
 * the dialog's view model is filled from the first data model of the data model manager.
 * ParameterComparisonEntryFactory turns that model into comparison entries. The view model is also
 * given a callback that reports its boolean result in an information message.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Views;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.CustomDialogManagerDebugPage;
using System.Collections.Generic;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.ViewModels;
using System;
using System.Linq;
using System.Reflection;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    class DebugCustomDialogManagerPageViewModel : DialogManagerDebugPageViewModel, INeedDataModelManager, INeedHostDialogService
    {
        protected override void InitializeDialogOpenList(IList<RelayCommand> dialogOpenList)
        {
            // The command does nothing when DialogManager is null.
            var parameterOverviewDialogOpenCommand = new RelayCommand(async o =>
            {
                if (DialogManager != null)
                {

                    await DialogManager.Invoke()?.ShowCustomDialogAsync<ParametersComparisonDialogView,
                        ParametersComparisonDialogViewModel>(model =>
                    {
                        // model is a factory delegate. If its result is not a
                        // ParametersComparisonDialogViewModel, vm is null and InitializeData is
                        // skipped.
                        var vm = model() as ParametersComparisonDialogViewModel;
                        var dataModel = DataModelManager?.Invoke()?.DataModels.First().Value;
                        var uiModel = ParameterComparisonEntryFactory.CreateParameterComparisonEntries(dataModel);
                        // The version passed is that of the assembly holding this code. The
                        // callback shows the boolean as text, such as True, without awaiting the
                        // message dialog.
                        vm?.InitializeData(uiModel, "Hier", "könnte", "Ihre", "Werbung", "stehen", Assembly.GetExecutingAssembly().GetName().Version, (bool b) =>
                          {
                              HostDialogService?.Invoke()?.ShowMessageDialogAsync(b.ToString(), "Information", DialogIcon.Info, DialogButtons.Ok);
                          });
                    });
                }

            })
            {
                ToolTipText = "Compare dialog"
            };
            dialogOpenList.Add(parameterOverviewDialogOpenCommand); ;
        }
        public Func<IDataModelManager> DataModelManager { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
    }
}
