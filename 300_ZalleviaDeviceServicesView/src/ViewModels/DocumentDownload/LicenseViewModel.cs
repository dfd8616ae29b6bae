/*
 * Drives one device license through activation, deactivation or confirmation and exposes its state
 * to a bound view. The constructor takes the license service from the device and starts
 * UpdateStatus. UpdateStatus fetches the server copy of the license through ILicenseHandler and
 * turns its Activated string into the IsActivated, IsDeactivated and IsInProgress flags, a command
 * label and a Description text. HandleLicenseCommand uses the same string to pick a workflow and
 * fills Steps with progress entries. Each workflow moves RaC and RaU data between the device and
 * the ticket service, ends with a confirm, and advances Steps through ActivateNextStep;
 * UpdateStatus then runs again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.DialogService;
using Zallevia.Theme.Infrastructure;
using Newtonsoft.Json;
using License = Zallevia.Cloud.Interfaces.License;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    /// <summary>
    /// Holds one License, the device it belongs to and a ticket id. Every post to the ticket
    /// service uses _ticketId, and every device call goes through _deviceLicenseService with
    /// _licenseVersion. State changes go through the properties below so the view gets
    /// PropertyChanged for each one.
    /// </summary>
    public class LicenseViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Set while a workflow runs. HandleLicense returns at once when it is already true, so
        /// pressing the command again during a run starts nothing. Every workflow exit path clears
        /// it, and HandleLicense clears it again after the run.
        /// </summary>
        private bool _isActivating;
        /// <summary>
        /// Static, so one logger named after the class serves every instance.
        /// </summary>
        private static readonly Log _log = new Log("LicenseViewModel");

        private readonly ILicenseHandler _licenseHandler;
        private readonly IDialogService _dialogService;
        private readonly IBreadCrumbViewModel _parent;
        /// <summary>
        /// Starts as the license passed to the constructor and is replaced by the server copy
        /// whenever UpdateStatus finds a match. Every request builder reads Id, Name, FirmId and
        /// the other fields from whatever is stored here at that moment.
        /// </summary>
        private License _license;
        private bool _isActivated;
        private bool _isDeactivated;
        private bool _isInProgress;
        private bool _isStatusChecking;
        /// <summary>
        /// Taken from the device in the constructor and null when the device does not supply the
        /// function; UpdateStatus checks for that before its first use.
        /// </summary>
        private readonly IWibuLicenseService _deviceLicenseService;
        /// <summary>
        /// Read from the device in UpdateStatus and passed to every later GetLicenseInfomation and
        /// ImportRaUFile call, so the workflows depend on UpdateStatus having set it.
        /// </summary>
        private Version _licenseVersion;
        private readonly string _ticketId;
        private bool _isEnabled;
        private WibuLicenseResponse _origLicenseResponse;
        private string _commandName;
        private IDevice _device;
        private string _description;

        /// <summary>
        /// One progress entry in Steps. IsActive marks the stage that is running now, and
        /// FinishedSuccessful records how that stage ended once ActivateNextStep moves past it.
        /// </summary>
        public class Step : INotifyPropertyChanged
        {
            private string _name;
            private bool _isActive;
            private bool _finishedSuccessful;

            public Step(string name)
            {
                _name = name;
            }

            public string Name
            {
                get => _name;
                set
                {
                    // Only a real change raises PropertyChanged. The comparison is called on the
                    // stored name, so it expects the constructor to have received a non-null name.
                    if (_name.Equals(value))
                    {
                        return;
                    }

                    _name = value;
                    OnPropertyChanged();
                }
            }

            public bool IsActive
            {
                get => _isActive;
                set
                {
                    // Same change check as Name, so assigning the current value again raises
                    // nothing.
                    if (_isActive.Equals(value))
                    {
                        return;
                    }

                    _isActive = value;
                    OnPropertyChanged();
                }
            }

            public bool FinishedSuccessful
            {
                get => _finishedSuccessful;
                set
                {
                    if (_finishedSuccessful.Equals(value))
                    {
                        return;
                    }

                    _finishedSuccessful = value;
                    OnPropertyChanged();
                }
            }

            /// <inheritdoc />
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Invoked when property changed
            /// </summary>
            /// <param name="propertyName">The name of the property that has changed</param>
            protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                // The null-conditional call skips raising when no handler is subscribed.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="parent">bread crump</param>
        /// <param name="device">The device that's license shall be handled</param>
        /// <param name="license">The license to be handled</param>
        /// <param name="ticketId">The ticket id used to handle the license</param>
        /// <param name="licenseHandler">Licens handler to be used</param>
        /// <param name="dialogService">Dialog service that's used to display a message</param>
        /// <param name="isActivated">If the license is activated or not</param>
        public LicenseViewModel(IBreadCrumbViewModel parent, IDevice device, string ticketId, License license,
            ILicenseHandler licenseHandler, IDialogService dialogService, bool isActivated)
        {
            // The command is created first and bound to HandleLicense. All fields are set before
            // Initialize because UpdateStatus reads _deviceLicenseService, _license and _device as
            // soon as it starts.
            HandleLicenseCommand = new RelayCommand(HandleLicense);
            _licenseHandler = licenseHandler;
            _dialogService = dialogService;
            _parent = parent;
            _license = license;
            _isActivated = isActivated;
            _ticketId = ticketId;
            _deviceLicenseService = device.GetDeviceFunction<IWibuLicenseService>();
            _device = device;
            // Enabled from the start; UpdateStatus may disable it again once its server lookup
            // finishes.
            IsEnabled = true;
            // Steps stays the same collection for the object's lifetime. HandleLicense only clears
            // and refills it, so a view bound to it keeps its binding.
            Steps = new ObservableCollection<Step>();
            // Initialize starts UpdateStatus, which is async void. The constructor therefore
            // returns before the server lookup ends, and Description, CommandName and the flags
            // are filled in later.
            Initialize();
        }

        /// <summary>
        /// Init VM
        /// </summary>
        private void Initialize()
        {
            // Not awaited because UpdateStatus returns void; its results reach the view later
            // through PropertyChanged.
            UpdateStatus();
        }

        /// <summary>
        /// Refreshes the displayed state. It reads the license version from the device, fetches the
        /// server copy of the license, and maps that copy's Activated value to flags, CommandName
        /// and Description. The Activated string names the action the server expects next, so
        /// "deactivate" is treated as an active license and "activate" as an inactive one.
        /// </summary>
        private async void UpdateStatus()
        {
            IsStatusChecking = true;
            if (_deviceLicenseService is null)
            {
                return;
            }

            // Read synchronously before the first await, so the version is already stored when the
            // lookup below starts.
            _licenseVersion = _deviceLicenseService.GetLicenseVersion();
            IsStatusChecking = false;
            // Default status text. It stays in place when the lookup fails or when Activated
            // matches none of the three cases below.
            var status = Resources.Suite_DeviceServicesView_LicenseErrorOccured;
            // GetLicense returns null for every failure, including exceptions it catches and logs
            // itself, so a null test is the only check needed here.
            var response = await GetLicense();
            if (response == null)
            {
                // Built from the license passed in or the one last stored, because no server copy
                // came back. Disabling keeps the command from running against a license the server
                // did not report.
                Description = "Name: " + _license.Name + "\nContainerSerialNumber: " + _license.ContainerSerialNumber + "\nFirmId: " +  _license.FirmId + "\nProductKey: " + _license.ProductKey + "\n\nStatus: " + status;
                IsEnabled = false;
                return;
            }

            IsEnabled = true;
            // Stores the server copy, so later requests and Title use its values.
            _license = response;
            // Lower-cased first, so "Activate" and "ACTIVATE" match too. A value outside the three
            // cases leaves the flags and CommandName unchanged and keeps the default error status.
            switch (_license.ActivationInformation.Activated.ToLowerInvariant())
            {
                // The next action is deactivation, so the license counts as active and the command
                // is disabled.
                case "deactivate":
                    IsActivated = true;
                    IsDeactivated = false;
                    IsInProgress = false;
                    status = Resources.Suite_DeviceServicesView_LicenseActive;
                    IsEnabled = false;
                    CommandName = Resources.Suite_DeviceSerivcesView_ActivateLicense;
                    break;
                // Inactive license. The command stays enabled from the assignment above, and
                // HandleLicense will run ActivateLicense.
                case "activate":
                    IsDeactivated = true;
                    IsActivated = false;
                    IsInProgress = false;
                    status = Resources.Suite_DeviceServicesView_LicenseInactive;
                    CommandName = Resources.Suite_DeviceSerivcesView_ActivateLicense;
                    break;
                // A confirmation is pending. The label switches to the confirm text, and
                // HandleLicense will run ReactivateLicense.
                case "confirm":
                    IsDeactivated = false;
                    IsActivated = false;
                    IsInProgress = true;
                    status = Resources.Suite_DeviceServicesView_LicenseConfirmationPending;
                    CommandName = Resources.Suite_DeviceServicesView_ConfirmLicense;
                    break;
            }
            // Five lines of license data, a blank line, then the status. Example: Name "A", serial
            // "1", firm "2" and key "K" on an active license give "Name: A",
            // "ContainerSerialNumber: 1", "FirmId: 2", "ProductKey: K", an empty line, then
            // "Status: " followed by the active text.
            Description = "Name: " + _license.Name + "\nContainerSerialNumber: " + _license.ContainerSerialNumber + "\nFirmId: " + _license.FirmId + "\nProductKey: " + _license.ProductKey + "\n\nStatus: " + status;
        }

        /// <summary>
        /// Created once in the constructor as a RelayCommand over HandleLicense; the command
        /// argument is not used.
        /// </summary>
        public ICommand HandleLicenseCommand { get; }

        /// <summary>
        /// Runs the workflow that matches the current Activated value. It shows an error dialog
        /// when the workflow returns false or throws, then refreshes the status. Because this is
        /// async void, the command returns at the first await and exceptions have to be handled
        /// here, which is why the whole switch sits inside a try block.
        /// </summary>
        private async void HandleLicense(object o)
        {
            // Disabled before the guard, so it is also disabled on the early return below; the
            // normal path turns it back on at the end.
            IsEnabled = false;
            if (IsActivating)
            {
                return;
            }

            IsActivating = true;
            // Emptied so the previous run's entries disappear before the new ones are added.
            Steps.Clear();
            /*
             * The interface will be:
             * 1. Get container from device
             * 2. Send container to cloud
             * 3. Get update from cloud
             * 4. Send update to device
             * 5. Get container from device
             * 6. Send container to cloud 
             */
            var step1 = new Step("Get container from device");
            // step1 and step5 share a name but are separate objects, so each keeps its own
            // IsActive and FinishedSuccessful. Only the activate flow uses step5.
            var step5 = new Step("Get container from device");
            var step2 = new Step("Send container to cloud");
            var step3 = new Step("Get update from cloud");
            var step4 = new Step("Send update to device");
            var step6 = new Step("Confirm update container with cloud");
            try
            {
                // Same string that UpdateStatus mapped. A value outside the three cases adds no
                // entries and runs no workflow.
                switch (_license.ActivationInformation.Activated.ToLowerInvariant())
                {
                    case "activate":
                        // Six entries, matching ActivateLicense's six ActivateNextStep calls. The
                        // first call lights entry 0 and each later call finishes one entry and
                        // lights the next. The last call marks step6 with the confirm result and
                        // leaves no entry active.
                        Steps.Add(step1);
                        Steps.Add(step2);
                        Steps.Add(step3);
                        Steps.Add(step4);
                        Steps.Add(step5);
                        Steps.Add(step6);
                        var activationResponse = await ActivateLicense();
                        if (!activationResponse)
                        {
                            await _dialogService.ShowMessageDialogAsync(
                                "Activation could not be completed, please make sure that the computer is connected to the internet, and the device is turned on and connected to the network, and try again.", 
                                "Activation failed", DialogIcon.Error, DialogButtons.Ok);
                        }

                        break;
                    case "confirm":
                        // ReactivateLicense starts with the cloud: it requests the update, imports
                        // it, reads the container and confirms. That order is step3, step4, step1,
                        // step6.
                        Steps.Add(step3);
                        Steps.Add(step4);
                        Steps.Add(step1);
                        Steps.Add(step6);
                        var reactivateResponse = await ReactivateLicense();
                        if (!reactivateResponse)
                        {
                            await _dialogService.ShowMessageDialogAsync(
                                "Activation could not be completed, please make sure that the computer is connected to the internet, and the device is turned on and connected to the network, and try again.",
                                "Activation failed", DialogIcon.Error, DialogButtons.Ok);
                        }

                        break;
                    case "deactivate":
                        // Same four entries in the same order as the confirm case.
                        Steps.Add(step3);
                        Steps.Add(step4);
                        Steps.Add(step1);
                        Steps.Add(step6);
                        var deactivationResponse = await DeactivateLicense();
                        if (!deactivationResponse)
                        {
                            await _dialogService.ShowMessageDialogAsync(
                                "Activation could not be completed, please make sure that the computer is connected to the internet, and the device is turned on and connected to the network, and try again.",
                                "Activation failed", DialogIcon.Error, DialogButtons.Ok);
                        }

                        break;
                }
            }
            catch (Exception e)
            {
                // Logs the message and stack trace; the user sees the same dialog text as for a
                // false return above.
                _log.Error("Exception occured:\n" + e.Message + "\n\nStacktrace:\n" + e.StackTrace);
                await _dialogService.ShowMessageDialogAsync(
                    "Activation could not be completed, please make sure that the computer is connected to the internet, and the device is turned on and connected to the network, and try again.",
                    "Activation failed", DialogIcon.Error, DialogButtons.Ok);
            }
            
            // Started without waiting, so the flags and Description refresh after this method has
            // already re-enabled the command.
            UpdateStatus();
            IsActivating = false;
            IsEnabled = true;
        }

        /// <summary>
        /// Method that helps the view to update which step is to be executed.
        /// </summary>
        /// <param name="previousSuccessful">If the previous step was successful</param>
        private void ActivateNextStep(bool previousSuccessful)
        {
            // With no entry active, the first entry is lit and previousSuccessful is ignored,
            // which is why every workflow opens with ActivateNextStep(false). If Steps is empty,
            // the indexer throws ArgumentOutOfRangeException.
            if (!Steps.Any(step => step.IsActive))
            {
                Steps[0].IsActive = true;
                return;
            }

            // Invariant: at most one entry is active. Finding more than one is treated as a broken
            // state and throws.
            var numActiveSteps = Steps.Count(step => step.IsActive);
            if (numActiveSteps > 1)
            {
                throw new Exception($"Only one step can be active, but {numActiveSteps} were!");
            }

            // Example: with six entries and entry 2 active, the call clears entry 2, sets its
            // FinishedSuccessful to the argument and lights entry 3.
            var currentActive = Steps.First(step => step.IsActive);
            var prevActiveIdx = Steps.IndexOf(currentActive);
            currentActive.IsActive = false;
            currentActive.FinishedSuccessful = previousSuccessful;
            // The last entry has no successor, so after the call no entry is active.
            if (prevActiveIdx + 1 < Steps.Count)
            {
                Steps[prevActiveIdx + 1].IsActive = true;
            }
        }

        /// <summary>
        /// Reads the license container from the device, sends it base64-encoded through Deactivate,
        /// decodes the returned update and imports it into the device. It then reads the changed
        /// container and confirms it through Confirm. A failing stage logs a warning, clears
        /// IsActivating and returns false, which leaves the current Steps entry lit. True comes
        /// back only after the confirm succeeds.
        /// </summary>
        private async Task<bool> DeactivateLicense()
        {
            _log.Info("Start deactivation of license on device " + _device.Name);
            ActivateNextStep(false);
            // Runs the device call on a pool thread and takes its result through ResultEx; the
            // version comes from UpdateStatus.
            IWibuLicense license = Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseVersion)).ResultEx();
            if (license == null)
            {
                _log.Warn("License from device " + _device.Name + " was null!");
                IsActivating = false;
                return false;
            }
            
            // The RaC text is UTF-8 encoded and then base64-encoded before it goes to the ticket
            // service.
            string base64CodedRaCFile = GetRaCFileBase64FromDevice(license);

            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                _log.Warn("Could not convert rac to base64!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            
            // An empty or blank string stands for every failure inside Deactivate: a null result,
            // missing data, error text or a caught exception.
            var activateResponseBase64Coded = await Deactivate(base64CodedRaCFile);
            if (string.IsNullOrWhiteSpace(activateResponseBase64Coded))
            {
                _log.Warn("Deactivation could not be started in Projects for device " + _device.Name + "!");
                IsActivating = false;
                return false;
            }

            // Reverses the service's base64 to get the update text the device imports.
            string rauOnBase64 = Task.Run(() => ConvertRaUFromBase64(activateResponseBase64Coded)).ResultEx();

            if (string.IsNullOrWhiteSpace(activateResponseBase64Coded))
            {
                _log.Warn("Could not convert rau to base64!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            
            // A false import result ends the workflow before the container is read again.
            var importResult = Task.Run(() => _deviceLicenseService.ImportRaUFile(rauOnBase64, _licenseVersion)).ResultEx();
            if (!importResult)
            {
                _log.Warn("RaU-file couldn't be imported to device " + _device.Name + "!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);

            // Read again after the import so the confirm sends the container in its changed state.
            license = Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseVersion)).ResultEx();
            if (license == null)
            {
                _log.Warn("Altered License from device " + _device.Name + " was null!");
                IsActivating = false;
                return false;
            }
            
            base64CodedRaCFile = GetRaCFileBase64FromDevice(license);

            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                _log.Warn("Altered RaC-file from device " + _device.Name + " was empty!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);

            // Posts the changed container with Activated "confirm". Confirm returns false instead
            // of throwing for every failure it catches.
            var confResult = await Confirm(base64CodedRaCFile);
            if (!confResult)
            {
                _log.Warn("Deactivation could not be confirmed in Projects for device " + _device.Name + "!");
                IsActivating = false;
                return false;
            }
            
            ActivateNextStep(confResult);
            IsActivating = false;
            _log.Info("End deactivation of license on device " + _device.Name);
            return true;
        }

        /// <summary>
        /// Same chain as DeactivateLicense, but it opens with Activate and advances six Steps
        /// entries, one ActivateNextStep call per stage. The returned string is decoded directly on
        /// the calling thread instead of through Task.Run.
        /// </summary>
        private async Task<bool> ActivateLicense()
        {
            _log.Info("Start activation of license on device " + _device.Name);
            // The false argument is ignored here: no entry is active yet, so this call lights
            // entry 0.
            ActivateNextStep(false);
            IWibuLicense license = Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseVersion)).ResultEx();
            if (license == null)
            {
                _log.Warn("License from device " + _device.Name + " was null!");
                IsActivating = false;
                return false;
            }
            
            string base64CodedRaCFile = GetRaCFileBase64FromDevice(license);

            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                _log.Warn("RaC-file from device " + _device.Name + " was empty!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            
            // Activate posts the container with Activated "activate" and returns the RacFile field
            // of the answer, which this method treats as the base64 update.
            var activateResponseBase64Coded = await Activate(base64CodedRaCFile);
            if (string.IsNullOrWhiteSpace(activateResponseBase64Coded))
            {
                _log.Warn("Activation could not be started in Projects for device " + _device.Name + "!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            // An invalid base64 string makes Convert.FromBase64String throw FormatException, which
            // propagates to the catch in HandleLicense.
            string rauOnBase64 = ConvertRaUFromBase64(activateResponseBase64Coded);

            if (string.IsNullOrWhiteSpace(rauOnBase64))
            {
                _log.Warn("Could not convert rau to base64!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            
            // The device import runs on a pool thread; its boolean result decides whether the
            // workflow goes on.
            var importResult = Task.Run(() => _deviceLicenseService.ImportRaUFile(rauOnBase64, _licenseVersion)).ResultEx();
            if (!importResult)
            {
                _log.Warn("RaU-file couldn't be imported to device " + _device.Name + "!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);

            // Re-read after the import so that Confirm receives the container as the update left
            // it.
            license = Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseVersion)).ResultEx();
            if (license == null)
            {
                _log.Warn("Altered License from device " + _device.Name + " was null!");
                IsActivating = false;
                return false;
            }
            
            base64CodedRaCFile = GetRaCFileBase64FromDevice(license);

            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                _log.Warn("Altered RaC-file from device " + _device.Name + " was empty!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            
            // The confirm result is also passed to ActivateNextStep below, so the last entry's
            // FinishedSuccessful shows how the confirm ended.
            var confResult = await Confirm(base64CodedRaCFile);
            if (!confResult)
            {
                _log.Warn("Activation could not be confirmed in Projects for device " + _device.Name + "!");
                IsActivating = false;
            }
            
            ActivateNextStep(confResult);
            
            IsActivating = false;
            _log.Info("End activation of license on device " + _device.Name);
            return true;
        }
        
        /// <summary>
        /// For a license that is waiting on confirmation. It asks the ticket service again for the
        /// update through Reaquire, imports it, reads the changed container and confirms it. It
        /// advances four Steps entries, with one ActivateNextStep call after each passed stage.
        /// </summary>
        private async Task<bool> ReactivateLicense()
        {
            _log.Info("Start confirmation of license on device " + _device.Name);
            ActivateNextStep(false);
            IWibuLicense license = Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseVersion)).ResultEx();
            if (license == null)
            {
                _log.Warn("License info from device " + _device.Name + " was null!");
                IsActivating = false;
                return false;
            }

            // license.RaC goes to Reaquire exactly as read from the device, without the
            // ConvertRaCToBase64 step used before the other service calls.
            var reaquireBase64 = await Reaquire(license.RaC);
            if (string.IsNullOrWhiteSpace(reaquireBase64))
            {
                _log.Warn("Confirmation process could not be started in Projects for device " + _device.Name + "!");
                IsActivating = false;
                return false;
            }
            // Decoded on the calling thread; invalid base64 throws FormatException into the catch
            // in HandleLicense.
            string rauOnBase64 = ConvertRaUFromBase64(reaquireBase64);

            if (string.IsNullOrWhiteSpace(rauOnBase64))
            {
                _log.Warn("Could not convert rau to base64!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            
            var importResult = Task.Run(() => _deviceLicenseService.ImportRaUFile(rauOnBase64, _licenseVersion)).ResultEx();
            if (!importResult)
            {
                _log.Warn("RaU-file couldn't be imported to device " + _device.Name + "!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);

            // Read again after the import so the confirm sends the changed container.
            license = Task.Run(() => _deviceLicenseService.GetLicenseInfomation(_licenseVersion)).ResultEx();
            if (license == null)
            {
                _log.Warn("License from device " + _device.Name + " was null!");
                IsActivating = false;
                return false;
            }

            string base64CodedRaCFile = GetRaCFileBase64FromDevice(license);

            if (string.IsNullOrWhiteSpace(base64CodedRaCFile))
            {
                _log.Warn("Altered RaC-file from device " + _device.Name + " was empty!");
                IsActivating = false;
                return false;
            }
            ActivateNextStep(true);
            
            // The same Confirm call the other two workflows end with.
            var confResult = await Confirm(base64CodedRaCFile);
            if (!confResult)
            {
                _log.Warn("Confirmation could not be confirmed in Projects for device " + _device.Name + "!");
                IsActivating = false;
                return false;
            }
            
            ActivateNextStep(confResult);
            IsActivating = false;
            _log.Info("End confirmation of license on device " + _device.Name);
            return true;
        }

        /// <summary>
        /// Fetches ticket information for _ticketId with a plain GET to a fixed gateway address and
        /// deserializes the JSON into WibuLicenseResponse. The response comes back only when its
        /// parsed return code is 0, otherwise null. The call blocks the calling thread, and
        /// WebRequest failures surface as WebException.
        /// </summary>
        private WibuLicenseResponse GetWibuLicense()
        {
            var builder = new UriBuilder("https://lc.codemeter.com/83810-dev/gateways/doGetTicketInformation2.php");

            // The query is rebuilt through ParseQueryString so the id value is URL-encoded when it
            // is written back to builder.Query.
            var query = HttpUtility.ParseQueryString(builder.Query);
            query["id"] = _ticketId;
            builder.Query = query.ToString();

            // create & throw the request
            HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(builder.ToString());
            // The whole response stream is read into one string before parsing.
            StreamReader sr = new StreamReader(webReq.GetResponse().GetResponseStream());

            // read it, close it properly.
            string result = sr.ReadToEnd();
            sr.Close();
            webReq.GetResponse().Close();

            // Json.NET honors the DataMember names, so a field such as Returnmessage is filled
            // from the "returnmessage" key.
            WibuLicenseResponse response = JsonConvert.DeserializeObject<WibuLicenseResponse>(result);
            // A return code of 0 counts as success. GetReturnCode also yields 0 when the text
            // cannot be parsed as hexadecimal.
            if (response.Returnmessage.GetReturnCode() == 0)
            {
                return response;
            }

            response.Returnmessage.GetReturnCode();
            return null;
        }

        /// <summary>
        /// Posts the base64 container with the firm code, container serial, license id and ticket
        /// id as a form body. It returns the answer's content field when the return code is 0,
        /// otherwise an empty string. The call blocks the calling thread.
        /// </summary>
        private string ActivateOnWibu(string base64CodedRaCFile, string cmContainerSerial)
        {
            var builder = new UriBuilder("https://lc.codemeter.com/83810-dev/gateways/doLicenseUpdate2.php");
            var query = HttpUtility.ParseQueryString(builder.Query);
            query["firmcode"] = _license.FirmId;
            query["cmactid"] = "2004";
            query["cmserial"] = cmContainerSerial;
            query["context"] = base64CodedRaCFile;
            query["ticketlicenseids"] = _license.Id;
            query["id"] = _ticketId;

            // url is the bare gateway address; the values travel in the POST body, not in the
            // query string.
            string url = builder.ToString();
            // The encoded form body, with every "+" in it sent as %2B.
            var postData = query.ToString().Replace("+", "%2B");

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            // The character count equals the byte count because the body is written as ASCII, one
            // byte per character.
            webRequest.ContentLength = postData.Length;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Proxy = WebRequest.GetSystemWebProxy();
            // Timeout is in milliseconds, so 900000 gives 15 minutes. It applies to
            // GetRequestStream and GetResponse.
            webRequest.Timeout = 900000;

            webRequest.GetRequestStream().Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length);
            webRequest.GetRequestStream().Close();

            // create & throw the request
            StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());

            // read it, close it properly.
            string result = sr.ReadToEnd();
            sr.Close();
            webRequest.GetResponse().Close();

            // When the return code is 0, ContentResult must be present, because Content is read
            // without a null check.
            WibuContentResponse response = JsonConvert.DeserializeObject<WibuContentResponse>(result);
            if (response.Returnmessage.GetReturnCode() == 0)
            {
                return response.ContentResult.Content;
            }

            response.Returnmessage.GetReturnCode();
            return string.Empty;
        }

        /// <summary>
        /// Posts the changed container with the serial and ticket id. On return code 0 it sets
        /// IsActivated and returns true; otherwise it returns false.
        /// </summary>
        private bool ConfirmOnWibu(string base64CodedRaCFile, string cmContainerSerial)
        {
            var builder = new UriBuilder("https://lc.codemeter.com/83810-dev/gateways/doConfirmLicenseUpdate2.php");
            var query = HttpUtility.ParseQueryString(builder.Query);
            query["cmserial"] = cmContainerSerial;
            query["context"] = base64CodedRaCFile;
            query["id"] = _ticketId;

            string url = builder.ToString();
            var postData = query.ToString().Replace("+", "%2B");

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.ContentLength = postData.Length;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Proxy = WebRequest.GetSystemWebProxy();
            webRequest.Timeout = 900000;

            webRequest.GetRequestStream().Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length);
            webRequest.GetRequestStream().Close();

            // create & throw the request
            StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());

            // read it, close it properly.
            string result = sr.ReadToEnd();
            sr.Close();
            webRequest.GetResponse().Close();

            WibuContentResponse response = JsonConvert.DeserializeObject<WibuContentResponse>(result);
            if (response.Returnmessage.GetReturnCode() == 0)
            {
                IsActivated = true;
                return true;
            }

            response.Returnmessage.GetReturnCode();
            return false;
        }

        /// <summary>
        /// Same request as ActivateOnWibu plus an lcation field set to "deactivate". The
        /// null-conditional read returns null instead of throwing when the answer has no result
        /// object.
        /// </summary>
        private string DeactivateOnWibu(string base64CodedRaCFile, string cmContainerSerial)
        {
            var builder = new UriBuilder("https://lc.codemeter.com/83810-dev/gateways/doLicenseUpdate2.php");
            var query = HttpUtility.ParseQueryString(builder.Query);
            query["firmcode"] = _license.FirmId;
            query["cmactid"] = "2004";
            query["cmserial"] = cmContainerSerial;
            query["ticketlicenseids"] = _license.Id;
            query["context"] = base64CodedRaCFile;
            query["id"] = _ticketId;
            query["lcation"] = "deactivate";

            string url = builder.ToString();
            var postData = query.ToString().Replace("+", "%2B");

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.ContentLength = postData.Length;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Proxy = WebRequest.GetSystemWebProxy();
            webRequest.Timeout = 900000;

            webRequest.GetRequestStream().Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length);
            webRequest.GetRequestStream().Close();

            // create & throw the request
            StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());

            // read it, close it properly.
            string result = sr.ReadToEnd();
            sr.Close();
            webRequest.GetResponse().Close();


            WibuContentResponse response = JsonConvert.DeserializeObject<WibuContentResponse>(result);
            if (response.Returnmessage.GetReturnCode() == 0)
            {
                return response.ContentResult?.Content;
            }

            response.Returnmessage.GetReturnCode();
            return string.Empty;
        }

        /// <summary>
        /// Posts only the serial and ticket id and returns the answer's content on return code 0,
        /// otherwise an empty string.
        /// </summary>
        private string ReaquireLicenseFromWibu(string cmContainerSerial)
        {
            var builder = new UriBuilder("https://lc.codemeter.com/83810-dev/gateways/doGetLicenseUpdateAgain2.php");
            var query = HttpUtility.ParseQueryString(builder.Query);
            query["cmserial"] = cmContainerSerial;
            query["id"] = _ticketId;

            string url = builder.ToString();
            var postData = query.ToString().Replace("+", "%2B");

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.ContentLength = postData.Length;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Proxy = WebRequest.GetSystemWebProxy();
            webRequest.Timeout = 900000;

            webRequest.GetRequestStream().Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length);
            webRequest.GetRequestStream().Close();

            // create & throw the request
            StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());

            // read it, close it properly.
            string result = sr.ReadToEnd();
            sr.Close();
            webRequest.GetResponse().Close();

            WibuContentResponse response = JsonConvert.DeserializeObject<WibuContentResponse>(result);
            if (response.Returnmessage.GetReturnCode() == 0)
            {
                return response.ContentResult.Content;
            }

            response.Returnmessage.GetReturnCode();
            return string.Empty;
        }

        /// <summary>
        /// Asks ILicenseHandler for the tickets of the license's product key. It searches every
        /// ticket's Licenses for the entry whose Id equals _license.Id and returns the first match.
        /// It returns null for a null result, null Data, zero tickets, no match or a caught
        /// exception. Once obtained, the result is disposed on every return path.
        /// </summary>
        private async Task<License> GetLicense()
        {
            try
            {
                var result = await _licenseHandler.GetWibuTicketsAsync(_license.ProductKey);
                if (result == null)
                {
                    _log.Warn("Result is null");
                    return null;
                }

                if (result.Data == null)
                {
                    _log.Warn("Data.Result is null");
                    result.Dispose();
                    return null;
                }

                if (result.Data.Count == 0)
                {
                    _log.Warn("Result contains no ticket");
                    result.Dispose();
                    return null;
                }

                if (result.Data != null)
                {
                    foreach (var ticket in result.Data)
                    {
                        // Tickets and licenses are scanned in order, so if an Id appears more than
                        // once the first occurrence wins.
                        foreach (var lic in ticket.Licenses)
                        {
                            if (_license.Id == lic.Id)
                            {
                                result.Dispose();
                                return lic;
                            }
                        }
                    }
                }

                _log.Warn("No ticket of result contained a license with Id " + _license.Id);
                result.Dispose();
            }
            catch (Exception e)
            {
                _log.Warn("Error occured while trying to get license for " + _device.Name + ".\nError was:" + e.Message);
                _log.Warn("Exception occured:\n\nException:\n" + e.Message + "\n\nStacktrace:\n" + e.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Sends the license with Activated "activate" and the container through
        /// PostWibuTicketLicenseAsync. It returns ActivationInformation.RacFile from the answer, or
        /// an empty string for a null result, null Data, non-blank ErrorText or a caught exception.
        /// This is the only request that also carries ContainerTypeId.
        /// </summary>
        private async Task<string> Activate(string base64CodedRaCFile)
        {
            var postLicense = new PostLicense
            {
                Id = _license.Id,
                Name = _license.Name,
                ContainerTypeId = _license.ContainerTypeId,
                ProductKey = _license.ProductKey,
                ContainerSerialNumber = _license.ContainerSerialNumber,
                FirmId = _license.FirmId,
                ActivationInformation = new ActivationInformation
                {
                    Activated = "activate",
                    RacFile = base64CodedRaCFile.Replace("+", "%2B")
                }
            };

            try
            {
                var result = await _licenseHandler.PostWibuTicketLicenseAsync(_ticketId, postLicense);
                if (result == null)
                {
                    _log.Warn("Result is null");
                    return string.Empty;
                }

                if (result.Data == null)
                {
                    _log.Warn("Data.Result is null");
                    result.Dispose();
                    return string.Empty;
                }
                
                // A non-blank ErrorText counts as failure even though Data is present.
                var errorText = result.Data.ErrorText;
                if (!string.IsNullOrWhiteSpace(errorText))
                {
                    _log.Warn("Error occured: " + errorText);
                    result.Dispose();
                    return string.Empty;
                }

                // Read before Dispose, so the returned string does not depend on the disposed
                // result.
                var racFile = result.Data.ActivationInformation.RacFile;
                result.Dispose();
                return racFile;
            }
            catch (Exception e)
            {
                _log.Warn("Error occured while trying to get license for " + _device.Name + ".\nError was:" + e.Message);
                _log.Warn("Exception occured:\n\nException:\n" + e.Message + "\n\nStacktrace:\n" + e.StackTrace);
            }

            return string.Empty;
        }

        /// <summary>
        /// Same post with Activated "confirm". Success here only means no null result, no null Data
        /// and no error text; the answer's content is not used.
        /// </summary>
        private async Task<bool> Confirm(string base64CodedRaCFile)
        {
            var postLicense = new PostLicense
            {
                Id = _license.Id,
                Name = _license.Name,
                ProductKey = _license.ProductKey,
                ContainerSerialNumber = _license.ContainerSerialNumber,
                FirmId = _license.FirmId,
                ActivationInformation = new ActivationInformation
                {
                    Activated = "confirm",
                    RacFile = base64CodedRaCFile.Replace("+", "%2B")
                }
            };

            try
            {
                var result = await _licenseHandler.PostWibuTicketLicenseAsync(_ticketId, postLicense);
                if (result == null)
                {
                    _log.Warn("Result is null");
                    return false;
                }

                if (result.Data == null)
                {
                    _log.Warn("Data.Result is null");
                    result.Dispose();
                    return false;
                }

                var errorText = result.Data.ErrorText;
                if (!string.IsNullOrWhiteSpace(errorText))
                {
                    _log.Warn("Error occured: " + errorText);
                    result.Dispose();
                    return false;
                }

                result.Dispose();
                return true;
            }
            catch (Exception e)
            {
                _log.Warn("Error occured while trying to get license for " + _device.Name + ".\nError was:" + e.Message);
                _log.Warn("Exception occured:\n\nException:\n" + e.Message + "\n\nStacktrace:\n" + e.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// Posts with Activated "inprogress" and returns RacFile, with the same failure handling as
        /// Activate.
        /// </summary>
        private async Task<string> Reaquire(string base64CodedRaCFile)
        {
            var postLicense = new PostLicense
            {
                Id = _license.Id,
                Name = _license.Name,
                ProductKey = _license.ProductKey,
                ContainerSerialNumber = _license.ContainerSerialNumber,
                FirmId = _license.FirmId,
                ActivationInformation = new ActivationInformation
                {
                    Activated = "inprogress",
                    RacFile = base64CodedRaCFile.Replace("+", "%2B")
                }
            };

            try
            {
                var result = await _licenseHandler.PostWibuTicketLicenseAsync(_ticketId, postLicense);
                if (result == null)
                {
                    _log.Warn("Result is null");
                    return string.Empty;
                }

                if (result.Data == null)
                {
                    _log.Warn("Data.Result is null");
                    result.Dispose();
                    return string.Empty;
                }

                var errorText = result.Data.ErrorText;
                if (!string.IsNullOrWhiteSpace(errorText))
                {
                    _log.Warn("Error occured: " + errorText);
                    result.Dispose();
                    return string.Empty;
                }

                var racFile = result.Data.ActivationInformation.RacFile;
                result.Dispose();
                return racFile;
            }
            catch (Exception e)
            {
                _log.Warn("Error occured while trying to get license for " + _device.Name + ".\nError was:" + e.Message);
                _log.Warn("Exception occured:\n\nException:\n" + e.Message + "\n\nStacktrace:\n" + e.StackTrace);
            }

            return string.Empty;
        }

        /// <summary>
        /// Posts with Activated "deactivate" and returns RacFile, with the same failure handling as
        /// Activate.
        /// </summary>
        private async Task<string> Deactivate(string base64CodedRaCFile)
        {
            var postLicense = new PostLicense
            {
                Id = _license.Id,
                Name = _license.Name,
                ProductKey = _license.ProductKey,
                ContainerSerialNumber = _license.ContainerSerialNumber,
                FirmId = _license.FirmId,
                ActivationInformation = new ActivationInformation
                {
                    Activated = "deactivate",
                    RacFile = base64CodedRaCFile.Replace("+", "%2B")
                }
            };

            try
            {
                var result = await _licenseHandler.PostWibuTicketLicenseAsync(_ticketId, postLicense);
                if (result == null)
                {
                    _log.Warn("Result is null");
                    return string.Empty;
                }

                if (result.Data == null)
                {
                    _log.Warn("Data.Result is null");
                    result.Dispose();
                    return string.Empty;
                }

                var errorText = result.Data.ErrorText;
                if (!string.IsNullOrWhiteSpace(errorText))
                {
                    _log.Warn("Error occured: " + errorText);
                    result.Dispose();
                    return string.Empty;
                }

                var racFile = result.Data.ActivationInformation.RacFile;
                result.Dispose();
                return racFile;
            }
            catch (Exception e)
            {
                _log.Warn("Error occured while trying to get license for " + _device.Name + ".\nError was:" + e.Message);
                _log.Warn("Exception occured:\n\nException:\n" + e.Message + "\n\nStacktrace:\n" + e.StackTrace);
            }

            return string.Empty;
        }

        /// <summary>
        /// Takes the RaC text of the device license and returns it base64-encoded.
        /// </summary>
        private string GetRaCFileBase64FromDevice(IWibuLicense license)
        {
            return ConvertRaCToBase64(license.RaC);
        }

        /// <summary>
        /// UTF-8 bytes, then base64. Example: "abc" gives bytes 0x61 0x62 0x63 and the result
        /// "YWJj". A null rac throws ArgumentNullException from GetBytes.
        /// </summary>
        private string ConvertRaCToBase64(string rac)
        {
            var fileData = rac;
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(fileData));
        }

        /// <summary>
        /// Inverse of ConvertRaCToBase64: "YWJj" gives back "abc". Input that is not valid base64
        /// throws FormatException.
        /// </summary>
        private string ConvertRaUFromBase64(string rau)
        {
            var racData = rau;
            return Encoding.UTF8.GetString(Convert.FromBase64String(racData));
        }

        #region ViewModel methods

        /// <summary>
        /// Answer shape for the form-post gateway calls: a return message plus a result that holds
        /// one content string.
        /// </summary>
        [DataContract]
        public class WibuContentResponse
        {
            [DataContract]
            public class WibuContentResult
            {
                [DataMember(Name = "content")]
                public string Content;
            }

            [DataMember(Name = "returnmessage")]
            public WibuReturnMessage Returnmessage;
            [DataMember(Name = "result")]
            public WibuContentResult ContentResult;
        }

        /// <summary>
        /// Answer shape for the ticket-information call: container types, licenses and a
        /// tempBlocked flag under "result", next to the usual return message.
        /// </summary>
        [DataContract]
        public class WibuLicenseResponse
        {
            [DataContract]
            public class WibuLicenseResult
            {
                [DataContract]
                public class CmContainerType
                {
                    [DataMember(Name = "id")]
                    public string Id;
                    [DataMember(Name = "firmCode")]
                    public string FirmCode;
                    [DataMember(Name = "cmActId")]
                    public string CmActId;
                    [DataMember(Name = "name")]
                    public string Name;
                }

                [DataContract]
                public class RealWibuLicense
                {
                    [DataMember(Name = "id")]
                    public string Id;
                    [DataMember(Name = "itemId")]
                    public string ItemId;
                    [DataMember(Name = "cmContainerTypeIds")]
                    public List<string> CmContainerTypeIds;
                    [DataMember(Name = "name")]
                    public string Name;
                    [DataMember(Name = "actionMask")]
                    public int ActionMask;
                    [DataMember(Name = "cmContainer")]
                    public string CmContainer;
                }

                [DataMember(Name = "cmContainerTypes")]
                public List<CmContainerType> CmContainerTypes;
                [DataMember(Name = "licenses")]
                public List<RealWibuLicense> Licenses;
                [DataMember(Name = "tempBlocked")]
                public bool TempBlocked;
            }

            [DataMember(Name = "returnmessage")]
            public WibuReturnMessage Returnmessage;
            [DataMember(Name = "result")]
            public WibuLicenseResult ContentResult;
        }

        /// <summary>
        /// Data shape with RaC mapped to the JSON key "Rac"; the other properties keep their
        /// camel-case keys.
        /// </summary>
        [DataContract]
        public class WibuLicense
        {
            [DataMember(Name = "productKey")]
            public string ProductKey { get; set; }
            [DataMember(Name = "cmContainerSerial")]
            public string CmContainerSerial { get; set; }
            [DataMember(Name = "uniqueId")]
            public string UniqueId { get; set; }
            [DataMember(Name = "success")]
            public string Success { get; set; }
            [DataMember(Name = "Rac")]
            public string RaC { get; set; }
        }

        /// <summary>
        /// Every code arrives as a string and is parsed only when GetReturnCode or GetErrorCode is
        /// called.
        /// </summary>
        [DataContract]
        public class WibuReturnMessage
        {
            [DataMember(Name = "returncode")]
            public string Returncode;
            [DataMember(Name = "errortext")]
            public string Errortext;
            [DataMember(Name = "internalerrorcode")]
            public string Internalerrorcode;
            [DataMember(Name = "internalerrortext")]
            public string Internalerrortext;
            [DataMember(Name = "version")]
            public string Version;

            /// <summary>
            /// Strips a leading "0x" in any case and parses the rest as hexadecimal. Example:
            /// "0x1A" becomes "1A" and returns 26, and "10" returns 16, not 10. TryParse leaves
            /// code at 0 when the text is not valid hex, so such input reads as 0. A null
            /// Returncode throws NullReferenceException.
            /// </summary>
            public uint GetReturnCode()
            {
                if (Returncode.ToLowerInvariant().StartsWith("0x".ToLowerInvariant()))
                {
                    // The prefix is removed from the field itself, so a later call sees the
                    // stripped text and returns the same value.
                    Returncode = Returncode.Substring(2);
                }

                uint.TryParse(Returncode, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out var code);
                return code;
            }

            /// <summary>
            /// Same parsing as GetReturnCode, applied to Internalerrorcode; a null value throws
            /// NullReferenceException here too.
            /// </summary>
            public uint GetErrorCode()
            {
                if (Internalerrorcode.ToLowerInvariant().StartsWith("0x".ToLowerInvariant()))
                {
                    Internalerrorcode = Internalerrorcode.Substring(2);
                }

                uint.TryParse(Internalerrorcode, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out var code);
                return code;
            }
        }

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoked when property changed
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Every setter below calls this without an argument, so CallerMemberName supplies that
            // setter's own property name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Maps a status code and document count to a resource text. 2xx gives the no-documents
        /// text only when ignoreCnt is false and docCount is 0, otherwise empty. 4xx gives the
        /// timeout text for 408 and the no-documents text for the rest. 5xx gives the unavailable
        /// text for 503 and the server error text for the rest. 901 gives the file mismatch text,
        /// and any other code gives an empty string. Example: 404 returns the no-documents text.
        /// </summary>
        private string GetResponseText(int responseStatus, int docCount, bool ignoreCnt)
        {
            switch (responseStatus)
            {
                case var response when response >= 200 && response <= 299:
                    if (!ignoreCnt && docCount == 0)
                    {
                        return Resources.Suite_DeviceServicesView_NoDownloadDocs;
                    }

                    // Leaving the switch here reaches the empty-string return below.
                    break;
                case var response when response >= 400 && response <= 499:
                    switch (response)
                    {
                        case 408:
                            return Resources.Suite_DeviceServicesView_ServerTimeout;
                        default:
                            return Resources.Suite_DeviceServicesView_NoDownloadDocs;
                    }
                case var response when response >= 500 && response <= 599:
                    switch (response)
                    {
                        case 503:
                            return Resources.Suite_DeviceServicesView_ServerUnavailable;
                        default:
                            return Resources.Suite_DeviceServicesView_ServerError;
                    }
                case 901:
                    return Resources.Suite_DeviceServicesView_FileMismatch;
            }

            return string.Empty;
        }
        #endregion

        
        /// <inheritdoc />
        public ObservableCollection<Step> Steps { get; }

        /// <inheritdoc />
        public bool IsActivated
        {
            get => _isActivated;
            set
            {
                // Each setter in this group returns early on an unchanged value, so
                // PropertyChanged fires only for real changes.
                if (value == _isActivated)
                {
                    return;
                }

                _isActivated = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public bool IsDeactivated
        {
            get => _isDeactivated;
            set
            {
                if (value == _isDeactivated)
                {
                    return;
                }

                _isDeactivated = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public bool IsInProgress
        {
            get => _isInProgress;
            set
            {
                if (value == _isInProgress)
                {
                    return;
                }

                _isInProgress = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public string Description
        {
            get => _description;
            set
            {
                if (value == _description)
                {
                    return;
                }

                _description = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public string Name => "License";

        /// <inheritdoc />
        public string Title => _license.Name;

        /// <inheritdoc />
        public string SubTitle => _license.Id;

        /// <inheritdoc />
        public DocumentInfo Item { get; set; }

        /// <inheritdoc />
        public bool IsStatusChecking
        {
            get => _isStatusChecking;
            set
            {
                if (value == _isStatusChecking)
                {
                    return;
                }

                _isStatusChecking = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public bool IsEnabled
        {
            // Set by HandleLicense around each run and by UpdateStatus from the lookup result; the
            // last writer wins.
            get => _isEnabled;
            set
            {
                if (value == _isEnabled)
                {
                    return;
                }

                _isEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Public guard flag checked and set by HandleLicense; the workflows also clear it on each
        /// of their exits.
        /// </summary>
        public bool IsActivating
        {
            get => _isActivating;
            set
            {
                if (value == _isActivating)
                {
                    return;
                }

                _isActivating = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Label for the license command; only UpdateStatus sets it, from the Activated value.
        /// </summary>
        public string CommandName
        {
            get => _commandName;
            set
            {
                if (value == _commandName)
                {
                    return;
                }

                _commandName = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public bool IsVisible { get; set; }

        /// <inheritdoc />
        public ICommand CloseCommand { get; set; }
    }
}
