/*
 * Adapts the CMMO base communication manager to CMXH devices by hooking into the base class's
 * open, close, online, download and validation steps. AfterOpen registers the optimization, export
 * and validity command handlers and subscribes to the Online flag, and BeforeClose removes the
 * same handlers and that subscription. The connection checks read device identification and
 * information first. They reject devices whose product type is not CMXH or whose firmware is older
 * than 1.3, and they derive firmware feature flags from the version string. Most device work goes
 * through named synchronous methods run by ExecuteSyncMethod, whose results land in the shared
 * Params tree that the checks then read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Enums;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

using ProductTypes = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.DeviceType;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Managers
{
    /// <summary>
    /// Most overrides wrap their base implementation, calling it before or after their own steps;
    /// GetControllerTypeCode and IsDeviceUnkown replace it outright.
    /// </summary>
    public class CmxhCommManager : CmmoBaseCommManager
    {
        /// <summary>
        /// Casts the service provider's translation table to the CMMO base table on every access,
        /// so a provider holding another table type raises an InvalidCastException here.
        /// </summary>
        private CMMOBaseTranslationTable Translations { get { return ((CMMOBaseTranslationTable)ServiceProvider.TransTable); } }

#region PublicMethods

        /// <summary>The plugin has opened successfully. From here, the Modbus object list is accessible.</summary>
        /// <remarks>
        /// Call order:
        /// --> SetServiceProviderIntern
        /// --> CreateFieldbusAccess
        /// --> Open
        ///     --> BeforeOpen
        ///     --> <b>AfterOpen</b>.
        /// </remarks>
        protected override void AfterOpen()
        {
            // Base runs first here, while BeforeClose mirrors this by removing the handlers before
            // it calls base.
            base.AfterOpen();

            // Every name registered here has a matching unregistration with the same name and
            // delegate in BeforeClose; each optimization handler just runs the synchronous method
            // of the same name.
            this.ServiceProvider.RegCommandHandler("UploadOptimizeCurrentControl", this.UploadOptimizeCurrentControl);
            this.ServiceProvider.RegCommandHandler("DownloadOptimizeCurrentControl", this.DownloadOptimizeCurrentControl);
            this.ServiceProvider.RegCommandHandler("UploadOptimizeVelocityControl", this.UploadOptimizeVelocityControl);
            this.ServiceProvider.RegCommandHandler("DownloadOptimizeVelocityControl", this.DownloadOptimizeVelocityControl);
            this.ServiceProvider.RegCommandHandler("UploadOptimizePositionControl", this.UploadOptimizePositionControl);
            this.ServiceProvider.RegCommandHandler("DownloadOptimizePositionControl", this.DownloadOptimizePositionControl);
            this.ServiceProvider.RegCommandHandler("ExportDeviceData", this.ExportDeviceData);

            ////For Automation
            this.ServiceProvider.RegCommandHandler("CheckPluginValidity", this.CheckPluginValidity);
            // Keeps the firmware feature flags in step with the Online status whenever that status
            // changes.
            this.Params.Drives.Device.Status.Online.ValueChanged += this.Online_ValueChanged;
            this.UpdateFirmwareSupportedFeatures(false);
        }

        /// <summary>
        /// Plugin closes. Release resources here.
        /// </summary>
        protected override void BeforeClose()
        {
            this.ServiceProvider.UnregCommandHandler("UploadOptimizeCurrentControl", this.UploadOptimizeCurrentControl);
            this.ServiceProvider.UnregCommandHandler("DownloadOptimizeCurrentControl", this.DownloadOptimizeCurrentControl);
            this.ServiceProvider.UnregCommandHandler("UploadOptimizeVelocityControl", this.UploadOptimizeVelocityControl);
            this.ServiceProvider.UnregCommandHandler("DownloadOptimizeVelocityControl", this.DownloadOptimizeVelocityControl);
            this.ServiceProvider.UnregCommandHandler("UploadOptimizePositionControl", this.UploadOptimizePositionControl);
            this.ServiceProvider.UnregCommandHandler("DownloadOptimizePositionControl", this.DownloadOptimizePositionControl);
            this.ServiceProvider.UnregCommandHandler("ExportDeviceData", this.ExportDeviceData);

            ////For Automation
            this.ServiceProvider.UnregCommandHandler("CheckPluginValidity", this.CheckPluginValidity);
            // Detaching here stops the handler from firing after the plugin has closed.
            this.Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            // Base closes last, after this class has detached its handlers.
            base.BeforeClose();
        }

        /// <remarks>
        /// Call order:
        /// --> <b>IsHiddenConfigurationValid</b>.
        /// </remarks>
        protected override bool IsHiddenConfigurationValid(out string objName, out string pluginValue, out string deviceValue)
        {
            // Reads the hidden motor configuration, motor parameters and application data from the
            // device before delegating, so the base check works on freshly uploaded values.
            this.ExecuteSyncMethod("UploadMotorConfigurationDevice");
            this.ExecuteSyncMethod("UploadMotorParameterDevice");
            this.ExecuteSyncMethod("UploadApplicationDataDevice");

            return base.IsHiddenConfigurationValid(out objName, out pluginValue, out deviceValue);
        }

        /// <summary>
        /// Checks if the configuration of a device is valid
        /// </summary>
        /// <returns>Is the configuration of the device valid</returns>
        protected override bool IsDeviceConfigurationValid()
        {
            // The device error check runs only when the base validation passes, and its outcome
            // does not change the result: true is returned even if a fault dialog is shown and the
            // fault is left unacknowledged.
            if (base.IsDeviceConfigurationValid())
            {
                this.CheckDeviceError();
                return true;
            }

            return false;
        }

        /// <remarks>
        /// Call order:
        /// --> BeforeDownload
        /// --> <b>DownloadInternalParameters</b>.
        /// </remarks>
        protected override void DownloadInternalParameters()
        {
            // Base parameters are downloaded first, then the three hidden data sets in this fixed
            // order.
            base.DownloadInternalParameters();

            this.ExecuteSyncMethod("DownloadMotorConfigurationHidden");
            this.ExecuteSyncMethod("DownloadMotorParameterHidden");
            this.ExecuteSyncMethod("DownloadApplicationData");
        }

        /// <remarks>
        /// Call order:
        /// --> PrepareDownload
        /// --> <b>BeforeDownload</b>
        /// --> RunDownload
        /// --> AfterDownload.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Just propagate exceptions to caller.")]
        protected override bool BeforeDownload()
        {
            return base.BeforeDownload();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Just propagate exceptions to caller.")]
        protected override bool IsValidDeviceConnected()
        {
            // Reads the identification anew on each call, so the product type compared below
            // belongs to the device connected now.
            this.ExecuteSyncMethod("ReadDeviceIdentification");
            
            bool isValid;

            // Only a CMXH product type reaches the base check; any other type fails here without
            // calling base.
            if (this.Params.CmmoBase.Device.Identification.ProductType.Value == (ulong)ProductTypes.CMXH)
            {
                isValid = base.IsValidDeviceConnected();
            }
            else
            {
                isValid = false;
                string pluginTypeValue = this.Plugin.GetTranslation(this.Translations.DeviceTypeCmxh.ID);
                string messageDialog = this.Plugin.GetTranslation(this.Translations.MessageDialogWrongDevice.ID);

                string deviceType;

                // Chooses a translated name for the connected device type by its numeric product
                // type; types without a case are reported as unknown.
                switch (this.Params.CmmoBase.Device.Identification.ProductType.Value)
                {
                    case (uint)ProductTypes.EXCM:
                        deviceType = this.Plugin.GetTranslation(this.Translations.DeviceTypeExcm.ID);
                        messageDialog = this.Plugin.GetTranslation(this.Translations.MessageDialogWrongDevice.ID);
                        break;

                    case (uint)ProductTypes.EMCA:
                        deviceType = this.Plugin.GetTranslation(this.Translations.DeviceTypeEmca.ID);
                        break;

                    case (uint)ProductTypes.CMMO_ST:
                        deviceType = this.Plugin.GetTranslation(this.Translations.DeviceTypeCmmoSt.ID);
                        break;

                    default:
                        deviceType = this.Plugin.GetTranslation(this.Translations.DeviceTypeUnknown.ID);
                        break;
                }

                this.ExecuteSyncMethod("ReadDeviceName");

                // The dialog text gets four values: the plugin's type name, the expected CMXH
                // code, the connected type's name and its raw code; the log line below uses only
                // the two names.
                messageDialog = string.Format(CultureInfo.CurrentCulture, messageDialog, pluginTypeValue, (uint)ProductTypes.CMXH, deviceType, this.Params.CmmoBase.Device.Identification.ProductType.Value);
                this.Plugin.DrivesGuiManager.ShowMessageBox(messageDialog, this.Translations.MessageDialogWrongDeviceTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);

                string logOutputWindow = this.Plugin.GetTranslation(this.Translations.OutputWindowsWrongDevice.ID);
                logOutputWindow = string.Format(CultureInfo.CurrentCulture, logOutputWindow, pluginTypeValue, deviceType);
                this.Plugin.WriteToOutputWindow(OutputMessageType.Error, logOutputWindow);
            }

            // A matching device must also pass the firmware check; outdated firmware sends the
            // FirmwareUpdate command and the method returns false.
            if (isValid)
            {
                var isFirmwareValid = this.IsFirmwareCompatible();
                if (!isFirmwareValid)
                {
                    this.ServiceProvider.SendCommand("FirmwareUpdate", CommandEventArgs.Empty);
                }

                return isFirmwareValid;
            }

            return false;
        }

        /// <summary>
        /// Gos the online.
        /// </summary>
        /// <returns>if connection is established</returns>
        /// <remarks>
        /// Call order:
        /// --> PrepareGoOnline
        /// --> <b>GoOnline</b>.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Just propagate exceptions to caller.")]
        public override bool GoOnline()
        {
            // The cyclic ReadIOBusStatus call is added only after a successful connect, with 100
            // as its interval argument, and GoOffline removes it again by the same name.
            var success = base.GoOnline();

            if (success)
            {
                this.AddCyclicAsyncCall("ReadIOBusStatus", 100);
            }
            else
            {
                this.UpdateFirmwareSupportedFeatures(false);
            }

            return success;
        }

        /// <summary>
        /// Go offline.
        /// </summary>
        public override void GoOffline()
        {
            // Stops the cyclic read before base takes the device offline.
            this.RemoveCyclicAsyncCall("ReadIOBusStatus");

            base.GoOffline();
        }

        /// <summary>
        /// Checks if the TORNETOR plugin supports the firmware version of the device
        /// </summary>
        /// <returns>
        ///   <c>true</c> firmware is valid; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsPluginVersionCompatible()
        {
            // System.Version cannot parse an empty string, so the device information is read first
            // when no firmware version is known yet.
            if (this.Params.CmmoBase.Device.Information.FirmwareVersion.Value == string.Empty)
            {
                this.ExecuteSyncMethod("ReadDeviceInformations");
            }
            // Feature flags are derived before the base compatibility check runs.
            this.UpdateFirmwareSupportedFeatures(true);
            
            return base.IsPluginVersionCompatible();
        }

        /// <summary>
        /// Checks if the device is compatible with the plugin
        /// </summary>
        /// <returns>
        ///   <c>true</c> firmware is valid; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsFirmwareCompatible()
        {
            // The minimum accepted firmware is 1.3. Example: a device reporting "1.2" compares
            // lower, so the outdated path runs and reports 2.0 as the minimum device version;
            // "1.1" reports 2.1; "1.3" and newer pass.
            Version mainVersion = new Version(1, 3);

            // Always rereads the device information; the Version constructor throws if the
            // firmware string is not a valid version.
            this.ExecuteSyncMethod("ReadDeviceInformations");
            Version deviceVersion = new Version(this.Params.CmmoBase.Device.Information.FirmwareVersion.Value);

            int compareValue = mainVersion.CompareTo(deviceVersion);
            if (compareValue > 0)
            {
                Version minDeviceVersion = new Version(2, 1);
                if (deviceVersion.Major == 1 && deviceVersion.Minor == 2)
                {
                    minDeviceVersion = new Version(2, 0);
                }

                // Outdated firmware is reported both by a warning dialog and in the output window,
                // then FirmwareOutdated and the DeviceFirmwareError connection status are set.
                string outdatedMessage = string.Format(CultureInfo.CurrentCulture, this.Translations.DialogFirmwareOutdatedMessage.TranslatedMsg, deviceVersion, minDeviceVersion, mainVersion);
                this.Plugin.DrivesGuiManager.ShowMessageBox(outdatedMessage, this.Translations.DialogFirmwareOutdatedTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Plugin.WriteToOutputWindow(OutputMessageType.Info, outdatedMessage);
                
                this.Params.CmmoBase.Plugin.Status.FirmwareOutdated.Value = true;
                this.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value = CMMOBaseVarsT.ConnectionStatusEnum.DeviceFirmwareError;
                return false;
            }

            // Clears the outdated flag and refreshes the command buttons, which happens only on
            // this success path.
            this.Params.CmmoBase.Plugin.Status.FirmwareOutdated.Value = false;
            ((CmmoBaseGuiManager)this.Plugin.GUIManager).UpdateCommandButtons();

            return true;
        }

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateFirmwareSupportedFeatures(this.Params.Drives.Device.Status.Online.Value);
        }

        protected void UpdateFirmwareSupportedFeatures(bool isOnline)
        {
            if (isOnline)
            {
                var firmwareVersion = new Version(this.Params.CmmoBase.Device.Information.FirmwareVersion.Value);

                this.Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingForceLimit.Value = firmwareVersion.CompareTo(new Version(1, 3, 0, 0)) >= 0;
                this.Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingExecutionOrder.Value = firmwareVersion.CompareTo(new Version(1, 3, 0, 0)) >= 0;
                this.Params.CmmoBase.Device.FirmwareSupportedFeatures.Modbus.Value = firmwareVersion.CompareTo(new Version(1, 3, 0, 0)) >= 0;
            }
        }

        /// <summary>
        /// checks if device is connected via communication lib
        /// </summary>
        /// <returns>true if device is connected</returns>
        protected override bool IsDeviceConnected()
        {
            // Identification is read only while the product type is still unknown, so later calls
            // reuse the stored value.
            if (this.Params.CmmoBase.Device.Identification.ProductType.Value == (uint)ProductTypes.Unkown)
            {
                this.ExecuteSyncMethod("ReadDeviceIdentification");
            }

            // For a CMXH device, the information is reread and the feature flags derived before
            // base decides.
            if (this.Params.CmmoBase.Device.Identification.ProductType.Value == (uint)ProductTypes.CMXH)
            {
                this.ExecuteSyncMethod("ReadDeviceInformations");
                UpdateFirmwareSupportedFeatures(true);
            }

            return base.IsDeviceConnected();
        }

        /// <summary>
        /// performs actions AFTER the device has been downloaded/uploaded to a/the controller
        /// </summary>
        /// <remarks>
        /// Call order:
        /// --> StartApplication
        /// --> RunDownload
        /// --> PostDownload
        /// --> <b>AfterDownload</b>
        /// --> SignalDownloadResult.
        /// </remarks>
        protected override void AfterDownload()
        {
            // Rereads the device information after the download and before the base post-download
            // steps.
            this.ExecuteSyncMethod("ReadDeviceInformations");
            base.AfterDownload();
        }

        protected override string GetControllerTypeCode()
        {
            // Returns a fixed controller type code that does not depend on the connected device.
            return "EXCM-2ST-C3-1";
        }

        protected override bool IsDeviceUnkown(Controller controllerDevice, Motor motorDevice)
        {
            // Only a missing controller counts as unknown; the motor argument is not examined.
            return controllerDevice == null;
        }

        /// <summary>
        /// Each of these six handlers forwards its command to the synchronous method of the same
        /// name and ignores the sender and the arguments.
        /// </summary>
        private void UploadOptimizeCurrentControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("UploadOptimizeCurrentControl");
        }

        private void DownloadOptimizeCurrentControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("DownloadOptimizeCurrentControl");
        }

        private void UploadOptimizeVelocityControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("UploadOptimizeVelocityControl");
        }

        private void DownloadOptimizeVelocityControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("DownloadOptimizeVelocityControl");
        }

        private void UploadOptimizePositionControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("UploadOptimizePositionControl");
        }

        private void DownloadOptimizePositionControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("DownloadOptimizePositionControl");
        }

        /// <summary>
        /// "ExportDeviceData" command: writes the project's motor and axis configuration, its hidden motor data and every
        /// page into the file of the export dialog (the command's parameter), in the format chosen there.
        /// </summary>
        private void ExportDeviceData(string command, CommandEventArgs e)
        {
            // An invalid project is rejected with a dialog before any export work starts.
            if (!this.Plugin.IsValid())
            {
                this.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesExportDeviceDataInvalidData.ID, this.Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Starts with three fixed download methods, then appends each communication
                // adapter's download methods in adapter order; an adapter returning null adds
                // nothing.
                var methods = new List<string> { "DownloadMotorAndAxisConfiguration", "DownloadMotorConfigurationHidden", "DownloadMotorParameterHidden" };
                foreach (CommunicationAdapter adapter in this.Plugin.DrivesGuiManager.GetCommunicationAdapters())
                {
                    methods.AddRange(adapter.GetDownloadMethods() ?? new string[0]);
                }

                // Merges the collected names into one temporary composite method, takes it out and
                // removes it from MethodList again, so the dynamic entry does not remain between
                // exports.
                this.MethodList.Merge("DynamicExportMethod", methods.ToArray());
                var exportMethod = (GenericMultiParameterFedpCommunicationMethod)this.MethodList["DynamicExportMethod"];
                this.MethodList.Remove("DynamicExportMethod");

                // The command parameter must be a DeviceDataExportInformation; any other value
                // fails here and ends in the general error dialog below.
                var exportInformation = (DeviceDataExportInformation)e.Parameter;
                // The export format picks the export manager, which receives the method's exported
                // data together with the file path and the comment.
                new ExportParameterFactory(this.ServiceProvider).GetExportManager(exportInformation.ExportFormat).Export(exportMethod.Export(), exportInformation.FilePath, exportInformation.Comment);
            }
            catch (NotSupportedException)
            {
                // A NotSupportedException from any step is reported as an empty project; any other
                // exception gets the general export error dialog.
                this.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesExportDeviceDataEmptyProject.ID, this.Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                this.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesExportDeviceData.ID, this.Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        ////For Automation
        private void CheckPluginValidity(string command, CommandEventArgs e)
        {
            // Reports validity through the event arguments' ReturnValue instead of a dialog, so an
            // automated caller can read it.
            e.ReturnValue = this.Plugin.IsValid();
        }

#endregion

#region privateMethods
        private void CheckDeviceError()
        {
            // Reads the status word first; the error code and device name are fetched and the
            // dialog shown only when its error bit is set.
            this.ExecuteSyncMethod("ReadStateWord");
            if ((this.Params.CmmoBase.Runtime.StatusWord.Value & (uint)CMMOBaseEnums.StateWordBitMask.ErrorBitMask) > 0)
            {
                this.ExecuteSyncMethod("ReadDeviceError");

                this.ExecuteSyncMethod("ReadDeviceName");

                var error = CmmoBaseDataManager.MapErrorCode(this.Params.Drives.Device.Data.ErrorCode.Value);

                string errorLocationText = string.Empty;
                // Only Motor1 and Motor2 add a location prefix to the description; any other
                // location leaves the prefix empty.
                switch (this.Params.CmmoBase.Device.Status.FaultLocation.Value)
                {
                    case CMMOBaseVarsT.FaultLocationEnum.Motor1:
                        errorLocationText = this.ServiceProvider.TransTable.Translate("Enum_FaultLocation_Motor1");
                        break;
                    case CMMOBaseVarsT.FaultLocationEnum.Motor2:
                        errorLocationText = this.ServiceProvider.TransTable.Translate("Enum_FaultLocation_Motor2");
                        break;
                }

                string errorDescription = errorLocationText + this.ServiceProvider.TransTable.Translate(error.TranslationKey);
                string deviceName = this.Params.Drives.Device.Data.DeviceName.Value;

                // A non-empty name is quoted and followed by a space so it fits into the message
                // text; an empty name is inserted as it is.
                if (deviceName.Length > 0)
                {
                    deviceName = "\"" + deviceName + "\" ";
                }

                // The message arguments are the device name, the numeric fault location, the raw
                // error code and the combined description.
                string messageText = string.Format(CultureInfo.CurrentCulture, this.Translations.DialogResetFaultText.TranslatedMsg, deviceName, this.Params.CmmoBase.Device.Status.FaultLocation.IntValue, this.Params.Drives.Device.Data.ErrorCode.Value, errorDescription);
                var resetErrorResult = MessageBox.Show(messageText, this.Translations.DialogResetFaultTitle.TranslatedMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (resetErrorResult == DialogResult.Yes)
                {
                    // AcknowledgeErrorLogin is true only while the acknowledge command runs and is
                    // reset as soon as SendCommand returns.
                    this.Params.CmmoBase.Plugin.Configuration.AcknowledgeErrorLogin.Value = true;
                    this.ServiceProvider.SendCommand("AcknowledgeErrorCommand", CommandEventArgs.Empty);
                    this.Params.CmmoBase.Plugin.Configuration.AcknowledgeErrorLogin.Value = false;
                }
            }
        }
#endregion
    }
}
