/*
 * Runs the store, restore-defaults and delete operations for the AP master device's stored
 * parameters, and reports when the UI should show or enable them. Each operation writes an enum
 * index to mode parameter 20125 on the online device. It then shows a waiting dialog while it
 * polls state parameter 20126 every 500 ms, for up to 40 s, until it reads Saved or Error.
 * Visibility needs AP master mode and a device model that has the mode parameter; enabling needs
 * the online flag and firmware of at least 1.7.4. Messenger messages and device-added events keep
 * these flags current, Dispose releases those subscriptions, and StateChanged tells listeners to
 * query the flags again.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Workflows;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization
{
    internal class StoredParametersOperations : IStoredParametersOperations, IDisposable
    {
        /// <summary>
        /// Parameter IDs on the AP master: the mode parameter receives the requested operation, and
        /// the state parameter is polled for its outcome.
        /// </summary>
        private const uint DeviceParameterNonVolMode = 20125;
        private const uint DeviceParameterNonVolState = 20126;

        private readonly IMessenger _messenger;
        private readonly IApMasterComponentManager _apMasterComponentManager;
        private readonly Interfaces.Data.IDeviceComponentConfigurationManager _componentConfigurationManager;
        private readonly Interfaces.Communication.IOnlineDeviceManager _onlineDeviceManager;
        private readonly IToolHostDialogService _hostDialogService;
        private Interfaces.Common.OperatingMode _operatingMode;
        private bool _supportsStoredParameterOperations;
        private bool _isOnline;
        private readonly Action<ComponentData.Contract.IEngineeringComponent, Interfaces.Data.IApDevice>
            _deviceAddedHandler;
        /// <summary>
        /// Starts at 0.0.0, so operations stay disabled until a loaded data model supplies a
        /// FirmwareVersion string.
        /// </summary>
        private Interfaces.Communication.Diagnosis.FirmwareVersion _firmwareVersion = new ("0.0.0");

        private static readonly Interfaces.Communication.Diagnosis.FirmwareVersion MinimumFirmwareVersion = new ("1.7.4");
        /// <summary>
        /// Upper limit for polling the state parameter. Delay is the pause between reads, so there
        /// are at most about 80 reads.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(40);
        private static readonly TimeSpan Delay = TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// Enum indexes written to the mode parameter to choose the operation.
        /// </summary>
        private static readonly BigInteger ParameterValue_Delete = (BigInteger) 0;
        private static readonly BigInteger ParameterValue_Store = (BigInteger) 1;
        private static readonly BigInteger ParameterValue_Restore = (BigInteger) 2;

        /// <summary>
        /// Enum indexes read back from the state parameter. Saved has the same value 2 as Restore,
        /// but it belongs to a different parameter's enum.
        /// </summary>
        private static readonly BigInteger ParameterValue_Saved = (BigInteger) 2;
        private static readonly BigInteger ParameterValue_Error = (BigInteger) 3;

        public StoredParametersOperations(
            IApMasterComponentManager componentManager,
            Interfaces.Data.IDeviceComponentConfigurationManager componentConfigurationManager,
            Interfaces.Communication.IOnlineDeviceManager onlineDeviceManager,
            IToolHostDialogService hostDialogService,
            IMessenger messenger)
        {
            this._messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
            this._apMasterComponentManager =
                                   componentManager ?? throw new ArgumentNullException(nameof(componentManager));
            this._componentConfigurationManager = componentConfigurationManager ??
                                   throw new ArgumentNullException(nameof(componentConfigurationManager));
            this._onlineDeviceManager =
                                   onlineDeviceManager ?? throw new ArgumentNullException(nameof(onlineDeviceManager));
            this._hostDialogService =
                                   hostDialogService ?? throw new ArgumentNullException(nameof(hostDialogService));

            // The handler is kept in a field so Dispose can remove the same delegate instance. The
            // device details are ignored, and only support is worked out again.
            this._deviceAddedHandler = (c, a) => this.UpdateStoredOperationsSupport();
            this._componentConfigurationManager.DeviceAdded += this._deviceAddedHandler;

            // These registrations keep the operating mode, the online flag and the firmware
            // version current, and Dispose removes each of them.
            this._messenger.Register<DataChangedMessageArgs<Interfaces.Common.OperatingMode>>(
                MessageTypes.OperatingModeChanged,
                this.OnOperatingModeChanged);

            this._messenger.Register<DataMessageArgs<bool>>(
                MessageTypes.IsApSystemOnlineChanged,
                this.OnOnlineStatusChanged);

            this._messenger.Register<DataModelLoadedMessageArgs>(
                DataModelMessageTypeDefines.DataModelLoaded,
                this.OnApDeviceDataModelLoaded);

            // Asks for the current values so the fields are right before the first change message
            // arrives. These callbacks set the fields directly and do not raise StateChanged.
            this
                ._messenger.SendRequest<Interfaces.Common.OperatingMode>(
                    MessageTypes.OperatingModeRequest,
                    this,
                    new RequestMessageArgs<Interfaces.Common.OperatingMode>(operatingMode => this._operatingMode = operatingMode));

            this._messenger.SendRequest<bool>(
                MessageTypes.IsApSystemOnlineRequest,
                this,
                new RequestMessageArgs<bool>(isOnline => this._isOnline = isOnline));

            // Runs the data-model handler once, which picks up a model that is already loaded and
            // works out support with the mode just requested. Passing null is harmless here
            // because the handler reads neither argument.
            this.OnApDeviceDataModelLoaded(null, null);
        }

        public event EventHandler? StateChanged;

        /// <summary>
        /// Visible only in AP master mode, and only when the device model has the mode parameter.
        /// </summary>
        public bool IsOperationsVisible()
        {
            return this._operatingMode == Interfaces.Common.OperatingMode.APMaster &&
                   this._supportsStoredParameterOperations;
        }

        /// <summary>
        /// Separate from visibility: the device must be online and the firmware check must also
        /// pass.
        /// </summary>
        public bool IsOperationsEnabled()
        {
            return this._isOnline &&
                   this._firmwareVersion.CompareTo(MinimumFirmwareVersion) >= 0;
        }

        /// <summary>
        /// A tooltip is returned only while the operations are disabled, and it is the same text
        /// whether the cause is being offline or old firmware.
        /// </summary>
        public string? ButtonsTooltip()
        {
            if (this.IsOperationsEnabled())
            {
                return null;
            }

            return LocalizedTexts.CPX_AP_ToolbarButton_StoreParameters_Tooltip;
        }

        /// <summary>
        /// Unlike restore and delete, storing asks for no confirmation, and it is the only
        /// operation that tells the user about an Error state.
        /// </summary>
        public async Task StoreParametersAsync()
        {
            var onlineDevice = await this.WriteModeParameterAsync(ParameterValue_Store);
            var result = await this.ShowConfirmationWaitingDialogAsync(onlineDevice.DeviceParameterReader);

            // After a timeout the entry comes from the local model, so the Error checked here is
            // either the polled value or the model's last value.
            if (result.Index == ParameterValue_Error)
            {
                await this._hostDialogService.ShowMessageDialogAsync(
                    LocalizedTexts.CPX_AP_StoreParameters_OperationFailedDialog_Message,
                    LocalizedTexts.CPX_AP_StoreParameters_OperationFailedDialog_Title,
                    Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Error,
                    SuiteUI.PlugInSide.Dialog.DialogButtons.Ok);
            }
        }

        public async Task RestoreDefaultParametersAsync()
        {
            var dialogResult = await this._hostDialogService.ShowMessageDialogAsync(
                LocalizedTexts.CPX_AP_StoreParameters_ResetDialog_Message,
                LocalizedTexts.CPX_AP_StoreParameters_ResetDialog_Title,
                Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Warning,
                SuiteUI.PlugInSide.Dialog.DialogButtons.YesNo);

            // Any answer other than Yes leaves the device untouched.
            if (dialogResult == (int) SuiteUI.Contract.Dialog.DialogResult.Yes)
            {
                var onlineDevice = await this.WriteModeParameterAsync(ParameterValue_Restore);
                await this.ShowConfirmationWaitingDialogAsync(onlineDevice.DeviceParameterReader);
            }
        }

        public async Task DeleteStoredParametersAsync()
        {
            var dialogResult = await this._hostDialogService.ShowMessageDialogAsync(
                LocalizedTexts.CPX_AP_StoreParameters_DeleteDialog_Message,
                LocalizedTexts.CPX_AP_StoreParameters_DeleteDialog_Title,
                Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Warning,
                SuiteUI.PlugInSide.Dialog.DialogButtons.OkCancel);

            // Any answer other than Ok leaves the device untouched.
            if (dialogResult == (int) SuiteUI.Contract.Dialog.DialogResult.Ok)
            {
                var onlineDevice = await this.WriteModeParameterAsync(ParameterValue_Delete);
                await this.ShowConfirmationWaitingDialogAsync(onlineDevice.DeviceParameterReader);
            }
        }

        /// <summary>
        /// The first step of all three operations. It throws InvalidOperationException when no AP
        /// master or online device is available, and First throws when the enum has no entry with
        /// the given index.
        /// </summary>
        private async Task<Interfaces.Communication.IOnlineDevice> WriteModeParameterAsync(BigInteger enumIndex)
        {
            var onlineDevice = await this.GetOnlineDeviceAsync();
            var deviceParameterWriter = onlineDevice.DeviceParameterWriter;

            var modeParameter = this.GetDeviceParameter(DeviceParameterNonVolMode);
            // The entry is found by index, not by name, so the mapping depends on the device enum
            // using indexes 0, 1 and 2.
            var enumEntry = (modeParameter.DataTypeDefinition as IEnumDataTypeDefinition).EnumEntries.First(
                e => e.Index == enumIndex);

            // The local model parameter is changed first, and that same changed parameter object
            // is what gets written to the device.
            modeParameter.SetAs(enumEntry);
            await deviceParameterWriter.WriteDeviceParameterValueAsync(modeParameter);

            return onlineDevice;
        }

        private async Task<EnumEntry> ShowConfirmationWaitingDialogAsync(
            Interfaces.Communication.IDeviceParameterReader reader)
        {
            // IsProgressVisible is false, so the dialog shows only its caption and message while
            // polling runs.
            var dialog = new ProgressDialog
            {
                Caption = LocalizedTexts.CPX_AP_StoreParameters_WaitingDialog_Title,
                Message = LocalizedTexts.CPX_AP_StoreParameters_WaitingDialog_Message,
                IsProgressVisible = false
            };

            // Polling starts only after this call has returned.
            await this._hostDialogService.ShowProgressDialogAsync(dialog);

            var parameter = this.GetDeviceParameter(DeviceParameterNonVolState);
            var successValue =
                (parameter.DataTypeDefinition as IEnumDataTypeDefinition).EnumEntries.First(
                    e => e.Index == ParameterValue_Saved);

            var polledValue = await WaitForParameterValueAsync(reader, parameter, successValue);

            // The dialog is completed whether polling found a match or timed out.
            await dialog.FireCompletedAsync();
            // Returns the Saved or Error state polled from the device. After a timeout it falls
            // back to the value held in the local parameter model.
            return polledValue ?? parameter.GetAs<EnumEntry>();
        }

        private static async Task<EnumEntry> WaitForParameterValueAsync(
            Interfaces.Communication.IDeviceParameterReader reader,
            IParameter parameter,
            EnumEntry successValue)
        {
            // Cast once, so that the raw data from each read can be turned into an enum entry.
            var typeDefinition = parameter.DataTypeDefinition as IEnumDataTypeDefinition;

            var startTime = DateTime.UtcNow;
            // Elapsed time is measured in UTC. Time spent inside each read counts toward the 40 s
            // limit.
            while (DateTime.UtcNow - startTime < Timeout)
            {
                var result = await reader.ReadDeviceParameterValueAsync(
                                 DeviceParameterNonVolState, 0);

                // A failed read does not end the loop; it waits and tries again until the timeout.
                if (result.Successful)
                {
                    var enumEntry = typeDefinition.GetParameterValue(result.Data) as EnumEntry;
                    // Stops on Saved or Error. Any other state, or data that maps to no enum entry
                    // (null), keeps the loop polling. Saved is matched with Equals on the entry,
                    // Error only by its index.
                    if (successValue.Equals(enumEntry) || enumEntry?.Index == ParameterValue_Error)
                    {
                        return enumEntry;
                    }
                }

                await Task.Delay(Delay);
            }

            // Null tells the caller that the timeout was reached.
            return null;
        }

        /// <summary>
        /// Both failure cases throw, so the public operations pass the exception on to their
        /// callers and show no dialog.
        /// </summary>
        private async Task<Interfaces.Communication.IOnlineDevice> GetOnlineDeviceAsync()
        {
            if (this._apMasterComponentManager.ApMasterEngineeringComponent == null)
            {
                throw new InvalidOperationException("AP Master component not available");
            }

            var apDevice = this._componentConfigurationManager.GetDevice(
                this._apMasterComponentManager.ApMasterEngineeringComponent.Id);
            var result = await this._onlineDeviceManager.GetOnlineDeviceAsync(apDevice);

            if (!result.Successful)
            {
                throw new InvalidOperationException("Could not get online device");
            }

            return result.Data;
        }

        /// <summary>
        /// Expects an AP master component to exist. Callers either check this first or come after
        /// GetOnlineDeviceAsync, which throws when it is missing.
        /// </summary>
        private IParameter GetDeviceParameter(uint parameterId)
        {
            return this._componentConfigurationManager.GetDevice(this._apMasterComponentManager.ApMasterEngineeringComponent.Id)
                                                      .GetDeviceParameter(parameterId);
        }

        /// <summary>
        /// The arguments are ignored. If the AP master has no FirmwareVersion string, the previous
        /// version is kept.
        /// </summary>
        private void OnApDeviceDataModelLoaded(object? sender, IMessageArgs args)
        {
            if (this._apMasterComponentManager.ApMasterEngineeringComponent != null &&
                this._apMasterComponentManager.ApMasterEngineeringComponent.ParameterSet.TryGetValue<string>(
                    "FirmwareVersion", out var versionString))
            {
                this._firmwareVersion = new Interfaces.Communication.Diagnosis.FirmwareVersion(versionString);
            }

            this.UpdateStoredOperationsSupport();
        }

        /// <summary>
        /// Raises StateChanged only when the value really changes, because enabling depends on the
        /// online flag.
        /// </summary>
        private void OnOnlineStatusChanged(object? sender, DataMessageArgs<bool> args)
        {
            if (this._isOnline == args.Data)
            {
                return;
            }

            this._isOnline = args.Data;
            this.StateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A real mode change works out support again, and that step raises StateChanged itself.
        /// </summary>
        private void OnOperatingModeChanged(object? sender, DataChangedMessageArgs<Interfaces.Common.OperatingMode> args)
        {
            if (this._operatingMode == args.Data)
            {
                return;
            }

            this._operatingMode = args.Data;
            this.UpdateStoredOperationsSupport();
        }

        /// <summary>
        /// Support is false outside AP master mode or when there is no master component. Otherwise
        /// it is true exactly when the device has the mode parameter. StateChanged is raised on
        /// every path, even when the flag does not change.
        /// </summary>
        private void UpdateStoredOperationsSupport()
        {
            if (this._operatingMode != Interfaces.Common.OperatingMode.APMaster ||
                this._apMasterComponentManager.ApMasterEngineeringComponent == null)
            {
                this._supportsStoredParameterOperations = false;
                this.StateChanged?.Invoke(this, EventArgs.Empty);
                return;
            }

            var storeParameter = this.GetDeviceParameter(DeviceParameterNonVolMode);
            this._supportsStoredParameterOperations = storeParameter != null;
            this.StateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes every subscription made in the constructor, using the same handler instances
        /// that were registered.
        /// </summary>
        public void Dispose()
        {
            this._messenger.Deregister<DataChangedMessageArgs<Interfaces.Common.OperatingMode>>(MessageTypes.OperatingModeChanged, this.OnOperatingModeChanged);
            this._messenger.Deregister<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged, this.OnOnlineStatusChanged);
            this._messenger.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, this.OnApDeviceDataModelLoaded);
            this._componentConfigurationManager.DeviceAdded -= this._deviceAddedHandler;
        }
    }
}
