/*
 * Extends the shared CMMO base communication manager with behavior for the excm device type. When
 * the plug-in opens, it registers command handlers for the optimize-control uploads and downloads,
 * the device-data export and the validity check, and it removes them again before close. It
 * follows the Online status to decide which homing features the firmware supports. While
 * connecting, it checks the product type and the firmware version, reading identification and
 * information from the device through named synchronous methods before deferring to the base
 * checks. Going online starts a cyclic I/O bus status read that going offline stops, and
 * configuration validation first offers to acknowledge a pending device error.
 */
using Zallevia.Common;
using Zallevia.Common.Permission;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.RepositoryInterfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.Fhpp;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.ParameterModel;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Editors;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.Excm.Managers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using ProductType = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.DeviceType;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Managers
{
    /// <summary>
    /// Provides excm-specific plug-in functions.
    /// </summary>
    public class ExcmCommManager : CmmoBaseCommManager
    {
        #region Properties

        /// <summary>
        /// Typed view of the service provider's translation table, used below for message IDs and
        /// translated texts; the cast is performed again on every access.
        /// </summary>
        private CMMOBaseTranslationTable Translations
        {
            get { return (CMMOBaseTranslationTable)ServiceProvider.TransTable; }
        }

        #endregion

        #region Overridden plug-in methods

        ///<inheritdoc/>
        protected override void AfterOpen()
        {
            // The base opening step runs first; the registrations and the subscription below
            // follow it.
            base.AfterOpen();

            // Each command name is bound to the private handler of the same name, which runs the
            // same-named communication method; BeforeClose unregisters exactly these eight pairs.
            ServiceProvider.RegCommandHandler("UploadOptimizeCurrentControl", UploadOptimizeCurrentControl);
            ServiceProvider.RegCommandHandler("DownloadOptimizeCurrentControl", DownloadOptimizeCurrentControl);

            ServiceProvider.RegCommandHandler("UploadOptimizeVelocityControl", UploadOptimizeVelocityControl);
            ServiceProvider.RegCommandHandler("DownloadOptimizeVelocityControl", DownloadOptimizeVelocityControl);

            ServiceProvider.RegCommandHandler("UploadOptimizePositionControl", UploadOptimizePositionControl);
            ServiceProvider.RegCommandHandler("DownloadOptimizePositionControl", DownloadOptimizePositionControl);

            // Export and validity commands are routed to handlers that work on the command
            // arguments rather than on a device method name.
            ServiceProvider.RegCommandHandler("ExportDeviceData", ExportDeviceData);
            ServiceProvider.RegCommandHandler("CheckPluginValidity", CheckPluginValidity);

            // Subscribing keeps the homing feature flags in step with the connection state; the
            // handler is detached again in BeforeClose.
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

            // Starts from the offline defaults, so both feature flags read true until an online
            // device reports its firmware version.
            UpdateFirmwareSupportedFeatures(false);
        }

        ///<inheritdoc/>
        protected override void BeforeClose()
        {
            // Mirrors AfterOpen with the same names and handlers; base.BeforeClose is called only
            // after all of them and the Online subscription are removed.
            ServiceProvider.UnregCommandHandler("UploadOptimizeCurrentControl", UploadOptimizeCurrentControl);
            ServiceProvider.UnregCommandHandler("DownloadOptimizeCurrentControl", DownloadOptimizeCurrentControl);

            ServiceProvider.UnregCommandHandler("UploadOptimizeVelocityControl", UploadOptimizeVelocityControl);
            ServiceProvider.UnregCommandHandler("DownloadOptimizeVelocityControl", DownloadOptimizeVelocityControl);

            ServiceProvider.UnregCommandHandler("UploadOptimizePositionControl", UploadOptimizePositionControl);
            ServiceProvider.UnregCommandHandler("DownloadOptimizePositionControl", DownloadOptimizePositionControl);

            ServiceProvider.UnregCommandHandler("ExportDeviceData", ExportDeviceData);
            ServiceProvider.UnregCommandHandler("CheckPluginValidity", CheckPluginValidity);

            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            base.BeforeClose();
        }

        ///<inheritdoc/>
        protected override bool IsHiddenConfigurationValid(out string objName, out string pluginValue,
            out string deviceValue)
        {
            // The three device uploads complete one after another before the base check runs and
            // fills objName, pluginValue and deviceValue.
            ExecuteSyncMethod("UploadMotorConfigurationDevice");
            ExecuteSyncMethod("UploadMotorParameterDevice");
            ExecuteSyncMethod("UploadApplicationDataDevice");

            return base.IsHiddenConfigurationValid(out objName, out pluginValue, out deviceValue);
        }

        ///<inheritdoc/>
        protected override bool IsDeviceConfigurationValid()
        {
            // CheckDeviceError runs first and may show a dialog and send an acknowledge command
            // before the base validation; the base result is returned unchanged.
            CheckDeviceError();
            var baseResult = base.IsDeviceConfigurationValid();
            
            return baseResult;
        }

        ///<inheritdoc/>
        protected override void ReadDeviceConfigurationFromImport(ZalleviaParameterFile document)
        {
            // Only delegates to the base; no excm-specific import handling is added.
            base.ReadDeviceConfigurationFromImport(document);
        }

        ///<inheritdoc/>
        protected override void DownloadInternalParameters()
        {
            // The base download goes first, then the two hidden motor downloads and the
            // application data download follow in this order.
            base.DownloadInternalParameters();

            ExecuteSyncMethod("DownloadMotorConfigurationHidden");
            ExecuteSyncMethod("DownloadMotorParameterHidden");
            ExecuteSyncMethod("DownloadApplicationData");
        }

        ///<inheritdoc/>
        protected override bool BeforeDownload()
        {
            // The base result is passed through unchanged.
            var result = base.BeforeDownload();

            return result;
        }

        #endregion

        /// <summary>
        /// Passes the new Online value on, so going offline restores the defaults and going online
        /// recomputes the flags from the firmware version.
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateFirmwareSupportedFeatures(Params.Drives.Device.Status.Online.Value);
        }

        /// <summary>
        /// Update the current firmware support for features.
        /// </summary>
        /// <param name="isOnline">is Device online</param>
        protected void UpdateFirmwareSupportedFeatures(bool isOnline)
        {
            // Without a connection there is no version to compare against, so the flags are set
            // instead of derived.
            if (!isOnline)
            {
                //enable most recent for default value
                Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingForceLimit.Value = true;
                Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingExecutionOrder.Value = true;
            }
            else
            {
                var currentVersion = new Version(Params.CmmoBase.Device.Information.FirmwareVersion.Value);

                //HomingForceLimit was introduced in 1.1.2.0, so version greater or equal 1.1.2.0 is needed
                Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingForceLimit.Value = currentVersion.CompareTo(new Version(1, 1, 2, 0)) >= 0;

                //HomingExecutionOrder was introduced in 1.1.2.0, so version greater or equal 1.1.2.0 is needed
                Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingExecutionOrder.Value = currentVersion.CompareTo(new Version(1, 1, 2, 0)) >= 0;
            }
        }

        ///<inheritdoc/>
        protected override bool IsValidDeviceConnected()
        {
            // Identification is read first because the product-type comparison below depends on
            // its value.
            ExecuteSyncMethod("ReadDeviceIdentification");
            bool result;
            // Only a matching product type goes on to upload device data and run the base check;
            // any other type yields false after the user is informed.
            if (Params.CmmoBase.Device.Identification.ProductType.Value == (long)ProductType.CmmoExcm)
            {
                ExecuteSyncMethod("UploadDeviceData");
                result = base.IsValidDeviceConnected();
            }
            else
            {
                result = false;
                string detectedDeviceName;
                // Maps the detected type to a readable name for the messages; every type other
                // than CmmoSt and Emca is shown as unknown.
                switch (Params.CmmoBase.Device.Identification.ProductType.Value)
                {
                    case (uint)ProductType.CmmoSt:
                        detectedDeviceName = Plugin.GetTranslation(Translations.DeviceTypeCmmoSt.ID);
                        break;
                    case (uint)ProductType.Emca:
                        detectedDeviceName = Plugin.GetTranslation(Translations.DeviceTypeEmca.ID);
                        break;
                    default:
                        detectedDeviceName = Plugin.GetTranslation(Translations.DeviceTypeUnknown.ID);
                        break;
                }

                // The device name is read here so the dialog can name the connected device.
                ExecuteSyncMethod("ReadDeviceName");

                string expectedDeviceName = Plugin.GetTranslation(Translations.DeviceTypeExcm.ID);

                string messageText = Plugin.GetTranslation(Translations.MessageDialogWrongDevice.ID);
                // Format arguments in order are device name, expected name, expected type code,
                // detected name and detected type code; the translated template decides which of
                // them appear.
                messageText = string.Format(CultureInfo.CurrentCulture, messageText, Params.Drives.Device.Data.DeviceName.Value, expectedDeviceName, (long)ProductType.CmmoExcm, detectedDeviceName, Params.CmmoBase.Device.Identification.ProductType.Value);

                // The user sees a modal error box, and a shorter mismatch text goes to the output
                // window as a failure entry.
                Plugin.DrivesGuiManager.ShowMessageBox(messageText, Translations.MessageDialogWrongDeviceTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);

                //System expects a type of device {0}, but a device of type {1} is connected.
                string logText = Plugin.GetTranslation(Translations.OutputWindowsWrongDevice.ID);
                logText = string.Format(CultureInfo.CurrentCulture, logText, expectedDeviceName, detectedDeviceName);
                Plugin.WriteToOutputWindow(OutputMessageType.Failure, logText);
            }

            return result;
        }

        ///<inheritdoc/>
        public override bool GoOnline()
        {
            // The base connection runs first, and its result decides whether cyclic polling
            // starts.
            bool result = base.GoOnline();
            if (result)
            {
                // Added only after a successful connection; 100 is passed as the cycle argument,
                // and GoOffline removes the same call by name.
                AddCyclicAsyncCall("ReadIOBusStatus", 100);
            }

            return result;
        }

        ///<inheritdoc/>
        public override void GoOffline()
        {
            // The cyclic read is removed before the base goes offline, so polling stops before the
            // base disconnect runs.
            RemoveCyclicAsyncCall("ReadIOBusStatus");

            base.GoOffline();
        }

        ///<inheritdoc/>
        protected override bool IsPluginVersionCompatible()
        {
            // get firmware version
            ExecuteSyncMethod("ReadDeviceInformations");
            // The device information read runs before the base compatibility check.
            return base.IsPluginVersionCompatible();
        }

        ///<inheritdoc/>
        protected override bool IsFirmwareCompatible()
        {            
            // Only major and minor are given, so build and revision are undefined (-1) and compare
            // lower than any explicit value. Thus firmware 1.1.0 counts as at least 1.1, while
            // 1.0.9 is outdated.
            Version requiredVersion = new Version(1, 1);

            var currentVersion = new Version(Params.CmmoBase.Device.Information.FirmwareVersion.Value);
            // A positive CompareTo means the required version is newer than the device firmware.
            if (requiredVersion.CompareTo(currentVersion) > 0)
            {
                // Outdated firmware detected.
                Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogFirmwareOutdatedMessage.ID, Translations.DialogFirmwareOutdatedTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Plugin.WriteToOutputWindow(OutputMessageType.Warning, Plugin.GetTranslation(Translations.DialogFirmwareOutdatedMessage.ID));

                // Both the outdated flag and the connection status are set, and the command
                // buttons are refreshed so they reflect the new status.
                Params.CmmoBase.Plugin.Status.FirmwareOutdated.Value = true;
                Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value = ConnectionStatusEnum.WrongFirmware;
                ((CmmoBaseGuiManager)Plugin.GUIManager).UpdateCommandButtons();

                return true;
            }
            else
            {
                // The flag is cleared here so that a state left by an earlier outdated device does
                // not persist after a current one connects; the buttons are refreshed in both
                // branches.
                Params.CmmoBase.Plugin.Status.FirmwareOutdated.Value = false;
                ((CmmoBaseGuiManager)Plugin.GUIManager).UpdateCommandButtons();

                return true;
            }
        }

        /// <summary>
        /// Checks the connection of the device.
        /// </summary>
        protected override bool IsDeviceConnected()
        {
            // Information and feature flags are refreshed only when the identified product is the
            // excm type; otherwise the base check runs without them.
            if (Params.CmmoBase.Device.Identification.ProductType.Value == (long)ProductType.CmmoExcm)
            {
                ExecuteSyncMethod("ReadDeviceInformations");
                // Passing true forces the version-based flag computation, whatever the Online
                // parameter currently holds.
                UpdateFirmwareSupportedFeatures(true);
            }
            return base.IsDeviceConnected();
        }

        /// <inheritdoc/>
        protected override void AfterDownload()
        {
            // Device information is read again after a download, before the base post-download
            // step runs.
            ExecuteSyncMethod("ReadDeviceInformations");
            base.AfterDownload();
        }

        /// <summary> Gets the device type code from the admissible device protocol entries. </summary>
        protected override string GetControllerTypeCode()
        {
            string controllerTypeCode = base.GetControllerTypeCode();
            // The fixed suffix is appended to whatever the base returns; if the base gives "ABC",
            // the result is "ABC-2ST-C3-1".
            controllerTypeCode += "-2ST-C3-1";
            return controllerTypeCode;
        }

        /// <inheritdoc />
        protected override bool IsDeviceUnkown(Controller controllerDevice, Motor motorDevice)
        {
            // A device counts as unknown only when no controller entry was found, whatever the
            // motor entry holds.
            return controllerDevice == null;
        }
        
        /// <summary>
        /// Uploads the optimize current control, execute synchronously.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Command args</param>
        private void UploadOptimizeCurrentControl(string sender, CommandEventArgs args)
        {
            // Runs the same-named communication method through ExecuteSyncMethod, so the command
            // returns only after that call ends; the five handlers below follow the same pattern.
            ExecuteSyncMethod("UploadOptimizeCurrentControl");
        }

        /// <summary>
        /// Downloads the optimize current control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Command args</param>
        private void DownloadOptimizeCurrentControl(string sender, CommandEventArgs args)
        {
            // Same pattern as above, for the current-control download.
            ExecuteSyncMethod("DownloadOptimizeCurrentControl");
        }

        /// <summary>
        /// Uploads the optimize velocity control, execute synchronously.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Command args</param>
        private void UploadOptimizeVelocityControl(string sender, CommandEventArgs args)
        {
            // Same pattern, for the velocity-control upload.
            ExecuteSyncMethod("UploadOptimizeVelocityControl");
        }

        /// <summary>
        /// Downloads the optimize velocity control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Command args</param>
        private void DownloadOptimizeVelocityControl(string sender, CommandEventArgs args)
        {
            ExecuteSyncMethod("DownloadOptimizeVelocityControl");
        }

        /// <summary>
        /// Uploads the optimize position control, execute synchronously.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Command args</param>
        private void UploadOptimizePositionControl(string sender, CommandEventArgs args)
        {
            // Same pattern, for the position-control upload.
            ExecuteSyncMethod("UploadOptimizePositionControl");
        }

        /// <summary>
        /// Downloads the optimize position control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Command args</param>
        private void DownloadOptimizePositionControl(string sender, CommandEventArgs args)
        {
            ExecuteSyncMethod("DownloadOptimizePositionControl");
        }

        /// <summary>
        /// "ExportDeviceData" command triggered
        /// </summary>
        /// <param name="command"></param>
        /// <param name="e"></param>
        private void ExportDeviceData(string command, CommandEventArgs e)
        {
            // Export is attempted only for a valid plug-in; otherwise the invalid-data message is
            // shown and no method is built or run.
            if (Plugin.IsValid())
            {
                try
                {
                    // Add dynamic download methods
                    CommunicationAdapter[] communicationAdapters = Plugin.DrivesGuiManager.GetCommunicationAdapters();
                    // With no communication adapters, nothing is exported and no message is shown.
                    if (communicationAdapters.Length > 0)
                    {
                        var exportMethodList = new List<string>();
                        // The three fixed methods come first, followed by each adapter's download
                        // methods in adapter order; adapters that return null are skipped.
                        exportMethodList.Add("DownloadMotorAndAxisConfiguration");
                        exportMethodList.Add("DownloadMotorConfigurationHidden");
                        exportMethodList.Add("DownloadMotorParameterHidden");
                        foreach (var communicationAdapter in communicationAdapters)
                        {
                            var downloadMethods = communicationAdapter.GetDownloadMethods();
                            if (downloadMethods != null)
                            {
                                exportMethodList.AddRange(downloadMethods);
                            }
                        }
                        // A temporary combined method is merged in, exported, then removed; it is
                        // removed even when the export throws.
                        base.MethodList.Merge("DynamicExportMethod", exportMethodList.ToArray());

                        // Declared outside the inner try so that the entries remain usable after
                        // the finally block has removed the temporary method.
                        List<ExportEntry> exportData;
                        try
                        {
                            // get data
                            var exportMethod = (GenericMultiParameterFedpCommunicationMethod)MethodList["DynamicExportMethod"];
                            // The cast assumes the merged entry is a multi-parameter FEDP method;
                            // a failed cast reaches the general catch below, after the finally
                            // block has run.
                            exportData = exportMethod.Export();
                        }
                        finally
                        {
                            base.MethodList.Remove("DynamicExportMethod");
                        }

                        // get parameter
                        var exportInformation = (DeviceDataExportInformation)e.Parameter;

                        // export
                        var exportParameterFactory = new ExportParameterFactory(base.ServiceProvider);
                        // The export format from the command parameter selects the export manager,
                        // which writes the entries to the given path with the given comment.
                        var exportParameterManager = exportParameterFactory.GetExportManager(exportInformation.ExportFormat);
                        exportParameterManager.Export(exportData, exportInformation.FilePath, exportInformation.Comment);
                    }
                }
                catch (NotSupportedException)
                {
                    // A NotSupportedException from any step of the export gets the empty-project
                    // message; this catch must stay before the general one below.
                    Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesExportDeviceDataEmptyProject.ID, 
                        Translations.DialogErrorMessagesTitle.ID, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                    // Any other failure in the export, including the cast or the file write, gets
                    // the generic export error message.
                    Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesExportDeviceData.ID, 
                        Translations.DialogErrorMessagesTitle.ID, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                // Reached when the plug-in is not valid; no device method is called.
                Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesExportDeviceDataInvalidData.ID, 
                    Translations.DialogErrorMessagesTitle.ID, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Command handler.
        /// </summary>
        /// <param name="command">Command.</param>
        /// <param name="e">Event args.</param>
        private void CheckPluginValidity(string command, CommandEventArgs e)
        {
            // Writes the plug-in's validity into the command's return value, where the sender of
            // the command reads it.
            e.ReturnValue = Plugin.IsValid();
        }

        /// <summary>
        /// Checks if the device is in error state.
        /// </summary>
        private void CheckDeviceError()
        {
            // The status word is read fresh so the bit test below uses the device's current value.
            ExecuteSyncMethod("ReadStateWord");

            // The error is read and the user asked only when the bit under mask 0x0008 is set; for
            // example, status 0x000C passes and 0x0004 does not.
            if ((Params.CmmoBase.Runtime.StatusWord.Value & 0x0008) != 0)
            {
                ExecuteSyncMethod("ReadDeviceError");

                // The raw error code is mapped to an entry whose translation key supplies the
                // error text.
                var errorInfo = CmmoBaseDataManager.MapErrorCode(Params.Drives.Device.Data.ErrorCode.Value);

                var faultLocationText = "";
                // Only Motor1 and Motor2 add a prefix; any other location leaves the prefix empty,
                // so errorText is the translated error alone.
                switch (Params.CmmoBase.Device.Status.FaultLocation.Value)
                {
                    case FaultLocationEnum.Motor1:
                        faultLocationText = ServiceProvider.TransTable.Translate("Enum_FaultLocation_Motor1");
                        break;
                    case FaultLocationEnum.Motor2:
                        faultLocationText = ServiceProvider.TransTable.Translate("Enum_FaultLocation_Motor2");
                        break;
                }
                string errorText = faultLocationText + ServiceProvider.TransTable.Translate(errorInfo.TranslationKey);

                // Template arguments are the device name, the fault location as an integer, the
                // raw error code and the combined error text.
                var resetErrorMessageText = string.Format(CultureInfo.CurrentCulture,
                                        Translations.DialogResetFaultText.TranslatedMsg,
                                        Params.Drives.Device.Data.DeviceName.Value, Params.CmmoBase.Device.Status.FaultLocation.IntValue,
                                        Params.Drives.Device.Data.ErrorCode.Value, errorText);

                // Shown with MessageBox directly and modal, so validation waits until the user
                // answers Yes or No.
                var result = MessageBox.Show(resetErrorMessageText, Translations.DialogResetFaultTitle.TranslatedMsg,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    // The login flag is true only while the acknowledge command is sent and is
                    // cleared right after it; answering No leaves the error unacknowledged.
                    Params.CmmoBase.Plugin.Configuration.AcknowledgeErrorLogin.Value = true;
                    ServiceProvider.SendCommand("AcknowledgeErrorCommand", CommandEventArgs.Empty);
                    Params.CmmoBase.Plugin.Configuration.AcknowledgeErrorLogin.Value = false;
                }
            }
        }
    }
}
