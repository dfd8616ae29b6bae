/*
 * Runs one license operation for a device. It passes container data between the device's license
 * service and the cloud license handler, and keeps the shared LicenseStatus object up to date.
 * HandleLicenseAsync picks an activate, confirm or deactivate flow from the license's Activated
 * text and fills Steps with progress entries. Each flow reads the device RaC, Base64-encodes it
 * and posts it under TicketId. It then decodes the returned payload, imports it on the device,
 * rereads the RaC and posts a confirm. ActivateNextStep advances the active step between stages,
 * and UpdateStatusAsync then refreshes License and the UI flags from the cloud.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ILicenseHandler = Zallevia.MyProjects.Facade.Interfaces.ILicenseHandler;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Every member reads and writes the LicenseStatus given to the constructor, so an instance
    /// works on one device's license, and the IsActivating flag on that object keeps overlapping
    /// runs on it apart.
    /// </summary>
    public class HandleLicenseWorkflow : Workflow
    {
        private static readonly ILog Log = LogManager.GetLogger("HandleLicenseWorkflow");

        /// <summary>
        /// Taken from the device once in the constructor; it can be null, which UpdateStatusAsync
        /// checks before using it.
        /// </summary>
        private readonly IWibuLicenseService _deviceLicenseService;
        private readonly ILicenseHandler _licenseHandler;
        /// <summary>
        /// Shared state read by the UI: the License being worked on, the Device, TicketId,
        /// LicenseVersion, the Steps list and the flags this workflow sets.
        /// </summary>
        private readonly LicenseStatus _licenseStatus;

        public HandleLicenseWorkflow(ILicenseHandler licenseHandler, LicenseStatus licenseStatus)
        {
            _licenseHandler = licenseHandler;
            _licenseStatus = licenseStatus;
            _deviceLicenseService = licenseStatus.Device.GetDeviceFunction<IWibuLicenseService>();
        }

        protected override Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            return HandleLicenseAsync();
        }

        #region Sync License
        
        /// <summary>
        /// Returns true when the chosen flow succeeded, when a run is already in progress, or when
        /// Activated holds none of the three known values; returns false when a flow reports
        /// failure or anything inside the try block throws.
        /// </summary>
        protected virtual async Task<bool> HandleLicenseAsync()
        {
            // The command is disabled for the whole run; only UpdateStatusAsync turns it back on,
            // and only once a cloud license is found.
            _licenseStatus.IsEnabled = false;
            // Re-entry guard: a second call while a run is active returns true at once without
            // touching the Steps list.
            if (_licenseStatus.IsActivating)
            {
                return true;
            }
            _licenseStatus.IsActivating = true;
            // Starting from an empty list means no step is active, which lets the first
            // ActivateNextStep call of a flow mark Steps[0].
            _licenseStatus.Steps.Clear();
            var success = true;
            // Six separate Step objects are created up front; gcfdStep and gcfdStepRead share a
            // label but are distinct instances, so the activate list can show the device read
            // twice. Each case adds only the steps its flow walks, in that flow's order.
            var gcfdStep = new Step("Get container from device");
            var gcfdStepRead = new Step("Get container from device");
            var scPStep = new Step("Send container to cloud");
            var gfcMStep = new Step("Get update from cloud");
            var sufDStep = new Step("Send update to device");
            var scMStep = new Step("Confirm update container with cloud");
            try
            {
                // Lower-casing makes the match case-insensitive; a null ActivationInformation or
                // Activated throws here and lands in the catch below, which returns false.
                var licenseActivationInformationActivated = _licenseStatus.License.ActivationInformation.Activated.ToLowerInvariant();
                // Activated holds the value UpdateStatusAsync last copied from the cloud, so the
                // flow run here follows what the cloud reported; a value matching no case adds no
                // steps, runs nothing and leaves success true.
                switch (licenseActivationInformationActivated)
                {
                    case "activate":
                        //status
                        _licenseStatus.Steps.Add(gcfdStep);
                        // Order follows the stages of ActivateLicenseAsync: read, send, receive,
                        // import, read again, confirm. Its seven ActivateNextStep calls cover
                        // these six steps, because the first call only marks Steps[0] active.
                        _licenseStatus.Steps.Add(scPStep);
                        _licenseStatus.Steps.Add(gfcMStep);
                        _licenseStatus.Steps.Add(sufDStep);
                        _licenseStatus.Steps.Add(gcfdStepRead);
                        _licenseStatus.Steps.Add(scMStep);

                        // A false result shows an error dialog and is logged, but execution still
                        // reaches UpdateStatusAsync below so the shown status is refreshed.
                        if (!await ActivateLicenseAsync())
                        {
                            await MessageHandler.ShowMessageAsync(Resources.SuiteCore_HandleLicenseErrorText,
                                Resources.SuiteCore_HandleLicenseErrorCaption, SeverityLevel.Error);
                            Log.Error(Resources.SuiteCore_HandleLicenseErrorText);
                            success = false;
                        }
                        break;
                    case "confirm":
                        //status
                        _licenseStatus.Steps.Add(gfcMStep);
                        // Four steps for the confirm flow; ReactivateLicenseAsync makes five
                        // ActivateNextStep calls, the first marking Steps[0] and the last
                        // finishing Steps[3].
                        _licenseStatus.Steps.Add(sufDStep);
                        _licenseStatus.Steps.Add(gcfdStep);
                        _licenseStatus.Steps.Add(scMStep);

                        if (!await ReactivateLicenseAsync())
                        {
                            await MessageHandler.ShowMessageAsync(Resources.SuiteCore_HandleLicenseErrorText,
                                Resources.SuiteCore_HandleLicenseErrorCaption, SeverityLevel.Error);
                            Log.Error(Resources.SuiteCore_HandleLicenseErrorText);
                            success = false;
                        }
                        break;
                    case "deactivate":
                        //status
                        _licenseStatus.Steps.Add(gfcMStep);
                        // Same four labels in the same order as the confirm case.
                        _licenseStatus.Steps.Add(sufDStep);
                        _licenseStatus.Steps.Add(gcfdStep);
                        _licenseStatus.Steps.Add(scMStep);

                        if (!await DeactivateLicenseAsync())
                        {
                            await MessageHandler.ShowMessageAsync(Resources.SuiteCore_HandleLicenseErrorText,
                                Resources.SuiteCore_HandleLicenseErrorCaption, SeverityLevel.Error);
                            Log.Error(Resources.SuiteCore_HandleLicenseErrorText);
                            success = false;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reset here because this early return skips the reset at the end;
                // UpdateStatusAsync is skipped too, so IsEnabled stays false after an exception.
                _licenseStatus.IsActivating = false;
                Log.Error("Exception occurred:\n" + ex.Message + "\n\nStacktrace:\n" + ex.StackTrace);
                // The raw exception message is shown to the user, unlike the fixed resource text
                // used when a flow reports failure.
                await MessageHandler.ShowMessageAsync(ex.Message, Resources.SuiteCore_HandleLicenseErrorCaption, SeverityLevel.Error);
                return false;
            }
            // Runs on every path that did not throw, failed flows included, so License and the
            // flags reflect the cloud's current view.
            await UpdateStatusAsync();
            // Cleared only after the refresh, so the re-entry guard stays up until the cloud has
            // been queried.
            _licenseStatus.IsActivating = false;
            return success;
        }

        /// <summary>
        /// Reads the license version from the device, fetches the matching license from the cloud
        /// and replaces License with it. It then sets the activation flags, IsEnabled, CommandName
        /// and a four-field Description from the cloud's Activated value.
        /// </summary>
        protected async Task UpdateStatusAsync()
        {
            _licenseStatus.IsStatusChecking = true;
            // Without a device service the method returns before any field other than
            // IsStatusChecking changes.
            if (_deviceLicenseService == null)
            {
                return;
            }
            // This LicenseVersion is what the three flows pass back to every GetLicenseInfomation
            // and ImportRaUFile call.
            _licenseStatus.LicenseVersion = _deviceLicenseService.GetLicenseVersion();
            _licenseStatus.IsStatusChecking = false;
            // Starts as the error text and stays so when no cloud license is found or Activated
            // matches no case below.
            var status = Resources.SuiteCore_ErrorOccurred;
            var cloudLicense = await GetLicenseAsync();
            // With no cloud license the old License is kept for the Description and the command
            // stays disabled.
            if (cloudLicense == null)
            {
                _licenseStatus.Description = "Name: " + _licenseStatus.License.Name + "\n" +
                                       "ContainerSerialNumber: " + _licenseStatus.License.ContainerSerialNumber + "\n" +
                                       "FirmId: " + _licenseStatus.License.FirmId + "\n" +
                                       "ProductKey: " + _licenseStatus.License.ProductKey + "\n" +
                                       "\nStatus: " + status;
                _licenseStatus.IsEnabled = false;
                return;
            }
            _licenseStatus.IsEnabled = true;
            // From here on License is the cloud's copy, which the next HandleLicenseAsync run
            // switches on.
            _licenseStatus.License = cloudLicense;

            // "deactivate" shows Active with the command disabled, "activate" shows Inactive with
            // the Activate command, and "confirm" shows ConfirmationPending with the Confirm
            // command; the deactivate case leaves CommandName as it was, and an unknown value
            // leaves all flags unchanged.
            switch (_licenseStatus.License.ActivationInformation.Activated.ToLowerInvariant())
            {
                case "deactivate":
                    _licenseStatus.IsActivated = true;
                    _licenseStatus.IsDeactivated = false;
                    _licenseStatus.IsInProgress = false;
                    status = Resources.SuiteCore_Active;
                    _licenseStatus.IsEnabled = false;
                    break;
                case "activate":
                    _licenseStatus.IsDeactivated = true;
                    _licenseStatus.IsActivated = false;
                    _licenseStatus.IsInProgress = false;
                    status = Resources.SuiteCore_Inactive;
                    _licenseStatus.CommandName = Resources.SuiteCore_Activate;
                    break;
                case "confirm":
                    _licenseStatus.IsDeactivated = false;
                    _licenseStatus.IsActivated = false;
                    _licenseStatus.IsInProgress = true;
                    status = Resources.SuiteCore_ConfirmationPending;
                    _licenseStatus.CommandName = Resources.SuiteCore_Confirm;
                    break;
            }

            _licenseStatus.Description = "Name: " + _licenseStatus.License.Name + "\n" +
                                   "ContainerSerialNumber: " + _licenseStatus.License.ContainerSerialNumber + "\n" +
                                   "FirmId: " + _licenseStatus.License.FirmId + "\n" +
                                   "ProductKey: " + _licenseStatus.License.ProductKey + "\n" +
                                   "\nStatus: " + status;
        }

        /// <summary>
        /// Asks the cloud for all tickets of the License's ProductKey and returns the first
        /// license, scanning tickets and their licenses in order, whose Id equals the current
        /// License.Id. A missing result, missing or empty Data, no match or any exception gives
        /// null; problems are logged as warnings, never rethrown.
        /// </summary>
        private async Task<License> GetLicenseAsync()
        {
            try
            {
                // The result is disposed when the block exits, including through the return of a
                // match from inside the loops.
                using (var wibuTicketResult = await _licenseHandler.GetWibuTicketsAsync(_licenseStatus.License.ProductKey))
                {
                    if (wibuTicketResult == null)
                    {
                        Log.Warn("Result is null");
                        return null;
                    }
                    if (wibuTicketResult.Data == null)
                    {
                        Log.Warn("Data.Result is null");
                        return null;
                    }
                    if (wibuTicketResult.Data.Count == 0)
                    {
                        Log.Warn("Result contains no ticket");
                        return null;
                    }

                    if (wibuTicketResult.Data != null)
                        foreach (var ticket in wibuTicketResult.Data)
                            foreach (var license in ticket.Licenses)
                                if (_licenseStatus.License.Id == license.Id)
                                    return license;
                }
                // Reached only when tickets came back but none held the current Id.
                Log.Warn("No ticket of result contained a license with Id " + _licenseStatus.License.Id);
            }
            catch (Exception ex)
            {
                Log.Warn("Error occurred while trying to get license for " + _licenseStatus.Device.Name + ".\nError was:" + ex.Message);
                Log.Warn("Exception occurred:\n\nException:\n" + ex.Message + "\n\nStacktrace:\n" + ex.StackTrace);
            }
            return null;
        }
        #endregion

        #region License interaction
        /// <summary>
        /// Activation flow: reads the device RaC, posts it with "activate", imports the returned
        /// RaU, rereads the altered RaC and posts it with "confirm". A failed stage logs a warning,
        /// clears IsActivating and returns false, leaving the current step active with no
        /// FinishedSuccessful written.
        /// </summary>
        protected async Task<bool> ActivateLicenseAsync()
        {
            Log.Info("Start activation of license on device " + _licenseStatus.Device.Name);
            // The false argument has no effect here: no step is active yet, so this call only
            // marks Steps[0] active.
            ActivateNextStep(false);
            // The device calls are synchronous and are moved to the thread pool with Task.Run.
            var deviceLicenseInformation = await Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseStatus.LicenseVersion));
            if (deviceLicenseInformation == null)
            {
                Log.Warn("License from device " + _licenseStatus.Device.Name + " was null!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            // Checked before encoding because GetBytes throws on a null string and an empty RaC
            // would encode to an empty string.
            if (string.IsNullOrWhiteSpace(deviceLicenseInformation.RaC))
            {
                Log.Warn("RaC-file from device " + _licenseStatus.Device.Name + " was empty!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            var base64CodedRaCFile = GetRaCFileBase64FromDevice(deviceLicenseInformation);
            ActivateNextStep(true);
            // Gets back the cloud's RacFile field, which this method treats as a Base64-encoded
            // RaU, or an empty string on any failure.
            var rauBas64 = await Activate(base64CodedRaCFile);
            if (string.IsNullOrWhiteSpace(rauBas64))
            {
                Log.Warn("Activation could not be started in Projects for device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            // Malformed Base64 throws FormatException here; it propagates to HandleLicenseAsync's
            // catch instead of returning false.
            var rau = ConvertRaUFromBase64(rauBas64);
            if (string.IsNullOrWhiteSpace(rau))
            {
                Log.Warn("Could not convert rau to base64!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            var ret = await Task.Run(() => _deviceLicenseService.ImportRaUFile(rau, _licenseStatus.LicenseVersion));
            if (ret == false)
            {
                Log.Warn("RaU-file couldn't be imported to device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            // The device is read again after the import so the confirm carries the container state
            // that the import produced.
            deviceLicenseInformation = await Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseStatus.LicenseVersion));
            if (deviceLicenseInformation == null)
            {
                Log.Warn("Altered License from device " + _licenseStatus.Device.Name + " was null!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            base64CodedRaCFile = GetRaCFileBase64FromDevice(deviceLicenseInformation);
            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                Log.Warn("Altered RaC-file from device " + _licenseStatus.Device.Name + " was empty!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            ret = await ConfirmAsync(base64CodedRaCFile);

            if (!ret)
            {
                Log.Warn("Activation could not be confirmed in Projects for device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
            }
            // Finishes the sixth step with the confirm result; since no step follows, none is left
            // active.
            ActivateNextStep(ret);
            _licenseStatus.IsActivating = false;
            Log.Info("End activation of license on device " + _licenseStatus.Device.Name);
            return true;
        }

        /// <summary>
        /// Confirm flow for a license the cloud reports as awaiting confirmation: posts the device
        /// RaC with "inprogress", imports the returned RaU, rereads the RaC and posts it with
        /// "confirm", returning false at the first failed stage.
        /// </summary>
        protected async Task<bool> ReactivateLicenseAsync()
        {
            Log.Info("Start confirmation of license on device " + _licenseStatus.Device.Name);
            ActivateNextStep(false);
            var deviceLicenseInformation = await Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseStatus.LicenseVersion));
            if (deviceLicenseInformation == null)
            {
                Log.Warn("License info from device " + _licenseStatus.Device.Name + " was null!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            var base64CodedRaCFile = GetRaCFileBase64FromDevice(deviceLicenseInformation);
            // Runs while Steps[0] is still active; the next ActivateNextStep call comes only after
            // the response has been decoded.
            var rauBas64 = await ReacquireAsync(base64CodedRaCFile);
            if (string.IsNullOrWhiteSpace(rauBas64))
            {
                Log.Warn("Confirmation process could not be started in Projects for device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
                return false;
            }

            var rau = ConvertRaUFromBase64(rauBas64);
            if (string.IsNullOrWhiteSpace(rau))
            {
                Log.Warn("Could not convert rau to base64!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            var ret = await Task.Run(() => _deviceLicenseService.ImportRaUFile(rau, _licenseStatus.LicenseVersion));
            if (ret == false)
            {
                Log.Warn("RaU-file couldn't be imported to device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            deviceLicenseInformation = await Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseStatus.LicenseVersion));
            if (deviceLicenseInformation == null)
            {
                Log.Warn("License from device " + _licenseStatus.Device.Name + " was null!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            base64CodedRaCFile = GetRaCFileBase64FromDevice(deviceLicenseInformation);
            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                Log.Warn("Altered RaC-file from device " + _licenseStatus.Device.Name + " was empty!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            ret = await ConfirmAsync(base64CodedRaCFile);

            if (!ret)
            {
                Log.Warn("Confirmation could not be confirmed in Projects for device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            _licenseStatus.IsActivating = false;
            Log.Info("End confirmation of license on device " + _licenseStatus.Device.Name);
            return true;
        }

        /// <summary>
        /// Deactivation flow: posts the device RaC with "deactivate", imports the returned RaU,
        /// rereads the RaC and confirms it, returning false at the first failed stage.
        /// </summary>
        protected async Task<bool> DeactivateLicenseAsync()
        {
            Log.Info("Start deactivation of license on device " + _licenseStatus.Device.Name);
            ActivateNextStep(false);
            var deviceLicenseInformation = await Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseStatus.LicenseVersion));
            if (deviceLicenseInformation == null)
            {
                Log.Warn("License from device " + _licenseStatus.Device.Name + " was null!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            var base64CodedRaCFile = GetRaCFileBase64FromDevice(deviceLicenseInformation);
            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                Log.Warn("Could not convert rac to base64!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            var rauBas64 = await Deactivate(base64CodedRaCFile);
            if (string.IsNullOrWhiteSpace(rauBas64))
            {
                Log.Warn("Deactivation could not be started in Projects for device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            // A malformed payload makes the awaited task throw FormatException, which reaches
            // HandleLicenseAsync's catch.
            var rau = await Task.Run(() => ConvertRaUFromBase64(rauBas64));
            if (string.IsNullOrWhiteSpace(rauBas64))
            {
                Log.Warn("Could not convert rau to base64!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            var ret = await Task.Run(() => _deviceLicenseService.ImportRaUFile(rau, _licenseStatus.LicenseVersion));
            if (ret == false)
            {
                Log.Warn("RaU-file couldn't be imported to device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            deviceLicenseInformation = await Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseStatus.LicenseVersion));
            if (deviceLicenseInformation == null)
            {
                Log.Warn("Altered License from device " + _licenseStatus.Device.Name + " was null!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            base64CodedRaCFile = GetRaCFileBase64FromDevice(deviceLicenseInformation);
            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                Log.Warn("Altered RaC-file from device " + _licenseStatus.Device.Name + " was empty!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            if (!await ConfirmAsync(base64CodedRaCFile))
            {
                Log.Warn("Deactivation could not be confirmed in Projects for device " + _licenseStatus.Device.Name + "!");
                _licenseStatus.IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            _licenseStatus.IsActivating = false;
            Log.Info("End deactivation of license on device " + _licenseStatus.Device.Name);
            return true;
        }

        /// <summary>
        /// Builds the post for the confirm flow with Activated "inprogress" and returns the cloud's
        /// Base64 RaU, or an empty string on failure.
        /// </summary>
        private async Task<string> ReacquireAsync(string base64CodedRaCFile)
        {
            // Base64 text can contain '+', which form and query encoding read as a space, so it is
            // sent as %2B; all four posts apply the same replacement.
            var postLicense = new PostLicense
            {
                Id = _licenseStatus.License.Id,
                Name = _licenseStatus.License.Name,
                ProductKey = _licenseStatus.License.ProductKey,
                ContainerSerialNumber = _licenseStatus.License.ContainerSerialNumber,
                FirmId = _licenseStatus.License.FirmId,
                ActivationInformation = new ActivationInformation
                {
                    Activated = "inprogress",
                    RacFile = base64CodedRaCFile.Replace("+", "%2B")
                }
            };
            return await SendWibuTicketLicenseAsync(postLicense);
        }

        /// <summary>
        /// Only this post carries ContainerTypeId; apart from that and Activated "activate" it
        /// matches the other posts.
        /// </summary>
        private async Task<string> Activate(string base64CodedRaCFile)
        {
            var postLicense = new PostLicense
            {
                Id = _licenseStatus.License.Id,
                Name = _licenseStatus.License.Name,
                ContainerTypeId = _licenseStatus.License.ContainerTypeId,
                ProductKey = _licenseStatus.License.ProductKey,
                ContainerSerialNumber = _licenseStatus.License.ContainerSerialNumber,
                FirmId = _licenseStatus.License.FirmId,
                ActivationInformation = new ActivationInformation
                {
                    Activated = "activate",
                    RacFile = base64CodedRaCFile.Replace("+", "%2B")
                }
            };
            return await SendWibuTicketLicenseAsync(postLicense);
        }

        /// <summary>
        /// Same fields as the reacquire post, with Activated "deactivate".
        /// </summary>
        private async Task<string> Deactivate(string base64CodedRaCFile)
        {
            var postLicense = new PostLicense
            {
                Id = _licenseStatus.License.Id,
                Name = _licenseStatus.License.Name,
                ProductKey = _licenseStatus.License.ProductKey,
                ContainerSerialNumber = _licenseStatus.License.ContainerSerialNumber,
                FirmId = _licenseStatus.License.FirmId,
                ActivationInformation = new ActivationInformation
                {
                    Activated = "deactivate",
                    RacFile = base64CodedRaCFile.Replace("+", "%2B")
                }
            };
            return await SendWibuTicketLicenseAsync(postLicense);
        }

        /// <summary>
        /// Sends the post with Activated "confirm" under TicketId and returns true only when a
        /// result with Data and a blank ErrorText comes back; a null result, null Data, a non-blank
        /// ErrorText or an exception gives false.
        /// </summary>
        private async Task<bool> ConfirmAsync(string base64CodedRaCFile)
        {
            var postLicense = new PostLicense
            {
                Id = _licenseStatus.License.Id,
                Name = _licenseStatus.License.Name,
                ProductKey = _licenseStatus.License.ProductKey,
                ContainerSerialNumber = _licenseStatus.License.ContainerSerialNumber,
                FirmId = _licenseStatus.License.FirmId,
                ActivationInformation = new ActivationInformation
                {
                    Activated = "confirm",
                    RacFile = base64CodedRaCFile.Replace("+", "%2B")
                }
            };
            try
            {
                // Nothing in the response is read beyond ErrorText.
                using (var licenseResult = await _licenseHandler.PostWibuTicketLicenseAsync(_licenseStatus.TicketId, postLicense))
                {
                    if (licenseResult == null)
                    {
                        Log.Warn("Result is null");
                        return false;
                    }
                    if (licenseResult.Data == null)
                    {
                        Log.Warn("Data.Result is null");
                        return false;
                    }

                    var error = licenseResult.Data.ErrorText;
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        Log.Warn("Error occurred: " + error);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Warn("Error occurred while trying to get license for " + _licenseStatus.Device.Name + ".\nError was:" + ex.Message);
                Log.Warn("Exception occurred:\n\nException:\n" + ex.Message + "\n\nStacktrace:\n" + ex.StackTrace);
            }
            return false;
        }
        #endregion
        #region Helper
        /// <summary>
        /// Posts under TicketId and returns Data.ActivationInformation.RacFile from the response.
        /// Every failure, including a null ActivationInformation that throws inside the try, yields
        /// string.Empty, which callers detect with IsNullOrWhiteSpace.
        /// </summary>
        private async Task<string> SendWibuTicketLicenseAsync(PostLicense postLicense)
        {
            try
            {
                using (var licenseResult = await _licenseHandler.PostWibuTicketLicenseAsync(_licenseStatus.TicketId, postLicense))
                {
                    if (licenseResult == null)
                    {
                        Log.Warn("Result is null");
                        return string.Empty;
                    }
                    if (licenseResult.Data == null)
                    {
                        Log.Warn("Data.Result is null");
                        return string.Empty;
                    }

                    var error = licenseResult.Data.ErrorText;
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        Log.Warn("Error occurred: " + error);
                        return string.Empty;
                    }
                    return licenseResult.Data.ActivationInformation.RacFile;
                }
            }
            catch (Exception ex)
            {
                Log.Warn("Error occurred while trying to get license for " + _licenseStatus.Device.Name + ".\nError was:" + ex.Message);
                Log.Warn("Exception occurred:\n\nException:\n" + ex.Message + "\n\nStacktrace:\n" + ex.StackTrace);
            }
            return string.Empty;
        }

        /// <summary>
        /// Moves the progress marker: with no active step it marks Steps[0]; otherwise it clears
        /// the single active step, stores previousSuccessful on it and marks the next one. Example
        /// with four steps and step 1 active: a true call leaves step 1 inactive and successful, 1
        /// + 1 &lt; 4, so step 2 becomes active. With step 3 active, 3 + 1 is not below 4, so no
        /// step stays active and a further call starts again at Steps[0].
        /// </summary>
        private void ActivateNextStep(bool previousSuccessful)
        {
            if (_licenseStatus.Steps.Any(step => step.IsActive) == false)
            {
                // Steps must hold at least one entry; an empty list makes this index throw.
                _licenseStatus.Steps[0].IsActive = true;
            }
            else
            {
                var steps = _licenseStatus.Steps.Count(step => step.IsActive);
                if (steps > 1)
                {
                    // More than one active step breaks the rule this method keeps, so it throws
                    // instead of picking one to advance.
                    throw new Exception($"Only one step can be active, but {steps} were!");
                }
                var activeStep = _licenseStatus.Steps.First(step => step.IsActive);
                var index = _licenseStatus.Steps.IndexOf(activeStep);
                activeStep.IsActive = false;
                activeStep.FinishedSuccessful = previousSuccessful;
                if (index + 1 < _licenseStatus.Steps.Count)
                {
                    _licenseStatus.Steps[index + 1].IsActive = true;
                }
            }
        }

        /// <summary>
        /// Encodes the device's RaC text for posting to the cloud.
        /// </summary>
        private static string GetRaCFileBase64FromDevice(IWibuLicense license)
        {
            return ConvertRaCToBase64(license.RaC);
        }

        private static string ConvertRaUFromBase64(string rau)
        {
            // Decodes Base64 to bytes and reads them as UTF-8; malformed Base64 throws
            // FormatException and null throws ArgumentNullException.
            return Encoding.UTF8.GetString(Convert.FromBase64String(rau));
        }

        private static string ConvertRaCToBase64(string rac)
        {
            // Example: "ab" becomes bytes 0x61 0x62 and encodes to "YWI=". A null rac throws
            // ArgumentNullException from GetBytes; an empty one yields an empty string.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(rac));
        }

        #endregion

    }
}
