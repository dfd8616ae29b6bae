/*
 * Lets the user import a topology by typing order codes instead of choosing a file. The two bound
 * properties hold the codes, and CanImportData enables import once the first code is non-empty.
 * GetDataAndImportAsync sends both codes to an IProductHandler, runs a successful topology buffer
 * through an ImportWorkflow with the SST importer, and opens the topology designer when the
 * workflow reports success. A progress dialog covers the request, and every failure is shown in an
 * error message box instead of being thrown.
 */
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;
using System;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.DialogService;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import
{
    /// <summary>
    /// Handles interactions between the order code import and the backend.
    /// </summary>
    public class OrderCodeImportViewModel : ImportViewModelBase
    {
        private string _orderCode1;
        private string _orderCode2;

        /// <summary>
        /// The setter raises OnPropertyChanged only when the value differs, so assigning the same
        /// text again sends no notification.
        /// </summary>
        public string OrderCode1
        {
            get { return _orderCode1; }
            set
            {
                if (value == _orderCode1)
                {
                    return;
                }
                _orderCode1 = value;
                OnPropertyChanged("OrderCode1");
            }
        }

        /// <summary>
        /// This code is optional: it is passed to the lookup as is, even when null or empty, and
        /// never affects whether import is enabled.
        /// </summary>
        public string OrderCode2
        {
            get { return _orderCode2; }
            set
            {
                if (value == _orderCode2)
                {
                    return;
                }
                _orderCode2 = value;
                OnPropertyChanged("OrderCode2");
            }
        }

        public OrderCodeImportViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
            : base(systemInstances, backstageViewModel)
        {
            Caption = Resources.Suite_Import_OrderCode;
            AutomationId = BackstageAutomationIds.ImportOrderCodeId;
            BackstageViewModel = backstageViewModel;
            ImagePath = "../../../Resources/Images/ems_icon.png";
            Info = Resources.Suite_Import_OrderCode_Description;
        }

        protected override bool CanImportData(object obj)
        {
            // Only the first code is required, so OrderCode1 "" disables import whatever
            // OrderCode2 holds, while any non-empty OrderCode1 enables it.
            return !string.IsNullOrEmpty(OrderCode1);
        }

        protected override Task BrowseImportPathAndImportAsync()
        {
            //not needed for this view model
            return Task.CompletedTask;
        }

        protected override async Task GetDataAndImportAsync()
        {
            // Track feature usage for analytics
            SystemInstances.TelemetryManager?.TrackEvent(TelemetryNames.OrderCodeImport);

            var progressDialog = new ProgressDialogViewModel();
            progressDialog.Caption = Resources.Suite_ImportTerminal;
            progressDialog.Message = Resources.Suite_OrderCodeImportProgressMessage;
            // Error branches close this dialog before showing a message box, and the outer finally
            // closes it on every path, including the early return.
            await SystemInstances.DialogService.ShowProgressDialogAsync(progressDialog);

            // This stays false unless the workflow completes and returns true, and it alone
            // decides whether navigation happens.
            var success = false;

            try
            {
                // The inner catch turns any exception from the lookup, the workflow or the default
                // branch into an error message, so none leaves this method.
                try
                {
                    var productHandler = SystemInstances.Create<IProductHandler>();
                    var loadTopologyResult = await productHandler.GetTopologyFromOrderCodeAsync(OrderCode1, OrderCode2);

                    //Error handling
                    switch (loadTopologyResult.Conclusion)
                    {
                        case OrderCodeResult.OrderCodeConclusion.Error:
                            progressDialog.FireCompleted();
                            // Returning here skips the navigation check, but the finally still
                            // runs.
                            await SystemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_ServiceTimeout, Resources.Suite_ImportTerminal, DialogIcon.Error);
                            return;
                        case OrderCodeResult.OrderCodeConclusion.NotReachable:
                            progressDialog.FireCompleted();
                            await SystemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_OrderCodeImport_NoInternetConnection, Resources.Suite_ImportTerminal, DialogIcon.Error);
                            // This breaks instead of returning, but success is still false, so
                            // navigation is skipped as in the Error case.
                            break;
                        case OrderCodeResult.OrderCodeConclusion.Success:
                            // The using disposes the topology buffer once the workflow finishes or
                            // throws.
                            using (loadTopologyResult.TopologyBuffer)
                            {
                                var wf = new ImportWorkflow(new Importer.SstImporter(), SystemInstances.DataModelRunner, SystemInstances.ProductInstallationHelper, loadTopologyResult.TopologyBuffer);
                                success = await wf.ExecuteAsync();
                            }
                            break;
                        default:
                            // Any conclusion other than the three handled ones rethrows the
                            // result's inner exception for the catch below to report.
                            throw loadTopologyResult.InnerException;
                    }
                }
                catch (Exception ex)
                {
                    progressDialog.FireCompleted();
                    // The exception object is formatted in whole into the resource text, not just
                    // its message.
                    var message = string.Format(Resources.Suite_ErrorMessageTheErrorWas, ex);
                    await SystemInstances.DialogService.ShowMessageDialogAsync(message, Resources.Suite_ImportTerminal, DialogIcon.Error);
                }
            }
            finally
            {
                // Always complete the progress dialog
                progressDialog.FireCompleted();
            }

            // Only a successful workflow hides the backstage and switches to the topology
            // designer.
            if (success)
            {
                BackstageViewModel.IsBackstageVisible = false;
                SystemInstances.MainNavigator.NavigateToTopologyDesigner();
            }
        }
    }
}
