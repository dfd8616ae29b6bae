/*
 * Brings a CPX-AP device online for commissioning. If no online device exists, it creates one,
 * looks up the firmware description for the device's order code and the firmware version chosen in
 * the component's parameters, and stores it in the device data model under the key "Firmware". If
 * the online device already exists but has no firmware data, it tries to fill that gap without
 * raising an error. Progress is reported at 0, 80 and 100, and failures come back as an
 * unsuccessful Result with a message.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Engp.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public partial class OnlineModeManager : DisposableBase, IOnlineModeManager
    {
        /// <summary>
        /// Returns Successful = false only when getting the online device fails or when no firmware
        /// description matches for a new online device.
        /// </summary>
        public async Task<IResult> InitializeOnlineDeviceAsync(IApDevice apDevice,
            IEngineeringComponent engComp, CancellationToken ct,
            IProgress<ProgressData> progress = null)
        {
            // Cancellation is checked only here, before any work starts.
            ct.ThrowIfCancellationRequested();

            // When the "FirmwareVersion" parameter is missing, the literal "Unknown" is used as
            // the version in the firmware lookup.
            if (!engComp.ParameterSet.TryGetValue("FirmwareVersion", out string firmWareChosenInDropDown))
            {
                firmWareChosenInDropDown = "Unknown";
            }

            if (!OnlineDeviceManager.Value.OnlineDeviceExists(apDevice))
            {
                progress?.Report(new ProgressData(0, $"Creating online device: {apDevice.DisplayName}"));
                var result = OnlineDeviceManager.Value.GetOnlineDeviceAsync(apDevice, ct).ResultEx(
                    DeviceCommunicationTimeoutMillis);

                // A null value and an unsuccessful result are treated the same. When the value is
                // null, the message part after the line break is left empty.
                if (result.Value is null || !result.Value.Successful)
                {
                    return new Result
                    {
                        Successful = false,
                        Message = $"Failed to get OnlineDevice.\n{result.Value?.Message}"
                    };
                }

                IApDeviceDescription firmware = null;

                // The firmware description is read only after the online device has been obtained,
                // so a failed connection never triggers this lookup.
                firmware = _apDeviceDescriptionProxy.Value.GetFirmWareApDeviceDescription(apDevice.OrderCode,
                    firmWareChosenInDropDown, true);

                if (firmware == null)
                {
                    var deviceNameToShow = apDevice.DisplayName;
                    var apMasterName = engComp.Component.Name;
                    // The master component's name is added only when it differs from the module's
                    // display name, so a standalone master shows as "Name" and a module shows as
                    // "Master - Module".
                    if (!string.Equals(deviceNameToShow, apMasterName.Value, StringComparison.Ordinal))
                    {
                        deviceNameToShow = $"{apMasterName} - {deviceNameToShow}";
                    }

                    // The error dialog is shown before returning, and the returned message uses
                    // the same localized text.
                    await (HostDialogService?.Invoke()?.ShowMessageDialogAsync(
                        string.Format(LocalizedTexts.ConnectToDeviceFailedDueToUnspecificReasonDialogText,
                            deviceNameToShow),
                        LocalizedTexts.ConnectToDeviceDialogTitle, DialogIcon.Error, DialogButtons.Ok));

                    return new Result
                    {
                        Successful = false, Message = string.Format(
                            LocalizedTexts.ConnectToDeviceFailedDueToUnspecificReasonDialogText, deviceNameToShow)
                    };
                }

                progress?.Report(new ProgressData(80, $"Updating device data model: {apDevice.DisplayName}"));
                // The firmware's file name and raw data are stored under the fixed key "Firmware",
                // which the else branch checks for later.
                apDevice.DeviceDataModel.SetProductDescriptionDataContainer(firmware.DefaultOrderCode, "Firmware",
                    new DataContainerBuffer(firmware.FileName, firmware.RawData));
            }
            else if (apDevice.DeviceDataModel.GetDataContainerByProductDescriptionKey("Firmware") ==
                     null)
            {
                // For an existing device, a missing firmware description is skipped without error
                // and the method still reports success.
                IApDeviceDescription firmware =
                    _apDeviceDescriptionProxy.Value.GetFirmWareApDeviceDescription(apDevice.OrderCode,
                        firmWareChosenInDropDown, true);
                if (firmware != null)
                {
                    apDevice.DeviceDataModel.SetProductDescriptionDataContainer(firmware.DefaultOrderCode, "Firmware",
                        new DataContainerBuffer(firmware.FileName, firmware.RawData));
                }
            }

            // Reached by all three paths: new device set up, existing device patched, or existing
            // device already complete.
            progress?.Report(new ProgressData(100));

            return new Result { Successful = true };
        }

        /// <summary>
        /// Shows the generic connect-failure dialog, which differs from the unspecific-reason text
        /// used in InitializeOnlineDeviceAsync.
        /// </summary>
        private async Task ShowConnectToDeviceFailedDialogAsync()
        {
            await (HostDialogService?.Invoke()?.ShowMessageDialogAsync(
                LocalizedTexts.ConnectToDeviceFailedDialogText,
                LocalizedTexts.ConnectToDeviceFailedDialogTitle, DialogIcon.Error, DialogButtons.Ok));
        }
    }
}
