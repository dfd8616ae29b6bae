/*
 * Builds the list of licenses that the wizard's ticket can still activate on the connected device,
 * and lets the user pick from it. On entering, the step enables selection and loads licenses: it
 * checks the connection, reads the device's license containers and product items, queries the
 * ticket online, and keeps matching items that are neither activated nor awaiting confirmation.
 * The results are added to Context.LicenseList on the UI dispatcher. While disconnected, the
 * primary button acts as a login: OnLeavingAsync connects through the base class, reloads the list
 * and stays on this step. CanLeaveForward demands a selected license only once connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.CustomWindow.Dialogs;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Core.Services;
using log4net;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.DeviceServices.View.ViewModels.RscLicenseWizardModels
{
    public class WizardStepGatherLicenseInfo : WizardStepLicenseBase
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(WizardStepGatherLicenseInfo));

        public WizardStepGatherLicenseInfo(
            FrameworkElement view, WizardContext context,
            IDialogService dialogService,
            ILicenseServiceWrapper licenseServiceWrapper,
            string title, string primaryButtonText,
            DialogIcon icon = DialogIcon.Ticket)
            : base(view, context, dialogService, licenseServiceWrapper, title, primaryButtonText, icon)
        {
        }

        public override async Task OnEnteringAsync()
        {
            await base.OnEnteringAsync();

            Context.IsSelectable = true;

            // From here on, view-bound state is changed only through _uiContext.Dispatcher.
            await TaskContext.ToThreadPool();
            LoadLicensesIfConnectedAsync();
        }

        private async Task LoadLicensesIfConnectedAsync(bool skipConnectionTest = false)
        {
            try
            {
                // skipConnectionTest is passed after a successful ConnectAsync, when the
                // connection is already known. Otherwise a failed check leaves the list untouched,
                // and the login texts set by CheckIsConnectedAsync stay shown.
                if (skipConnectionTest || await CheckIsConnectedAsync())
                {
                    // Shows the download indicator and empties the list, so a reload does not
                    // append to earlier entries.
                    _uiContext.Dispatcher.InvokeAsync(() =>
                    {
                        IsDownloading = true;
                        Context.LicenseList.Clear();
                    });
                    var containers = await Context.LicenseHandlingFunction.GetContainerInformationAsync(_cancellationTokenSource.Token);
                    var ticketResult = await _licenseServiceWrapper.QueryLicenseOnlineAsync(Context.TicketId, _cancellationTokenSource.Token);
                    // Collected away from the UI and added in a single dispatcher call below.
                    List<WizardContext.LicenseDisplayItem> licensesToAdd = new List<WizardContext.LicenseDisplayItem>();
                    foreach (var container in containers.Safe())
                    {
                        LicenseProductItem[] deviceLicenses =
                            await Context.LicenseHandlingFunction.GetProductItemsAsync(container.ContainerId, container.FirmCode, _cancellationTokenSource.Token);
                        // Keeps this container's ticket items whose name matches no product
                        // already on the device, or that carry a doAuth action for this ticket.
                        // Example: device product "A" with ticket items "A" (no doAuth) and "B"
                        // yields only "B".
                        foreach (LicenseItems item in _licenseServiceWrapper.GetMatchingLicenseItems(ticketResult, container.CmActId, container.FirmCode, container.ContainerId)
                                                                            .Safe()
                                                                            .Where(l => deviceLicenses.Safe().All(dl => dl.Text != l.Name) || l.Tickets[Context.TicketId]
                                                                                       .Any(li => li.ActionMask.HasFlag(ActionMask.doAuth))))
                        {
                            var licenseStatus = new RscLicenseStatus(item, Context.Device);
                            // Activated items and items awaiting confirmation are left out, so
                            // only licenses still needing action are offered.
                            if (licenseStatus.State != RscLicenseStatus.StateEnum.Activated
                                && licenseStatus.State != RscLicenseStatus.StateEnum.ConfirmationNeeded)
                            {
                                licensesToAdd.Add(new WizardContext.LicenseDisplayItem()
                                {
                                    LicenseStatus = licenseStatus,
                                    ContainerId = container.ContainerId,
                                });
                            }
                        }
                    }

                   await _uiContext.Dispatcher.InvokeAsync(()=>
                    {
                        foreach (var license in licensesToAdd)
                        {
                            Context.LicenseList.Add(license);
                        }

                        // An empty result replaces the selection prompt with a no-licenses
                        // message.
                        if (Context.LicenseList.Count == 0)
                        {
                            this.InstructionText = Resources.Suite_DeviceServicesView_NoLicensesFound;
                        }

                        IsDownloading = false;
                    });
                }
            }
            catch (Exception ex)
            {
                // Failures in the connection check, the container or product queries, or the
                // online ticket query all end here. The exception message becomes the instruction
                // text and the download indicator is cleared.
                Log.Error("Error while loading licenses", ex);
                await _uiContext.Dispatcher.InvokeAsync(() =>
                {
                    IsDownloading = false;
                    ErrorOccurred = true;
                    InstructionText = ex.Message;
                });
            }
        }

        /// <summary>
        /// Called by the base UpdatePrimaryButtonStatus when connected. It restores the button text
        /// and selection prompt that the login presentation replaced.
        /// </summary>
        protected override void UpdateControlTextsBasedOnStatus()
        {
            PrimaryButtonText = _primaryButtonText;
            InstructionText = Resources.Suite_DeviceServicesView_SelectLicense;
        }

        public async override Task<bool> OnLeavingAsync(bool forward)
        {
            await TaskContext.ToThreadPool();
            await base.OnLeavingAsync(forward);
            // Going forward while disconnected means the button was the login action. A failed
            // login keeps the step; a successful one loads licenses and still keeps the step, so
            // the user selects on the next click.
            if (forward && !await CheckIsConnectedAsync())
            {
                if (!await ConnectAsync())
                {
                    return false;
                }
                await LoadLicensesIfConnectedAsync(skipConnectionTest: true);
                return false;
            }

            // Clears any earlier error so it does not carry into the next step.
            ErrorOccurred = false;
            return true;
        }

        public override bool CanLeaveForward()
        {
            // Forward is blocked while a login is in progress.
            if (IsConnecting)
            {
                return false;
            }

            if (Context.IsConnected)
            {
                return Context.LicenseList.Any(i => i.IsSelected);
            }
            
            // Disconnected, forward stays enabled so the primary button can start the login in
            // OnLeavingAsync.
            return true;
        }
    }
}
