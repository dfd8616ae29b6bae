/*
 * Lets the user choose a CSV file before the base workflow exports the device notifications to it,
 * then reports the outcome. PreExecuteAsync runs base pre-execution, then shows a save dialog
 * prefilled with the device name plus "_diag.csv"; only OK or Yes continue, storing the chosen
 * name in the inherited _filePath. MainExecuteAsync delegates to the base and shows an information
 * dialog on success or a warning with the inherited _error appended on failure.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;

namespace Zallevia.DeviceServices.View.Workflows
{
    /// <summary>
    /// Workflow to get the diag list from a specific device and than save it do a file
    /// </summary>
    public class DiagnosisToFileUIWorkflow : DiagnosisToFileWorkflow
    {
        protected IDialogService _dialogService;
        private string _deviceName;

        /// <summary>
        /// Constructor
        /// </summary>
        public DiagnosisToFileUIWorkflow(IDialogService dialogService, IList<DeviceNotification> notifications, string deviceName) : base(default, notifications)
        {
            _dialogService = dialogService;
            _deviceName = deviceName;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // The base result is not checked; the save dialog is shown whatever it returns.
            await base.PreExecuteAsync(ct);

            // CheckFileExists is false so the user can type the name of a new file; for device
            // "PLC1" the proposed name is "PLC1_diag.csv".
            var fileDialog = new FileDialogViewModel { Filter = "CSV file (*.csv)|*.csv", FileName=_deviceName + "_diag.csv", CheckFileExists = false };
            var dialogResult = await _dialogService.ShowSaveFileDialogAsync(fileDialog);
            switch (dialogResult)
            {
                case DialogResult.Ok:
                case DialogResult.Yes:
                    break;
                case DialogResult.Cancel:
                    // Cancel and every other result stop the workflow without setting _filePath.
                    return false;
                default:
                    return false;  
            }

            // The dialog writes the chosen path back into the view model, so it is read here after
            // OK or Yes.
            _filePath = fileDialog.FileName;
            
            return true;
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            var baseMain = await base.MainExecuteAsync(ct);
            if (baseMain)
            {
                await _dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_WF_ExportMessage, Resources.Suite_DeviceServicesView_WF_ExportCaption, DialogIcon.Information, DialogButtons.Ok);
            }
            else
            {
                // The error text is appended directly after the message, with no separator added.
                await _dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_WF_FailedExportMessage + _error, Resources.Suite_DeviceServicesView_WF_ExportCaption, DialogIcon.Warning, DialogButtons.Ok);
            }

            // The base result is passed through unchanged after the matching dialog has been
            // shown.
            return baseMain;
        }
    }
}
