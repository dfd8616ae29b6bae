using Zallevia.CoDeSys.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zallevia.Tool.Drives.Interfaces.Messenger;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <inheritdoc />
    /// <summary>
    /// Class <c>EtherCatFieldbusPageViewModel</c> models ViewModel class for <c>EtherCatFieldbusPageViewModel</c>.
    /// </summary>
    public abstract class EtherCatFieldbusPageViewModel : FieldbusPageViewModel
    {
        /// <summary>
        /// Maps the combo box index straight onto the enum, so the list order in the view must
        /// match PointToPoint = 0, Interpolated = 1.
        /// </summary>
        private OperatingMode SelectedOperatingMode {
            get => (OperatingMode)SelectedIndexOperatingMode;
            set => SelectedIndexOperatingMode = (int)value;
        }

        /// <summary>
        /// Get/Set the Selected OperatingMode. Update the list of selectable devices,
        /// <see cref="SelectableDevices"/>, for selection.
        /// </summary>
        public int SelectedIndexOperatingMode {
            get => _selectedIndexOperatingMode;
            set {
                _selectedIndexOperatingMode = value;
                OnPropertyChanged(nameof(SelectedIndexOperatingMode));

                // The device list is swapped first so that UpdateSelectedDevice searches the list
                // of the newly chosen mode.
                UpdateSelectableDevices();
                UpdateSelectedDevice();
            }
        }

        /// <summary>
        /// Get/Set the Selected device.  Call corresponding <see cref="SelectedDevice"/> .
        /// </summary>
        public int SelectedIndexDevice {
            get => _selectedIndexDevice;
            set {
                _selectedIndexDevice = value;
                OnPropertyChanged(nameof(SelectedIndexDevice));
                // Out-of-range indexes, including -1 from an empty list or a cleared selection,
                // leave SelectedDevice unchanged.
                if (value >= 0 && value <= SelectableDevices.Count - 1) {
                    SelectedDevice = SelectableDevices[value];
                }
            }
        }

        /// <summary>
        /// Get/Set boolean if codesys devices are currently updated.
        /// </summary>
        public bool UpdatingCodesysDevices {
            get => _updatingCodesysDevices;
            set {
                _updatingCodesysDevices = value;
                OnPropertyChanged(nameof(UpdatingCodesysDevices));
            }
        }

        /// <summary>
        /// Get/Set the Selected device. Update the ConnectionData if <see cref="SelectedDevice"/> has changed saving
        /// selected Settings in logic, see <see cref="IEtherCatConnectionData.DeviceIdentifier"/> and
        /// <see cref="IEtherCatConnectionData.DeviceVersion"/>.  Await changes to logic with MessageType
        /// EtherCatConnectionDataChanged.
        /// </summary>
        public DeviceViewModel SelectedDevice {
            get => _selectedDevice;
            set {
                _selectedDevice = value;
                OnPropertyChanged(nameof(SelectedDevice));

                // The logic is written and the change message sent only when identifier or version
                // actually differ, so re-selecting the stored device does not broadcast again.
                var deviceIdentifier = LogicRequestDelegate().EtherCatConnectionData.
                    DeviceIdentifier;
                var deviceVersion = LogicRequestDelegate().EtherCatConnectionData.DeviceVersion;

                if(_selectedDevice != null && 
                   (!string.Equals(deviceIdentifier, _selectedDevice.DeviceIdentifier) || 
                    !string.Equals(deviceVersion, _selectedDevice.DeviceVersion))) {
                        LogicRequestDelegate().EtherCatConnectionData.DeviceIdentifier = 
                            _selectedDevice.DeviceIdentifier;
                        LogicRequestDelegate().EtherCatConnectionData.DeviceVersion = 
                            _selectedDevice.DeviceVersion;
                        // Send changed data Message
                        Messenger.Send(Zallevia.Tool.Drives.Interfaces.Messenger.MessageTypeDefines.EtherCatConnectionDataChanged,
                            new DataMessageArgs<object>(this, LoggingLevel.Info, "EtherCat Connection Element changed"));
                }
            }
        }

        /// <summary>
        ///  Get/Set the selectable devices corresponding on selected Operating mode.
        /// </summary>
        public List<DeviceViewModel> SelectableDevices {
            get => _selectableDevices;
            set {
                _selectableDevices = value;
                OnPropertyChanged(nameof(SelectableDevices));
            }
        }

        /// <summary>
        /// Get the visibility of the EtherCatConnector Group.  Returns true if Connector of type 
        /// EtherCat Next is Connected. Else returns false.
        /// </summary>
        public bool EtherCatConnectorGroupVisible {
            get {
                var connectorElectricalInterface = LogicRequestDelegate()?.BusConnectors?
                    .FirstOrDefault(x => x is EtherCatConnector) as EtherCatConnector;
                var connectedTools = connectorElectricalInterface?.
                    ToolConnectionService?.GetConnectedConnectors(
                        connectorElectricalInterface.InnerConnector.Id)?.Count();


                // A null count from any missing link in the chain compares as false, so the group
                // stays hidden.
                return connectedTools > 0;
            }
        }

        /// <summary>
        /// If SoftMotion is inactive HostServices are needed for use and not initialized defaut value of
        /// codesys service is null.  Update OperationModeSelectionEnabled, VersionSelectionEnabled and
        /// SelectionDisabledReason. Used to inform the user if it is able to change the selected devices.
        /// </summary>
        public bool CoDeSysServiceAvailable => _coDeSysService != null;

        /// <summary>
        /// The host service is looked up lazily and again on every access while still null; each
        /// access raises CoDeSysServiceAvailable so the view follows once it appears.
        /// </summary>
        private ICoDeSys CoDeSysService {
            get {
                if (_coDeSysService == null) {
                    _coDeSysService = HostServicesProvider.GetHostServiceWithoutInstanceId<ICoDeSys>();
                }
                OnPropertyChanged(nameof(CoDeSysServiceAvailable));
                return _coDeSysService;
            }
        }

        private ICoDeSys _coDeSysService;

        /// <summary>
        /// Get the information if OperationModeSelection is enabled. Depending on
        /// <see cref="IEtherCatConnectionData.ConnectionState"/>, <see cref="IEtherCatConnectionData.SoftmotionEnabled"/>, 
        /// <see cref="IEtherCatConnectionData.ConnectionContractVersion"/> and the count of InterpolatedDevice.
        /// </summary>
        public bool OperationModeSelectionEnabled {
            get {
                // While the master is operational no selection is allowed, whatever devices exist.
                if (_connectionData?.ConnectionState == EtherCatConnectionState.Operational) {
                    return false;
                }

                // From contract version 1.1 on, interpolated mode also requires SoftMotion; older
                // contracts only need interpolated devices to exist.
                if (_connectionData != null && (_connectionData.ConnectionContractVersion >= new Version("1.1"))) {
                    if (!_connectionData.SoftmotionEnabled) {
                        return false;
                    }

                    return _interpolatedDevices.Count > 0;
                }

                return _interpolatedDevices.Count > 0;
            }
        }

        /// <summary>
        /// Get the information if Device Selection ell is enabled.  Depending on ConnectionState of
        /// <see cref="IEtherCatConnectionData.ConnectionState"/>, the count of <see cref="_pointToPointDevices"/> or
        /// count of <see cref="_interpolatedDevices"/>.
        /// </summary>
        public bool VersionSelectionEnabled {
            get {
                if (_connectionData?.ConnectionState == EtherCatConnectionState.Operational) {
                    return false;
                }

                return _interpolatedDevices.Count > 0 ||
                    _pointToPointDevices.Count > 0;
            }
        }

        /// <summary>
        /// Return the reason for DisabledReason. If ConnectionState is Operational the master online
        /// message is returned. Else returns default message for the DisabledReason.
        /// </summary>
        public string SelectionDisabledReason {
            get {
                // The master-online text takes priority over the default reason, matching the
                // Operational checks in both enabled properties.
                if (_connectionData?.ConnectionState == EtherCatConnectionState.Operational) {
                    return GetSelectionDisabledReason(DisabledReasonCategory.ConnectionToMasterClosed);
                }

                return GetSelectionDisabledReason(DisabledReasonCategory.Default);
            }
        }

        /// <summary>
        /// Get the selected Operation Mode as string. Depending on <see cref="SelectedOperatingMode"/>
        /// </summary>
        public string SelectedOperationModeText {
            get {
                switch (SelectedOperatingMode) {
                    case OperatingMode.PointToPoint:
                        return Translation.ParameterisationControllerFieldbusPagePointToPointText;
                    case OperatingMode.Interpolated:
                        return Translation.ParameterisationControllerFieldbusPageInterpolatedText;
                    default:
                        return string.Empty;
            }
            }
        }

        /// <summary>
        /// Get the <see cref="PrefixAccWrapper"/>
        /// </summary>
        public abstract override ToolParameterWrapper PrefixAccWrapper { get; set; }

        /// <summary>
        /// Get the <see cref="PrefixJrkWrapper"/>
        /// </summary>
        public abstract override ToolParameterWrapper PrefixJrkWrapper { get; set; }

        /// <summary>
        /// Get the regular expression identifying the point to point devices.
        /// </summary>
        protected abstract override string PointToPointRegularExpression { get; }

        /// <summary>
        /// Get the regular expression identifying the interpolated devices.
        /// </summary>
        protected abstract override string InterpolatedRegularExpression { get; }

        #region Protected Methods

        /// <summary>
        /// Register <see cref="ParameterisationPageViewModel.Messenger"/> with message type
        /// EtherCatConnectionDataChanged and <see cref="EtherCatConnectionDataChangedMethod"/> as well as
        /// with message type DriveConfigurationChanged and <see cref="DriveConfigurationChangedMethod"/>.
        /// </summary>
        protected override void RegisterMessenger() {
            // Base registration runs first, and DeregisterMessenger undoes this in reverse order.
            base.RegisterMessenger();
            Messenger?.Register<DataMessageArgs<object>>(MessageTypeDefines.EtherCatConnectionDataChanged,
                EtherCatConnectionDataChangedMethod);
            Messenger?.Register<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged,
                DriveConfigurationChangedMethod);
        }

        /// <summary>
        /// Get message about changes for EtherCatConnectionDataChanged and check if sender is this.
        /// </summary>
        private void EtherCatConnectionDataChangedMethod(DataMessageArgs<object> obj) {
            // If message sender is not this, update the view data for EtherCatConnection page.  
            if (Equals(obj.Data, this)) {
                // Messages sent by this instance are skipped so that its own selection change does
                // not trigger a reload.
                return;
            }

            UpdateUI();
        }

        /// <summary>
        /// Get message about changes for DriveConfigurationChanged and set IsDeviceConfigured.
        /// </summary>
        private void DriveConfigurationChangedMethod(MessageArgs obj) {
            // al least OfflineConfigLoad changes IsDeviceConfigured.
            OnPropertyChanged(nameof(IsDeviceConfigured));
        }

        /// <summary>
        /// Deregister <see cref="ParameterisationPageViewModel.Messenger"/> with message type
        /// EtherCatConnectionDataChanged and <see cref="EtherCatConnectionDataChangedMethod"/> as well as
        /// with message type DriveConfigurationChanged and <see cref="DriveConfigurationChangedMethod"/>.
        /// </summary>
        protected override void DeregisterMessenger() {
            Messenger?.Deregister<DataMessageArgs<object>>(
                MessageTypeDefines.EtherCatConnectionDataChanged,
                EtherCatConnectionDataChangedMethod);
            Messenger?.Deregister<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged,
                DriveConfigurationChangedMethod);
            base.DeregisterMessenger();
        }

        /// <summary>
        /// In Interface resume UI
        /// </summary>
        protected override void ResumeAsync() {
            UpdateUI();
            // Update if offline configuration is set or cad file has been loaded
            OnPropertyChanged(nameof(IsDeviceConfigured));
        }

        #endregion
        /// <summary>
        /// Runs off the UI thread; every property assignment is marshalled back through the
        /// dispatcher.
        /// </summary>
        private void UpdateUI() {
            Task.Run(() => {
                // Update codesys updated text
                ApplicationDispatcher.Current.InvokeAsync(() => { UpdatingCodesysDevices = false; });

                _connectionData = LogicRequestDelegate?.Invoke()?.EtherCatConnectionData;
                if (_connectionData != null) {
                    // updateDevices bounds the first wait to one second, after which the
                    // "updating" indicator is shown; updated then waits without limit for the
                    // device query to finish.
                    ManualResetEvent updateDevices = new ManualResetEvent(false);
                    ManualResetEvent updated = new ManualResetEvent(false);

                    bool devicesUpdated = false;
                    Task.Run(() => {
                        // get devices
                        _pointToPointDevices = GetPointToPointDevices();
                        // Contract version and SoftMotion flag are passed in so that, from version
                        // 1.1 without SoftMotion, the interpolated list is empty.
                        _interpolatedDevices = GetInterpolatedDevices(_connectionData.ConnectionContractVersion,
                            _connectionData.SoftmotionEnabled);
                        devicesUpdated = true;
                        updateDevices.Set();
                        updated.Set();
                    });

                    // wait for devices to be set, waiting 1 seconds
                    updateDevices.WaitOne(1000);

                    // in case thread has not been executed enable updating text and wait for the devices.
                    if (!devicesUpdated) {
                        ApplicationDispatcher.Current.InvokeAsync(() => { UpdatingCodesysDevices = true; });
                    }

                    // wait for ui update
                    updated.WaitOne();
                    updateDevices.Dispose();
                    updated.Dispose();

                    // The stored identifier is used as a case-insensitive regular expression; the
                    // mode whose list matches it is selected, point to point first, and point to
                    // point is also used when nothing matches.
                    if (!string.IsNullOrEmpty(_connectionData.DeviceIdentifier)) {
                        // update ui
                        ApplicationDispatcher.Current.InvokeAsync(() => {
                            var regex = new Regex(_connectionData.DeviceIdentifier, RegexOptions.IgnoreCase);

                            if (_pointToPointDevices.Any(x => regex.IsMatch(x.DeviceIdentifier))) {
                                SelectedOperatingMode = OperatingMode.PointToPoint;
                            } else if (_interpolatedDevices.Any(x => regex.IsMatch(x.DeviceIdentifier))) {
                                SelectedOperatingMode = OperatingMode.Interpolated;
                            } else {
                                // Updating calls ControlValues.PropertyChanged-> SelectedOperationMode->UpdateSelectableList
                                // and UpdateSelectedDevice
                                SelectedOperatingMode = OperatingMode.PointToPoint;
                            }

                            // Called explicitly as well, because assigning an unchanged mode still
                            // goes through the setter, but this keeps the list and selection in
                            // step regardless.
                            UpdateSelectableDevices();
                            UpdateSelectedDevice();

                            // Update UI elements
                            OnPropertyChanged(nameof(EtherCatConnectorGroupVisible));
                            OnPropertyChanged(nameof(OperationModeSelectionEnabled));
                            OnPropertyChanged(nameof(VersionSelectionEnabled));
                            OnPropertyChanged(nameof(SelectionDisabledReason));
                        });
                    } else {
                        // Set operation mode from device device identifier is null
                        ApplicationDispatcher.Current.InvokeAsync(() => {
                            // Without a stored identifier, the first point-to-point device is
                            // preselected only when no interpolated devices exist, since then no
                            // mode choice remains.
                            if (_interpolatedDevices.Count == 0) {
                                SelectedOperatingMode = OperatingMode.PointToPoint;
                                UpdateSelectableDevices();
                                SelectedIndexDevice = 0;
                            }

                            // Update UI elements
                            OnPropertyChanged(nameof(EtherCatConnectorGroupVisible));
                            OnPropertyChanged(nameof(OperationModeSelectionEnabled));
                            OnPropertyChanged(nameof(VersionSelectionEnabled));
                            OnPropertyChanged(nameof(SelectionDisabledReason));
                        });
                    }
                }

                // Update UI
                ApplicationDispatcher.Current.InvokeAsync(() => {
                    // clear text after 
                    UpdatingCodesysDevices = false;
                    // Update UI elements outside if in cases of devices not set
                    OnPropertyChanged(nameof(EtherCatConnectorGroupVisible));
                    OnPropertyChanged(nameof(OperationModeSelectionEnabled));
                    OnPropertyChanged(nameof(VersionSelectionEnabled));
                    OnPropertyChanged(nameof(SelectionDisabledReason));
                    OnPropertyChanged(nameof(CoDeSysServiceAvailable));
                } );
            });

        }
        private void UpdateSelectedDevice() {

            // Serialises selection updates; SelectedIndexDevice setters called here may write back
            // to the connection data.
            lock (_updateSelectedDeviceLock) {

                // Only a null identifier falls back to the first entry here; an empty one is still
                // used as a pattern below.
                if (_connectionData.DeviceIdentifier == null) {
                    SelectedIndexDevice = 0;

                    return;
                }

                var regex = new Regex(_connectionData.DeviceIdentifier, RegexOptions.IgnoreCase);

                if (!string.IsNullOrEmpty(_connectionData.DeviceVersion)) {
                    var selectedDevicesByIdentifier = SelectableDevices.Where(x => regex.IsMatch(x.DeviceIdentifier));

                    // IndexOf(null) yields -1 when no device matches both identifier and exact
                    // version, which resets the selection to the first entry.
                    SelectedIndexDevice = SelectableDevices.IndexOf(
                        selectedDevicesByIdentifier.FirstOrDefault(x => 
                            string.Equals(x.DeviceVersion, _connectionData.DeviceVersion)));

                    if (SelectedIndexDevice == -1) {
                        SelectedIndexDevice = 0;

                        return;
                    }
                } else {
                    var selectedDevicesByIdentifier = SelectableDevices.Where(x => regex.IsMatch(x.DeviceIdentifier));

                    SelectedIndexDevice = SelectableDevices.IndexOf(selectedDevicesByIdentifier.FirstOrDefault());

                    if (SelectedIndexDevice == -1) {
                        SelectedIndexDevice = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Get the point to point devices.
        /// </summary>
        /// <returns>The point to point <see cref="DeviceViewModel"/></returns>
        private List<DeviceViewModel> GetPointToPointDevices() {
            // Versions are ordered as strings in descending order, so index 0 is the highest
            // version by text comparison.
            return GetDevicesByRegularExpression(PointToPointRegularExpression)
                .OrderByDescending(x => x.DeviceVersion).ToList();
        }

        /// <summary>
        /// Get the interpolated devices.
        /// </summary>
        /// <returns>The interpolated <see cref="DeviceViewModel"/></returns>
        private List<DeviceViewModel> GetInterpolatedDevices(
            Version connectionDataDeviceVersion,
            bool connectionDataSoftmotionEnabled) {
            if(connectionDataDeviceVersion >= new Version("1.1") && !connectionDataSoftmotionEnabled) {
                return new List<DeviceViewModel>();
            }

            return GetDevicesByRegularExpression(InterpolatedRegularExpression)
                .OrderByDescending(x => x.DeviceVersion).ToList();
        }

        /// <summary>
        /// Get the device repository, sort the devices by regular expression
        /// </summary>
        /// <param name="regularExpression">the regular expression</param>
        /// <returns>the devices by sorted regular expression <see cref="DeviceViewModel"/></returns>
        private List<DeviceViewModel> GetDevicesByRegularExpression(string regularExpression = null) {
            try {
                var filterType = GetFilterType();
                // With no host service, or on any exception from the repository, the result is an
                // empty list, which disables selection rather than failing.
                return CoDeSysService == null
                    ? new List<DeviceViewModel>()
                    : (from devices in CoDeSysService.DeviceRepository.GetAllDevices(
                                   orderByNameAndVersion: true,
                                   filterType: filterType,
                                   filterId: regularExpression)
                           select new DeviceViewModel(devices))
                      .ToList();
            } catch (Exception) {
                return new List<DeviceViewModel>();
            }
        }

        // Update SelectableDevices, called if SelectedIndexOperatingMode chanted
        private void UpdateSelectableDevices() {
            switch (SelectedOperatingMode) {
                case OperatingMode.PointToPoint:
                    SelectableDevices = _pointToPointDevices;
                    break;
                case OperatingMode.Interpolated:
                    SelectableDevices = _interpolatedDevices;
                    break;
                default:
                    SelectableDevices = new List<DeviceViewModel>();
                    break;
            }

        }

        // Get device based on device type or 65 as default value
        private int GetFilterType() {
            // Uses the device type from the connection data when it parses as an integer,
            // otherwise the default category 65.
            return !string.IsNullOrEmpty(_connectionData?.DeviceType)
                       ? int.TryParse(_connectionData.DeviceType, out int filterTypeId)
                             ? filterTypeId
                             : 65
                       : 65;
        }

        /// <summary>
        /// Return the reason for DisabledReason.
        /// </summary>
        /// <param name="category">the reason category <see cref="DisabledReasonCategory"/></param>
        /// <returns>the Reason for DisabledReason.</returns>
        private string GetSelectionDisabledReason(DisabledReasonCategory category) {
            switch (category) {
                case DisabledReasonCategory.Default:
                    // The default reason distinguishes an empty library from the case where only
                    // point-to-point devices are available.
                    if (_interpolatedDevices.Count == 0 && _pointToPointDevices.Count == 0) {
                        return Translation.ParametrisationControllerFieldbusPageNoDevicesFound;
                    }

                    return Translation.ParameterisationControllerFieldbusPageOnlyPointToPointModeSupported;

                case DisabledReasonCategory.ConnectionToMasterClosed:
                    return string.Format(Translation.ParametrisationControllerFieldbusPageNotEditableMasterOnline,
                        _connectionData?.ConnectedMasterName);
                
                default:
                    return string.Empty;
            }
        }

        private enum DisabledReasonCategory {
            Default = 0,
            ConnectionToMasterClosed = 1
        }

        /// <summary>
        /// Operation modes <see cref="OperatingMode.PointToPoint"/>, <see cref="OperatingMode.Interpolated"/>
        /// or <see cref="OperatingMode.Undefined"/>
        /// </summary>
        private enum OperatingMode {
            /// <summary>
            /// Point to point operation.
            /// </summary>
            PointToPoint = 0,

            /// <summary>
            /// Interpolated operation.
            /// </summary>
            Interpolated = 1,

            /// <summary>
            /// No operation mode selected.
            /// </summary>
            Undefined = 2
        }

        private DeviceViewModel _selectedDevice;
        private IEtherCatConnectionData _connectionData;
        private int _selectedIndexDevice;
        private List<DeviceViewModel> _selectableDevices;
        private bool _updatingCodesysDevices;
        /// <summary>
        /// Starts as Undefined so that SelectedOperationModeText is empty and no list is chosen
        /// until UpdateUI sets a mode.
        /// </summary>
        private int _selectedIndexOperatingMode = (int)OperatingMode.Undefined;
        private List<DeviceViewModel> _pointToPointDevices = new List<DeviceViewModel>();
        private List<DeviceViewModel> _interpolatedDevices = new List<DeviceViewModel>();
        private readonly object _updateSelectedDeviceLock = new object();
    }
}
