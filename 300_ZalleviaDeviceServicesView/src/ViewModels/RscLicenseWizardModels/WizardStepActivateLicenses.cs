/*
 * Wizard step that activates the licenses held in the shared WizardContext on the device. On entry
 * it locks selection, moves to the thread pool and starts activation. Activation checks the
 * connection, runs one HandleRscLicenseWorkflow for each chosen license, and then judges success
 * by whether every selected license reports itself activated. UI-bound properties are written
 * through the UI dispatcher because this work runs off the UI thread. Going back is always
 * allowed. Going forward is accepted only after success; otherwise the step reconnects or retries
 * and stays on the same page.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.DialogService;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Diagnostics;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.DeviceServices.View.ViewModels.RscLicenseWizardModels
{
    public class WizardStepActivateLicenses : WizardStepLicenseBase
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(WizardStepActivateLicenses));

        public WizardStepActivateLicenses(FrameworkElement view,
            WizardContext context,
            IDialogService dialogService,
            ILicenseServiceWrapper licenseServiceWrapper,
            string title,
            string primaryButtonText,
            DialogIcon icon = DialogIcon.Information)
            : base(view, context, dialogService, licenseServiceWrapper, title, primaryButtonText, icon)
        {
        }

        #region Properties

        private bool _isActivating;

        public bool IsActivating
        {
            get { return _isActivating; }
            set
            {
                if (_isActivating != value)
                {
                    _isActivating = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// IsActivating is set before the switch to the thread pool, so CanLeaveBackward blocks
        /// going back at once. OnEnteringAsync returns while activation is still running, and the
        /// end is signalled through IsActivating and UpdatePrimaryButtonStatus.
        /// </summary>
        public override async Task OnEnteringAsync()
        {
            await base.OnEnteringAsync();
            Context.IsSelectable = false;

            IsActivating = true;
            await TaskContext.ToThreadPool();
            ActivateLicensesIfConnectedAsync();
        }

        /// <summary>
        /// Read by UpdateControlTextsBasedOnStatus to choose the button text, and by OnLeavingAsync
        /// to decide whether the wizard may move forward.
        /// </summary>
        private bool _success;

        /// <summary>
        /// OnLeavingAsync passes skipConnectionTest as true after it has already confirmed that the
        /// device is connected.
        /// </summary>
        private async Task ActivateLicensesIfConnectedAsync(bool skipConnectionTest = false)
        {
            try
            {
                if (skipConnectionTest || await CheckIsConnectedAsync())
                {
                    await _uiContext.Dispatcher.InvokeAsync(() => IsActivating = true);

                    _success = true;
                    // The query processes selected licenses and also any license that is not yet
                    // activated. It is lazy and is evaluated by the foreach that follows.
                    var licensesToActivate = Context.LicenseList
                        .Where(l => l.IsSelected || !l.LicenseStatus.IsActivated);

                    // Activate licenses individually (needed for progress indicator)
                    foreach (var license in licensesToActivate)
                    {
                        // Each workflow receives EnsureConnectionToDeviceAsync so it can reconnect
                        // when needed, plus the ticket ID from the context.
                        var activateLicenseWorkflow = new HandleRscLicenseWorkflow(license.LicenseStatus,
                            _licenseServiceWrapper, _dialogService,
                            EnsureConnectionToDeviceAsync,
                            ticketIdToProcess: Context.TicketId);

                        _success &= await activateLicenseWorkflow.ExecuteAsync(_cancellationTokenSource.Token);
                    }
                    // This replaces the result gathered in the loop. Success depends only on
                    // whether the selected licenses are activated afterwards. For example, a
                    // failed unselected license does not count, and with no selected licenses All
                    // returns true.
                    _success = Context.LicenseList
                                      .Where(l => l.IsSelected)
                                      .All(l => l.LicenseStatus.IsActivated);
                }
            }
            catch (Exception ex)
            {
                // This method runs in the Thread-Pool thread; workflow contains its own error handling
                // Thus: exception from code above
                Log.Error("Error while activating licenses", ex);
                // The error flag and the exception message are shown through UI-bound properties,
                // so they are set on the dispatcher.
                await _uiContext.Dispatcher.InvokeAsync(() =>
                {
                    ErrorOccurred = true;
                    InstructionText = ex.Message;
                });
            }

            // Runs after both the success path and the failure path, so buttons are always
            // re-evaluated once activation ends.
            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                IsActivating = false;
                UpdatePrimaryButtonStatus();
            });
        }

        private async Task<bool> EnsureConnectionToDeviceAsync(CancellationToken ct)
        {
            // The OR short-circuits, so ConnectAsync is called only when the connection check
            // fails.
            return await CheckIsConnectedAsync() || await ConnectAsync();
        }

        /// <summary>
        /// After a successful activation the primary button offers to close the wizard. Otherwise
        /// it keeps the text the step was built with.
        /// </summary>
        protected override void UpdateControlTextsBasedOnStatus()
        {
            // Update text/title accordingly
            PrimaryButtonText = _success ?
                Resources.Suite_DeviceServicesView_CloseWizard : _primaryButtonText;
            InstructionText = Resources.Suite_DeviceServicesView_LicensesActivation;
        }

        /// <summary>
        /// Returning false keeps the wizard on this step. A failed forward attempt either starts a
        /// connection or, if the device is connected, runs activation again without a second
        /// connection check.
        /// </summary>
        public override async Task<bool> OnLeavingAsync(bool forward)
        {
            await TaskContext.ToThreadPool();
            await base.OnLeavingAsync(forward);

            if (!forward)
            {
                ErrorOccurred = false;
                return true;
            }

            if (!_success)
            {
                if (!await CheckIsConnectedAsync())
                {
                    // No device connected
                    await ConnectAsync();
                }
                else
                {
                    // Last activation was not successful, try again
                    await ActivateLicensesIfConnectedAsync(skipConnectionTest: true);
                }

                return false;
            }

            ErrorOccurred = false;
            return true;
        }

        /// <summary>
        /// Going back is blocked for as long as activation runs.
        /// </summary>
        public override bool CanLeaveBackward()
        {
            return !IsActivating;
        }

        /// <summary>
        /// Going forward is blocked while connecting. Otherwise it is allowed when the device is
        /// not connected, so OnLeavingAsync can start ConnectAsync, or when no activation is
        /// running.
        /// </summary>
        public override bool CanLeaveForward()
        {
            if (IsConnecting)
            {
                return false;
            }

            return !Context.IsConnected || !IsActivating;
        }
    }
}
