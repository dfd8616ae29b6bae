/*
 * Drives one license on a device through activation, deactivation or confirmation by passing
 * context data back and forth between the device and an online license service. The entry point
 * branches on the status object's state. Each branch asks the user unless dialogs are suppressed,
 * then resolves the ticket and license id. It then alternates between reading a context file from
 * the device, sending it to the service, writing the decoded update back and confirming. Progress
 * is mirrored in the status object's step list, which each branch fills first and ActivateNextStep
 * then walks one entry per call.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;
    using Zallevia.DialogService;
    using Zallevia.LicenseLibrary;
    using Zallevia.ToolSuite.Core.Properties;
    using Zallevia.ToolSuite.Core.Licensing;
    using Zallevia.ToolSuite.Core.Services;
    using Zallevia.ToolSuite.SDK.Workflows;
    using log4net;

    /// <summary>
    /// The HandleRscLicenseWorkflow activate/deactivate/confirm an RSC-License.
    /// </summary>
    public class HandleRscLicenseWorkflow : Workflow
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("HandleRscLicenseWorkflow");

        /// <summary>Device-Service used for license activation/deactivation.</summary>
        private readonly IRscLicenseHandlingFunction _deviceLicenseService;

        /// <summary>
        /// The license.
        /// </summary>
        private readonly IRscLicenseStatus _licenseStatus;

        /// <summary>
        /// Provider for the Product License Service.
        /// </summary>
        private readonly ILicenseServiceWrapper _licenseServiceWrapper;
        /// <summary>
        /// Returns false when the device cannot be reached. The workflow then ends the current
        /// branch with failure, but without an exception or error dialog. It is called before each
        /// device read and write, not once per run.
        /// </summary>
        private readonly Func<CancellationToken, Task<bool>> _ensureConnectionToDeviceAsync;

        /// <summary>
        /// The dialog service.
        /// </summary>
        private readonly IDialogService _dialogService;

        /// <summary>
        /// When set, every confirmation question is answered as Ok and the error dialog in
        /// HandleLicenseAsync is skipped, so a run proceeds without user interaction.
        /// </summary>
        private readonly bool _suppressDialogs;

        /// <summary>
        /// Starts as the caller's optional filter. It is overwritten with the id chosen by
        /// FindRequiredTicketLicenseEntry, so the later status refresh targets the entry that was
        /// actually processed.
        /// </summary>
        private int? _licenseIdToProcess;

        /// <summary>
        /// Like the license id, it is replaced by the resolved ticket once a branch passes
        /// FindRequiredTicketLicenseEntry. UpdateStatusAsync passes it to the status object even
        /// when all tickets were queried.
        /// </summary>
        private string _ticketIdToProcess;

        /// <summary>
        /// Fixed at construction from whether a ticket id was given. It stays true after a ticket
        /// gets resolved during a run, so the final refresh still queries all licenses rather than
        /// that one ticket.
        /// </summary>
        private readonly bool _queryAllTickets;

        /// <summary>
        /// Chooses between the shortened and the full resource texts for every step the
        /// step-building methods create.
        /// </summary>
        private readonly bool _useShortenedStatusTexts;

        #region Declarations

        /// <summary>
        /// Initializes a new instance of the <see cref="HandleRscLicenseWorkflow"/> class.
        /// </summary>
        /// <param name="licenseStatus">The license.</param>
        /// <param name="serviceWrapper">Provider for the license service.</param>
        /// <param name="dialogService">The dialog service.</param>
        /// <param name="ensureConnectionToDeviceAsync">Ensures that the device is connected.</param>
        /// <param name="suppressDialogs">If set, no dialogs are shown.</param>
        /// <param name="useShortenedStatusTexts">If set, shortened step texts are used.</param>
        /// <param name="ticketIdToProcess">The ticket id to process. Only applies to ticked-based licenses. If set the workflow won't query all tickers, but use the given ticket id instead.</param>
        /// <param name="licenseIdToProcess">The license id to process.</param>
        /// <exception cref="ArgumentNullException">
        /// dialogService
        /// or
        /// licenseStatus
        /// or
        /// serviceWrapper
        /// or
        /// ensureConnectionToDeviceAsync
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Device
        /// </exception>
        public HandleRscLicenseWorkflow(
            IRscLicenseStatus licenseStatus,
            ILicenseServiceWrapper serviceWrapper,
            IDialogService dialogService,
            Func<CancellationToken, Task<bool>> ensureConnectionToDeviceAsync,
            bool suppressDialogs = false,
            bool useShortenedStatusTexts = false,
            string ticketIdToProcess = null,
            int? licenseIdToProcess = null)
        {
            _dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
            _licenseStatus = licenseStatus ?? throw new ArgumentNullException(nameof(licenseStatus));
            _licenseServiceWrapper = serviceWrapper ?? throw new ArgumentNullException(nameof(serviceWrapper));
            // The status object is known to be non-null here because of the check above. A device
            // that offers no license handling function fails construction with ArgumentException,
            // rather than failing later during a run.
            _deviceLicenseService = licenseStatus.Device.GetDeviceFunction<IRscLicenseHandlingFunction>() ?? throw new ArgumentException("Device");
            _ensureConnectionToDeviceAsync = ensureConnectionToDeviceAsync ?? throw new ArgumentNullException(nameof(ensureConnectionToDeviceAsync));
            _suppressDialogs = suppressDialogs;
            _ticketIdToProcess = ticketIdToProcess;
            _licenseIdToProcess = licenseIdToProcess;
            // Null and empty both count as "no ticket", matching the checks in GetLicenseAsync and
            // FindRequiredTicketLicenseEntry.
            _queryAllTickets = string.IsNullOrEmpty(ticketIdToProcess);
            _useShortenedStatusTexts = useShortenedStatusTexts;
        }
        #endregion

        /// <summary>
        /// The handler is virtual, so a derived class can replace the license handling while this
        /// override stays the workflow's execution entry.
        /// </summary>
        protected override Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            return HandleLicenseAsync(ct);
        }

        /// <summary>
        /// Returns true for success, for an Immutable state, for a declined question and for a run
        /// skipped because another is in progress. It returns false only when a branch reports
        /// failure or throws. An exception from a branch, including cancellation through ct, is
        /// logged and shown as an error dialog unless dialogs are suppressed. It then becomes false
        /// instead of propagating.
        /// </summary>
        protected virtual async Task<bool> HandleLicenseAsync(CancellationToken ct)
        {
            // Only play next step when trigger for activation occurs
            // => Disable status owner's workflow step forward control until activation is finished
            _licenseStatus.IsEnabled = false;

            // Only start, if a activation/deactivation is not already in progress.
            if (_licenseStatus.IsActivating)
            {
                // Returns without touching IsActivating or the steps, so the run already in
                // progress keeps ownership. IsEnabled has still been cleared above and is restored
                // only by that other run's finally block.
                return true;
            }

            // Set before any await, so a second call arriving while this one is suspended sees the
            // flag and leaves at the check above.
            _licenseStatus.IsActivating = true;

            // Reset Workflow steps
            _licenseStatus.Steps.Clear();

            // Cleared so that no stale result is shown while the run is going; the finally block
            // writes the new one.
            _licenseStatus.ActivationResult = null;

            var success = true;
            try
            {
                // A state not listed here leaves success at true. Immutable changes nothing on the
                // device but still reaches the status refresh in the finally block.
                switch (_licenseStatus.State)
                {
                    case RscLicenseStatus.StateEnum.Immutable:
                        success = true;
                        break;

                    case RscLicenseStatus.StateEnum.Activated:
                        success = await HandleActivatedStateAsync(ct);
                        break;

                    case RscLicenseStatus.StateEnum.Deactivated:
                        success = await HandleDeactivatedStateAsync(ct);
                        break;

                    case RscLicenseStatus.StateEnum.ConfirmationNeeded:
                        success = await HandleConfirmationNeededStateAsync(ct);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Exception occurred:\n{ex.Message}", ex);
                if (!_suppressDialogs)
                {
                    _dialogService.ShowMessageDialogAsync(ex.Message, Resources.SuiteCore_HandleLicenseErrorCaption, DialogIcon.Error, DialogButtons.Ok);
                }

                success = false;
            }
            finally
            {
                // Runs after success and failure alike, so the status reflects the device and
                // service even after a partial run. UpdateStatusAsync may clear IsEnabled, but the
                // next line overwrites it. Enabling needs both a successful run and a refresh
                // token handler on the service wrapper.
                await UpdateStatusAsync(ct);
                _licenseStatus.IsEnabled = success && _licenseServiceWrapper.RefreshTokenHandler != null;
                // Show the result of the activation.
                _licenseStatus.ActivationResult = success;
                // Cleared last, so no new run can start before the status and the result are
                // written.
                _licenseStatus.IsActivating = false;
            }

            return success;
        }

        /// <summary>
        /// Handles the deactivation path. Cancelling the question returns true with no steps added.
        /// After Ok, it reads the context, sends it with the deactivate request, and writes the
        /// decoded update to the device. It then reads the context again and confirms it with the
        /// service. A null from a read, the request or a failed connection ends the branch with
        /// false; exceptions propagate to HandleLicenseAsync.
        /// </summary>
        private async Task<bool> HandleActivatedStateAsync(CancellationToken ct)
        {
            var result = _suppressDialogs
                ? (int)Zallevia.DialogService.DialogResult.Ok
                : await _dialogService.ShowMessageDialogAsync(
                    string.Format(Resources.SuiteCore_LicensingDeactivateQueryText, _licenseStatus.License.Name, _licenseStatus.Device.Name),
                    Resources.SuiteCore_LicensingDeactivateQueryCaption,
                    DialogIcon.Question,
                    DialogButtons.OkCancel
                );
            if (result == (int)DialogResult.Ok)
            {
                AddActivationDeactivationSteps();
                Log.Info($"Start deactivation of license on device {_licenseStatus.Device.Name}.");

                // Resolves which ticket entry allows deactivation and throws if there is none,
                // which HandleLicenseAsync reports as a failed run. Storing the result in the
                // fields lets the final status refresh address this entry.
                var (licenseId, ticketId) =
                    FindRequiredTicketLicenseEntry(_licenseStatus, ActionMask.Deactivate, _ticketIdToProcess, _licenseIdToProcess);
                _licenseIdToProcess = licenseId;
                _ticketIdToProcess = ticketId;

                // The first call, made while no step is active, activates step 0. Each later call
                // finishes the current step and activates the next. The six calls in this branch
                // move through indices 0 to 5 of the six steps added above.
                ActivateNextStep(true);

                var racCommand = await GetContextFileAsync(ct);
                if (racCommand is null)
                {
                    return false;
                }

                ActivateNextStep(true);

                // This service call returns null on a service error instead of throwing, so that
                // failure ends the branch here with false and no error dialog.
                var rauCommand = await DeactivateLicenseAsync(racCommand, ticketId, licenseId, ct);
                if (rauCommand is null)
                {
                    return false;
                }

                // The service answers in base64, and the device receives the decoded text.
                var rauFile = ConvertFromBase64(rauCommand);

                ActivateNextStep(true);

                var success = await UpdateLicenseAsync(rauFile, ct);
                if (!success)
                {
                    return false;
                }

                ActivateNextStep(true);

                // The context is read a second time, so the service receives the device state
                // after the update was applied.
                racCommand = await GetContextFileAsync(ct);
                if (racCommand is null)
                {
                    return false;
                }

                ActivateNextStep(true);

                // ConfirmAsync returns nothing and only an exception signals failure, so reaching
                // the next line counts as confirmed.
                await ConfirmAsync(ticketId, racCommand, ct);

                ActivateNextStep(true);

                Log.Info($"End deactivation of license on device {_licenseStatus.Device.Name}");
                return true;
            }

            return true;
        }

        /// <summary>
        /// Handles the activation path. It mirrors the deactivation path step for step, differing
        /// only in the question texts, the Activate flag used to pick the entry and the service
        /// call that produces the update.
        /// </summary>
        private async Task<bool> HandleDeactivatedStateAsync(CancellationToken ct)
        {
            var result = _suppressDialogs 
                ? (int)Zallevia.DialogService.DialogResult.Ok
                : await _dialogService.ShowMessageDialogAsync(
                    string.Format(Resources.SuiteCore_LicensingActivateQueryText, _licenseStatus.License.Name, _licenseStatus.Device.Name),
                    Resources.SuiteCore_LicensingActivateQueryCaption,
                    DialogIcon.Question,
                    DialogButtons.OkCancel
                );
            if (result == (int)DialogResult.Ok)
            {
                AddActivationDeactivationSteps();
                Log.Info($"Start activation of license on device {_licenseStatus.Device.Name}.");

                var (licenseId, ticketId) = FindRequiredTicketLicenseEntry(_licenseStatus, ActionMask.Activate, _ticketIdToProcess, _licenseIdToProcess);
                _licenseIdToProcess = licenseId;
                _ticketIdToProcess = ticketId;

                ActivateNextStep(true);

                var racCommand = await GetContextFileAsync(ct);
                if (racCommand is null)
                {
                    return false;
                }

                ActivateNextStep(true);

                // ActivateLicenseAsync rethrows service errors, so such a failure reaches the
                // catch in HandleLicenseAsync and, unless suppressed, an error dialog. The null
                // check covers a service that answers with no update.
                var rauCommand = await ActivateLicenseAsync(racCommand, ticketId, licenseId, ct);
                if (rauCommand is null)
                {
                    return false;
                }

                var rauFile = ConvertFromBase64(rauCommand);

                ActivateNextStep(true);

                var success = await UpdateLicenseAsync(rauFile, ct);
                if (!success)
                {
                    return false;
                }

                ActivateNextStep(true);

                racCommand = await GetContextFileAsync(ct);
                if (racCommand is null)
                {
                    return false;
                }

                ActivateNextStep(true);

                await ConfirmAsync(ticketId, racCommand, ct);

                ActivateNextStep(true);

                Log.Info($"End activation of license on device {_licenseStatus.Device.Name}");
                return true;
            }

            return true;
        }

        /// <summary>
        /// Handles the confirmation path, which starts with four steps. After confirming the
        /// current context, it asks the service whether the ticket still carries the Confirm flag.
        /// If so, it extends the step list and repeats an update cycle: fetch the update file
        /// again, write it to the device, read the context and confirm once more. Without that
        /// second round, the final ActivateNextStep moves from step 2 straight to the last step.
        /// </summary>
        private async Task<bool> HandleConfirmationNeededStateAsync(CancellationToken ct)
        {
            var result = _suppressDialogs 
                ? (int)Zallevia.DialogService.DialogResult.Ok
                : await _dialogService.ShowMessageDialogAsync(
                    string.Format(Resources.SuiteCore_LicensingConfirmationQueryText, _licenseStatus.License.Name, _licenseStatus.Device.Name),
                    Resources.SuiteCore_LicensingConfirmationQueryCaption,
                    DialogIcon.Question,
                    DialogButtons.OkCancel
                );

            if (result == (int)DialogResult.Ok)
            {
                AddConfirmationSteps();
                Log.Info($"Start confirmation of license change for device {_licenseStatus.Device.Name}.");

                var (licenseId, ticketId) = FindRequiredTicketLicenseEntry(_licenseStatus, ActionMask.Confirm, _ticketIdToProcess, _licenseIdToProcess);
                _ticketIdToProcess = ticketId;
                _licenseIdToProcess = licenseId;

                ActivateNextStep(true);

                var racCommand = await GetContextFileAsync(ct);
                if (racCommand is null)
                {
                    return false;
                }

                ActivateNextStep(true);

                await ConfirmAsync(ticketId, racCommand, ct);

                ActivateNextStep(true);
                // Queries only the ticket just confirmed. A missing license item yields false and
                // skips the extra round.
                var queryAgain = await NeedsConfirmationAsync(ticketId, ct);
                if (queryAgain)
                {
                    // Each new step is inserted at Count - 1, which keeps the new steps in order
                    // before the final confirm step. For example, [Get, Send, State, Confirm]
                    // becomes [Get, Send, State, X1, X2, X3, X4, Confirm]. The next four calls
                    // then advance from index 2 to 6, and the call after this block lands on index
                    // 7.
                    AddExtendedConfirmationSteps();
                    ActivateNextStep(true);
                    var rauFile = await QueryLicenseAgainAsync(ticketId, ct);
                    if (rauFile is null)
                    {
                        return false;
                    }

                    // Here rauFile holds the base64 answer and rauCommand its decoded text, which
                    // is what the device receives.
                    var rauCommand = ConvertFromBase64(rauFile);
                    ActivateNextStep(true);
                    var success = await UpdateLicenseAsync(rauCommand, ct);
                    if (!success)
                    {
                        return false;
                    }

                    ActivateNextStep(true);
                    racCommand = await GetContextFileAsync(ct);
                    if (racCommand is null)
                    {
                        return false;
                    }

                    ActivateNextStep(true);
                    await ConfirmAsync(ticketId, racCommand, ct);
                }

                ActivateNextStep(true);

                Log.Info($"End confirmation of license change for device {_licenseStatus.Device.Name}");
                return true;
            }

            return true;
        }

        /// <summary>
        /// Adds six entries, one for each ActivateNextStep call in the activation and deactivation
        /// paths. The full and shortened sets must keep the same length and order, because steps
        /// are addressed only by position.
        /// </summary>
        private void AddActivationDeactivationSteps()
        {
            if (_useShortenedStatusTexts)
            {
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedGetContainerFromDevice));
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedSendContainerToCloud));
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedSendUpdateToDevice));
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedGetUpdatedContainerFromDevice));
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedSendUpdatedContainerToCloud));
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedConfirmUpdateWithCloud));
                return;
            }
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingGetContainerFromDevice));
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingSendContainerToCloud));
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingSendUpdateToDevice));
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingGetUpdatedContainerFromDevice));
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingSendUpdatedContainerToCloud));
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingConfirmUpdateWithCloud));
        }

        /// <summary>
        /// Adds four base entries for the confirmation path. AddExtendedConfirmationSteps relies on
        /// the last entry being the final confirm step.
        /// </summary>
        private void AddConfirmationSteps()
        {
            if (_useShortenedStatusTexts)
            {
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedGetContainerFromDevice));
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedSendContainerToCloud));
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedGetStateFromCloud));
                _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedConfirmUpdateWithCloud));
                return;
            }
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingGetContainerFromDevice));
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingSendContainerToCloud));
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingGetStateFromCloud));
            _licenseStatus.Steps.Add(new LicensingWorkflowStep(Resources.SuiteCore_LicensingConfirmUpdateWithCloud));
        }

        /// <summary>
        /// Both branches insert four entries, matching the four extra ActivateNextStep calls in the
        /// repeat round of the confirmation path.
        /// </summary>
        private void AddExtendedConfirmationSteps()
        {
            if (_useShortenedStatusTexts)
            {
                _licenseStatus.Steps.Insert(_licenseStatus.Steps.Count - 1, new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedSendUpdatedContainerToCloud));
                _licenseStatus.Steps.Insert(_licenseStatus.Steps.Count - 1, new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedSendUpdateToDevice));
                _licenseStatus.Steps.Insert(_licenseStatus.Steps.Count - 1, new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedGetContainerFromDevice));
                _licenseStatus.Steps.Insert(_licenseStatus.Steps.Count - 1, new LicensingWorkflowStep(Resources.SuiteCore_LicensingShortenedSendUpdatedContainerToCloud));
                return;
            }

            _licenseStatus.Steps.Insert(_licenseStatus.Steps.Count - 1, new LicensingWorkflowStep(Resources.SuiteCore_LicensingSendUpdatedContainerToCloud));
            _licenseStatus.Steps.Insert(_licenseStatus.Steps.Count - 1, new LicensingWorkflowStep(Resources.SuiteCore_LicensingSendUpdateToDevice));
            _licenseStatus.Steps.Insert(_licenseStatus.Steps.Count - 1, new LicensingWorkflowStep(Resources.SuiteCore_LicensingGetContainerFromDevice));
            _licenseStatus.Steps.Insert(_licenseStatus.Steps.Count - 1, new LicensingWorkflowStep(Resources.SuiteCore_LicensingSendUpdatedContainerToCloud));
        }

        /// <summary>
        /// Update the state of the <see cref="RscLicenseStatus"/> according to the device and underlying hardware.
        /// </summary>
        protected async Task UpdateStatusAsync(CancellationToken ct)
        {
            // Errors from GetLicenseAsync are logged as warnings and swallowed here. A failed
            // query and a missing license item both just disable the status.
            if (_deviceLicenseService is null)
            {
                return;
            }

            LicenseItems licenseItems = null;
            try
            {
                // Passing null makes GetLicenseAsync query all licenses instead of a single
                // ticket.
                licenseItems = await GetLicenseAsync(_queryAllTickets ? null : _ticketIdToProcess, ct);
            }
            catch (Exception ex)
            {
                Log.Warn($"Error occurred while trying to get license for {_licenseStatus.Device.Name}.\nError was:{ex.Message}");
                Log.Warn($"Exception occurred:\n\nException:\n{ex.Message}\n\nStacktrace:\n{ex.StackTrace}");
            }

            if (licenseItems is null)
            {
                _licenseStatus.IsEnabled = false;
                return;
            }

            // The resolved ids let the status object focus on the entry that was just processed.
            // Both may still be the constructor's values when no branch resolved them, for example
            // for Immutable or a declined question.
            _licenseStatus.UpdateStatus(licenseItems, _ticketIdToProcess, _licenseIdToProcess);
        }

        /// <summary>
        /// Queries either all licenses or one ticket, then narrows the answer to items whose
        /// CmactId, FirmCode and ContainerId match the status object's license. It takes the first
        /// of those with the same ItemId. Service errors are logged and rethrown; finding no match
        /// is logged and returns null.
        /// </summary>
        private async Task<LicenseItems> GetLicenseAsync(string ticketId, CancellationToken ct)
        {
            TicketResult queryResult = null;
            try
            {
                if (string.IsNullOrEmpty(ticketId))
                {
                    queryResult = await _licenseServiceWrapper.QueryLicensesOnlineAsync(ct);
                }
                else
                {
                    queryResult = await _licenseServiceWrapper.QueryLicenseOnlineAsync(ticketId, ct);
                }
            }
            catch (Exception ex)
            {
                // License-Service not accessible...
                Log.Error($"License state could not be queried for device {_licenseStatus.Device.Name}!", ex);
                throw;
            }

            // If several items share the ItemId, only the first one returned is used.
            var matchingLicenseItem = _licenseServiceWrapper.GetMatchingLicenseItems(
                    queryResult,
                    _licenseStatus.License.CmactId,
                    _licenseStatus.License.FirmCode,
                    _licenseStatus.License.ContainerId)
                .FirstOrDefault(i => i.ItemId == _licenseStatus.License.ItemId);
            if (matchingLicenseItem is null)
            {
                Log.Warn($"No license for product {_licenseStatus.License.ItemId} found");
                return null;
            }

            return matchingLicenseItem;
        }

        /// <summary>
        /// Returns true only when the ticket's first entry in the fresh query still has the Confirm
        /// flag. Later entries of the same ticket are not examined, and a missing license item or
        /// an empty entry list gives false.
        /// </summary>
        private async Task<bool> NeedsConfirmationAsync(string ticketId, CancellationToken ct)
        {
            var license = await GetLicenseAsync(ticketId, ct);
            if (license is null)
            {
                return false;
            }

            return license.Tickets[ticketId].FirstOrDefault()?.ActionMask.HasFlag(ActionMask.Confirm) ?? false;
        }

        /// <summary>
        /// Asks the service a second time for the update file of the ticket, scoped to the
        /// license's container. The base64 result is decoded by the caller, and errors are logged
        /// and rethrown.
        /// </summary>
        private async Task<string> QueryLicenseAgainAsync(string ticketId, CancellationToken ct)
        {
            try
            {
                return await _licenseServiceWrapper.QueryLicenseUpdateFileAgainAsync(ticketId, _licenseStatus.License.ContainerId, ct);
            }
            catch (Exception ex)
            {
                Log.Error("License could not be successfully queried via the license service.", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns null without logging when the connection cannot be ensured, which callers treat
        /// as a quiet failure. Read errors are logged and rethrown. The context is requested for
        /// the container and firm code of the status object's license.
        /// </summary>
        private async Task<string> GetContextFileAsync(CancellationToken ct)
        {
            try
            {
                if (!await _ensureConnectionToDeviceAsync(ct))
                {
                    return null;
                }

                // Get the RaC-file that is associated for the product license.
                return await _deviceLicenseService.GetContextFileAsync(_licenseStatus.License.ContainerId, _licenseStatus.License.FirmCode, ct);
            }
            catch (Exception ex)
            {
                Log.Error($"RaC-file could not be read from device {_licenseStatus.Device.Name}.", ex);
                throw;
            }
        }

        /// <summary>
        /// The license id and firm code are sent to the service as strings. Any service error is
        /// logged and rethrown, so the caller's null check only sees an explicit null answer.
        /// </summary>
        private async Task<string> ActivateLicenseAsync(string racFile, string ticketId, int licenseId, CancellationToken ct)
        {
            try
            {
                return await _licenseServiceWrapper.ActivateLicenseAsync(
                    racFile,
                    ticketId,
                    licenseId.ToString(),
                    _licenseStatus.License.FirmCode.ToString(),
                    _licenseStatus.License.CmactId,
                    _licenseStatus.License.ContainerId,
                    ct);
            }
            catch (Exception ex)
            {
                Log.Error("License could not be successfully activated via the license service.", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns false only when the device cannot be connected and true after a completed
        /// import. Import errors are logged and rethrown.
        /// </summary>
        private async Task<bool> UpdateLicenseAsync(string rau, CancellationToken ct)
        {
            try
            {
                if (!await _ensureConnectionToDeviceAsync(ct))
                {
                    return false;
                }

                await _deviceLicenseService.UpdateLicenseAsync(rau, ct);
            }
            catch (Exception ex)
            {
                Log.Error($"RaU-file could not be imported to device {_licenseStatus.Device.Name}!", ex);
                throw;
            }

            return true;
        }

        /// <summary>
        /// Sends the context read from the device after the update to the service, under the ticket
        /// id. No result is inspected, so only an exception, logged and rethrown, marks a failure.
        /// </summary>
        private async Task ConfirmAsync(string ticketId, string racFile, CancellationToken ct)
        {
            try
            {
                await _licenseServiceWrapper.ConfirmLicenseAsync(ticketId, racFile, ct);
            }
            catch (Exception ex)
            {
                Log.Error($"Activation could not be confirmed in Projects for device {_licenseStatus.Device.Name}!", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns null on any service error after logging it. The deactivation path therefore ends
        /// with false and, unlike the paths for the other service calls, shows no error dialog.
        /// </summary>
        private async Task<string> DeactivateLicenseAsync(string racFile, string ticketId, int licenseId, CancellationToken ct)
        {
            try
            {
                return await _licenseServiceWrapper.DeactivateLicenseAsync(
                    racFile,
                    ticketId,
                    licenseId.ToString(),
                    _licenseStatus.License.FirmCode.ToString(),
                    _licenseStatus.License.CmactId,
                    _licenseStatus.License.ContainerId,
                    ct);
            }
            catch (Exception ex)
            {
                Log.Error("License could not be successfully deactivated via the license service.", ex);
                return null;
            }
        }

        /// <summary>
        /// With a ticket id, that ticket must exist or an exception is thrown, and its entries
        /// carrying the desired flag are kept. Without one, the first ticket containing a flagged
        /// entry (matching licenseId, if given) is chosen. From the kept entries, the first one
        /// matching licenseId wins, or the first overall if no id was given. Example: with tickets
        /// A=[5:Activate] and B=[7:Activate|Confirm], flag Confirm and no ids gives ticket B,
        /// license 7; flag Confirm with licenseId 5 throws.
        /// </summary>
        private static (int licenseId, string ticketId) FindRequiredTicketLicenseEntry(IRscLicenseStatus licenseStatus, ActionMask desiredActionFlag, string ticketId = null, int? licenseId = null)
        {
            System.Collections.Generic.List<TicketLicenseEntry> requiredEntries;
            if (!string.IsNullOrEmpty(ticketId))
            {
                // ticket id given, just use that.
                if (!licenseStatus.License.Tickets.TryGetValue(ticketId, out var allTicketEntries))
                {
                    throw new Exception($"Ticket {ticketId} was not found");
                }

                requiredEntries = allTicketEntries.Where(t => t.ActionMask.HasFlag(desiredActionFlag)).ToList();
            }
            else
            {
                // no ticket id just find the ticket + REQUIRED ENTRY. Consider license id if it has been given, because some tickets might contain more than one license that could be activated/confirmed/deactivated..
                var ticketEntryWithRequiredAction = licenseStatus.License.Tickets.FirstOrDefault(t => t.Value.Exists(v => v.ActionMask.HasFlag(desiredActionFlag) && (!licenseId.HasValue || v.LicenseId == licenseId.Value)));

                // When nothing matches, FirstOrDefault yields the default pair, whose Key is null,
                // and this check detects that.
                ticketId = ticketEntryWithRequiredAction.Key ?? throw new Exception($"No ticket found for {desiredActionFlag}");

                requiredEntries = ticketEntryWithRequiredAction.Value.Where(v => v.ActionMask.HasFlag(desiredActionFlag)).ToList();
            }

            var requiredEntry = requiredEntries.FirstOrDefault(t => !licenseId.HasValue || t.LicenseId == licenseId.Value);

            if (requiredEntry is null)
            {
                throw new Exception($"No license entry with action {desiredActionFlag} was found" +
                    $"{(!string.IsNullOrEmpty(ticketId) ? $"in ticket {ticketId}" : "")}" +
                    $"{(licenseId.HasValue ? $" for LicenseId {licenseId.Value}" : "")}");
            }

            return (requiredEntry.LicenseId, ticketId);
        }

        /// <summary>
        /// With no active step, it activates index 0 and ignores previousSuccessful; an empty list
        /// throws on that index. More than one active step throws. Otherwise, the active step is
        /// marked finished with previousSuccessful and the next one is activated. On the last
        /// index, the step is only finished and nothing new is activated.
        /// </summary>
        private void ActivateNextStep(bool previousSuccessful)
        {
            if (!_licenseStatus.Steps.Any(step => step.IsActive))
            {
                _licenseStatus.Steps[0].IsActive = true;
                return;
            }

            var numberOfActiveSteps = _licenseStatus.Steps.Count(step => step.IsActive == true);
            if (numberOfActiveSteps > 1)
            {
                throw new Exception($"Only one step can be active, but {numberOfActiveSteps} were!");
            }

            var currentActiveStep = _licenseStatus.Steps.First(step => step.IsActive);
            var currentIndex = _licenseStatus.Steps.IndexOf(currentActiveStep);
            currentActiveStep.IsActive = false;
            currentActiveStep.FinishedSuccessful = previousSuccessful;
            if (currentIndex + 1 < _licenseStatus.Steps.Count)
            {
                _licenseStatus.Steps[currentIndex + 1].IsActive = true;
            }
        }

        /// <summary>
        /// Throws FormatException for input that is not valid base64. In the branches, that
        /// surfaces through HandleLicenseAsync as a failed run.
        /// </summary>
        private static string ConvertFromBase64(string encodedContent)
        {
            return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(encodedContent));
        }
    }
}
