/*
 * Runs license activation, confirmation or deactivation through the inherited workflow and reports
 * failures in dialogs. HandleLicenseAsync returns at once while IsActivating is set, otherwise
 * rebuilds the Steps list for the requested action and calls the matching base operation. A false
 * result from any of the three shows the same failure message. After the switch it refreshes the
 * status and clears IsActivating; an exception is logged, shown and returns false.
 */
using System;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Workflows;
using log4net;

namespace Zallevia.DeviceServices.View.Workflows
{
    /// <summary>
    /// Involves everything with the license flow, (de)activate, etc.
    /// </summary>
    public class HandleLicenseUIWorkflow : HandleLicenseWorkflow
    {
        private static readonly ILog Log = LogManager.GetLogger("HandleLicenseUIWorkflow");
        private readonly IDialogService _dialogService;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HandleLicenseUIWorkflow"/> class.
        /// </summary>
        public HandleLicenseUIWorkflow(
            IDialogService dialogService,
            ILicenseHandler licenseHandler,
            LicenseStatus licenseStatus) : base(licenseHandler, licenseStatus)
        {
            _dialogService = dialogService;
        }

        /// <summary>
        /// Main execute callback, handles the license.
        /// </summary>
        protected override async Task<bool> HandleLicenseAsync()
        {
            // Disabled before the re-entry check, so a call made while an activation is running
            // also leaves it disabled.
            _licenseStatus.IsEnabled = false;
            if (_licenseStatus.IsActivating)
            {
                // Another run is in progress; returning true reports success without touching the
                // steps or the license.
                return true;
            }

            _licenseStatus.IsActivating = true;
            // Cleared so the list shows only the steps of the action started now.
            _licenseStatus.Steps.Clear();

            var stepGetContainerFromDevice = new Step("Get container from device");
            // Same label as the first step; only the activate path adds both, the other paths add
            // just the first.
            var stepDeactivateGetContainerFromDevice = new Step("Get container from device");
            var stepSendContainerToCloud = new Step("Send container to cloud");
            var stepGetContainerFromCloud = new Step("Get update from cloud");
            var stepSendContainerToDevice = new Step("Send update to device");
            var stepConfirmContainerToCloud = new Step("Confirm update container with cloud");

            try
            {
                // The value is lowered with invariant culture, so "Activate" and "ACTIVATE" both
                // select the first case; any other value adds no steps, runs no operation and
                // still returns true.
                switch (_licenseStatus.License.ActivationInformation.Activated.ToLowerInvariant())
                {
                    case "activate":
                        _licenseStatus.Steps.Add(stepGetContainerFromDevice);
                        _licenseStatus.Steps.Add(stepSendContainerToCloud);
                        _licenseStatus.Steps.Add(stepGetContainerFromCloud);
                        _licenseStatus.Steps.Add(stepSendContainerToDevice);
                        _licenseStatus.Steps.Add(stepDeactivateGetContainerFromDevice);
                        _licenseStatus.Steps.Add(stepConfirmContainerToCloud);
                        // Steps are added in this order before the activation operation runs.
                        if (!await ActivateLicenseAsync())
                        {
                            await _dialogService.ShowMessageDialogAsync(
                                "Activation could not be completed, please make sure that the computer is connected to the internet, and the device is turned on and connected to the network, and try again.",
                                "Activation failed",
                                DialogIcon.Error,
                                DialogButtons.Ok);
                        }
                        break;
                    case "confirm":
                        _licenseStatus.Steps.Add(stepGetContainerFromCloud);
                        _licenseStatus.Steps.Add(stepSendContainerToDevice);
                        _licenseStatus.Steps.Add(stepGetContainerFromDevice);
                        _licenseStatus.Steps.Add(stepConfirmContainerToCloud);
                        // The "confirm" case calls ReactivateLicenseAsync, with the cloud steps
                        // listed first.
                        if (!await ReactivateLicenseAsync())
                        {
                            await _dialogService.ShowMessageDialogAsync(
                                "Activation could not be completed, please make sure that the computer is connected to the internet, and the device is turned on and connected to the network, and try again.",
                                "Activation failed",
                                DialogIcon.Error,
                                DialogButtons.Ok);
                        }
                        break;
                    case "deactivate":
                        _licenseStatus.Steps.Add(stepGetContainerFromCloud);
                        _licenseStatus.Steps.Add(stepSendContainerToDevice);
                        _licenseStatus.Steps.Add(stepGetContainerFromDevice);
                        _licenseStatus.Steps.Add(stepConfirmContainerToCloud);
                        // A failed deactivation shows the same activation failure text as the
                        // other cases.
                        if (!await DeactivateLicenseAsync())
                        {
                            await _dialogService.ShowMessageDialogAsync(
                                "Activation could not be completed, please make sure that the computer is connected to the internet, and the device is turned on and connected to the network, and try again.",
                                "Activation failed",
                                DialogIcon.Error,
                                DialogButtons.Ok);
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // Message and stack trace are logged together before the user sees the generic
                // failure text.
                Log.Error("Exception occurred:\n" + ex.Message + "\n\nStacktrace:\n" + ex.StackTrace);
                await _dialogService.ShowMessageDialogAsync(
                    "Activation could not be completed, please make sure that the computer is connected to the internet, and the device is turned on and connected to the network, and try again.",
                    "Activation failed",
                    DialogIcon.Error,
                    DialogButtons.Ok);
                // Returns false without refreshing the status.
                return false;
            }

            // A failed operation that only showed its dialog above still reaches here, so the
            // method returns true unless an exception was thrown.
            await UpdateStatusAsync();
            _licenseStatus.IsActivating = false;
            return true;
        }
    }
}
