using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Managers
{
    /// <summary>
    /// CMMO-ST specific communication manager.
    /// </summary>
    public class CmmoStCommManager : CmmoBaseCommManager
    {
        /// <summary>
        /// Gets Cmmo specific translation table.
        /// </summary>
        private CMMOBaseTranslationTable Translations
        {
            get
            {
                return (CMMOBaseTranslationTable)this.ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// Connect to the device.
        /// If the FHPP profile is active, read the FHPP status and try to activate FHPP.
        /// Starts the cyclic reading of the IO bus status.
        /// </summary>
        /// <returns><b>True</b> on success. Otherwise <b>false</b>.</returns>
        public override bool GoOnline()
        {
            bool success = base.GoOnline();
            if (success)
            {
                // The FHPP status page is read before activation is attempted so the attempt
                // starts from the device's current state.
                if (CmmoBaseLogic.IsFhppProfileActive(Params.CmmoBase.Data.Identification.BusProtocol.Value))
                {
                    this.ExecuteSyncMethod("UploadStatusFhppPage");
                    this.TryToActivateFhpp();
                }

                // Polls the IO bus status every 100 units of the cyclic scheduler while online;
                // GoOffline removes it before the base disconnects.
                this.AddCyclicAsyncCall("ReadIOBusStatus", 100);
            }

            return success;
        }

        /// <summary>
        /// Disconnect the device.
        /// </summary>
        public override void GoOffline()
        {
            // The cyclic call is removed first so no status read runs against a connection that is
            // being closed.
            this.RemoveCyclicAsyncCall("ReadIOBusStatus");
            base.GoOffline();
        }

        /// <summary>
        /// Handle plugin dependent activities after opening the project.
        /// Register command events.
        /// </summary>
        protected override void AfterOpen()
        {
            base.AfterOpen();

            // Each handler registered here must be unregistered in BeforeClose with the same
            // command name.
            this.ServiceProvider.RegCommandHandler("UploadOptimizeCurrentControl", new CommandEventHandler(this.UploadOptimizeCurrentControl));
            this.ServiceProvider.RegCommandHandler("DownloadOptimizeCurrentControl", new CommandEventHandler(this.DownloadOptimizeCurrentControl));
            this.ServiceProvider.RegCommandHandler("UploadOptimizeVelocityControl", new CommandEventHandler(this.UploadOptimizeVelocityControl));
            this.ServiceProvider.RegCommandHandler("DownloadOptimizeVelocityControl", new CommandEventHandler(this.DownloadOptimizeVelocityControl));
            this.ServiceProvider.RegCommandHandler("UploadOptimizePositionControl", new CommandEventHandler(this.UploadOptimizePositionControl));
            this.ServiceProvider.RegCommandHandler("DownloadOptimizePositionControl", new CommandEventHandler(this.DownloadOptimizePositionControl));
            this.ServiceProvider.RegCommandHandler("ExportDeviceData", new CommandEventHandler(this.ExportDeviceData));
            this.ServiceProvider.RegCommandHandler("CheckPluginValidity", new CommandEventHandler(this.CheckPluginValidity));
            this.ServiceProvider.RegCommandHandler("UploadStatusFhppPage", new CommandEventHandler(this.UploadStatusFhppPage));
        }

        /// <summary>
        /// Close the opened project.
        /// Unregister command events.
        /// </summary>
        protected override void BeforeClose()
        {
            this.ServiceProvider.UnregCommandHandler("UploadOptimizeCurrentControl", new CommandEventHandler(this.UploadOptimizeCurrentControl));
            this.ServiceProvider.UnregCommandHandler("DownloadOptimizeCurrentControl", new CommandEventHandler(this.DownloadOptimizeCurrentControl));
            this.ServiceProvider.UnregCommandHandler("UploadOptimizeVelocityControl", new CommandEventHandler(this.UploadOptimizeVelocityControl));
            this.ServiceProvider.UnregCommandHandler("DownloadOptimizeVelocityControl", new CommandEventHandler(this.DownloadOptimizeVelocityControl));
            this.ServiceProvider.UnregCommandHandler("UploadOptimizePositionControl", new CommandEventHandler(this.UploadOptimizePositionControl));
            this.ServiceProvider.UnregCommandHandler("DownloadOptimizePositionControl", new CommandEventHandler(this.DownloadOptimizePositionControl));
            this.ServiceProvider.UnregCommandHandler("ExportDeviceData", new CommandEventHandler(this.ExportDeviceData));
            this.ServiceProvider.UnregCommandHandler("CheckPluginValidity", new CommandEventHandler(this.CheckPluginValidity));
            this.ServiceProvider.UnregCommandHandler("UploadStatusFhppPage", new CommandEventHandler(this.UploadStatusFhppPage));

            // Handlers are removed before the base close so no command reaches this manager once
            // the project is closed.
            base.BeforeClose();
        }

        /// <summary>
        /// Checks whether device configurartion is valid.
        /// </summary>
        /// <returns>True if device configuration is valid</returns>
        protected override bool IsDeviceConfigurationValid()
        {
            // read the control profile
            this.ExecuteSyncMethod("UploadControlProfile");

            // read the operation modes
            this.ExecuteSyncMethod("UploadMotorOperationMode");

            // The control profile and operation modes are read first because the base check
            // evaluates the configuration using them.
            return base.IsDeviceConfigurationValid();
        }

        /// <summary>
        /// Reads the device configuration from file.
        /// </summary>
        /// <param name="document">Selected ZalleviaParameterFile.</param>
        protected override void ReadDeviceConfigurationFromImport(ZalleviaParameterFile document)
        {
            base.ReadDeviceConfigurationFromImport(document);

            // These three methods are outside the base import, so their entries are taken from the
            // same file here; the casts assume each registered method is a
            // GenericMultiParameterFedpCommunicationMethod.
            GenericMultiParameterFedpCommunicationMethod method = (GenericMultiParameterFedpCommunicationMethod)this.MethodList["UploadControlProfile"];
            method.Import(document.ExportEntries);

            method = (GenericMultiParameterFedpCommunicationMethod)this.MethodList["UploadIoLinkControlInterface"];
            method.Import(document.ExportEntries);

            method = (GenericMultiParameterFedpCommunicationMethod)this.MethodList["UploadMotorOperationMode"];
            method.Import(document.ExportEntries);
        }

        /// <summary>
        /// Actions that must be executed before the download of a device configuration into the device.
        /// </summary>
        /// <returns><b>True</b> to continue with the download; <b>false</b> to terminate the download.</returns>
        protected override bool BeforeDownload()
        {
            // The base result is returned; a false result from the base skips the downloads below.
            bool success = base.BeforeDownload();
            if (success)
            {
                // Component descriptions, control profile and interface are written before operation
                // mode and motor parameters, keeping this order as the device receives them.
                this.ExecuteSyncMethod("DownloadComponentDescriptions");
                this.ExecuteSyncMethod("DownloadControlProfile");
                this.ExecuteSyncMethod("DownloadIoLinkControlInterface");
                this.ExecuteSyncMethod("DownloadMotorOperationMode");
                this.ExecuteSyncMethod("DownloadMotorParameter");
            }

            return success;
        }

        /// <summary>
        /// Determines if the project device is a valid and supported device.
        /// </summary>
        /// <returns><b>True</b> if a valid project device is found, otherwise <b>false</b>.</returns>
        protected override bool IsValidDeviceConnected()
        {
            bool valid = false;

            // check if a motor is connected.
            this.ExecuteSyncMethod("ReadDeviceIdentification");

            // compare the project's product type with the device connected.
            if (Params.CmmoBase.Device.Identification.ProductType.Value == 0x704010F /*CMMO_ST*/)
            {
                this.ExecuteSyncMethod("ReadDeviceInformations");
                return base.IsValidDeviceConnected();
            }
            else
            {
                // Zero means the identification could not be read, which is reported differently
                // from a device of the wrong type.
                if (Params.CmmoBase.Device.Identification.ProductType.Value == 0x0 /*DEVICE_TYPE_NOT_DEF*/)
                {
                    Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesDeviceIdentificationFailed.ID, Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Plugin.WriteToOutputWindow(OutputMessageType.ERROR, Translations.DialogErrorMessagesDeviceIdentificationFailed.TranslatedMsg);
                }
                else
                {
                    // Any product type other than EMCA is named with the generic unknown-device
                    // text.
                    string deviceString = Plugin.GetTranslation(Translations.DeviceTypeUnknown.ID);

                    if (Params.CmmoBase.Device.Identification.ProductType.Value == 0x2080201 /*EMCA*/)
                    {
                        deviceString = Plugin.GetTranslation(Translations.DeviceTypeEmca.ID);
                    }

                    string productString = Plugin.GetTranslation(Translations.DeviceTypeCmmo.ID);
                    string messageText = Plugin.GetTranslation(((DrivesTranslationTable)Translations).MessageDialogWrongDevice.ID);
                    string outputText = Plugin.GetTranslation(((DrivesTranslationTable)Translations).OutputWindowsWrongDevice.ID);

                    // Placeholder {0} is the expected product and {1} the detected device.
                    messageText = string.Format(CultureInfo.CurrentCulture, messageText, productString, deviceString);
                    outputText = string.Format(CultureInfo.CurrentCulture, outputText, productString, deviceString);

                    Plugin.DrivesGuiManager.ShowMessageBox(messageText, ((DrivesTranslationTable)Translations).MessageDialogWrongDeviceTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Plugin.WriteToOutputWindow(OutputMessageType.ERROR, outputText);
                }

                return valid;
            }
        }

        /// <summary>
        /// Determines if the plugin is compatible with the connected device.
        /// Sets whether the device supports the new homing methods (firmware >= 1.8).
        /// </summary>
        /// <returns><b>True</b> if the plugin is compatible with the connected firmware, otherwise <b>false</b>.</returns>
        protected override bool IsPluginVersionCompatible()
        {
            this.ExecuteSyncMethod("ReadDeviceInformations");

            // The Version constructor throws if the firmware string is not in major.minor form, so
            // ReadDeviceInformations must have filled it first.
            Version version = new Version(Params.CmmoBase.Device.Information.FirmwareVersion.Value);

            // Version comparison is numeric per part, so "1.10" counts as newer than "1.8"; a
            // string compare would get this wrong.
            Params.CmmoBase.Device.SupportsNewHomingMethods.Value = version.CompareTo(new Version("1.8")) >= 0;

            return base.IsPluginVersionCompatible();
        }

        /// <summary>
        /// Determines if the connected device is a supported firmware version.
        /// Firmwares below 1.5 are flagged as outdated.
        /// </summary>
        /// <returns><b>True</b> if the plugin is compatible with the connected firmware, otherwise <b>false</b>.</returns>
        protected override bool IsFirmwareCompatible()
        {
            Version minVersion = new Version(1, 5);

            // Relies on the firmware version already read by IsPluginVersionCompatible or
            // IsDeviceConnected; it is not read again here.
            Version deviceVersion = new Version(Params.CmmoBase.Device.Information.FirmwareVersion.Value);

            // A device version below 1.5 is reported as outdated but still returns true, so
            // connecting continues; the flag and NOT_COMPATIBLE status are what restrict the UI
            // afterwards.
            if (minVersion.CompareTo(deviceVersion) > 0)
            {
                // Default upper bound shown in the message for any outdated version not matched
                // below, e.g. major 0 or 1.4.
                Version maxVersion = new Version(Convert.ToInt32("1", 16), Convert.ToInt32("4", 16));

                // For 1.0 to 1.3 the message shows the device's own major.minor as the upper
                // bound; single hex digits parse to the same decimal values, so "3" gives 3.
                switch (deviceVersion.Major)
                {
                    case 1:
                        switch (deviceVersion.Minor)
                        {
                            case 0:
                                maxVersion = new Version(Convert.ToInt32("1", 16), Convert.ToInt32("0", 16));
                                break;
                            case 1:
                                maxVersion = new Version(Convert.ToInt32("1", 16), Convert.ToInt32("1", 16));
                                break;
                            case 2:
                                maxVersion = new Version(Convert.ToInt32("1", 16), Convert.ToInt32("2", 16));
                                break;
                            case 3:
                                maxVersion = new Version(Convert.ToInt32("1", 16), Convert.ToInt32("3", 16));
                                break;
                        }

                        break;
                }

                // Format arguments are, in order, the device version, the upper bound and the
                // minimum 1.5; the translated text must use placeholders {0} to {2} in that sense.
                string message = string.Format(CultureInfo.CurrentCulture, Translations.DialogFirmwareOutdatedMessage.TranslatedMsg, deviceVersion, maxVersion, minVersion);
                Plugin.DrivesGuiManager.ShowMessageBox(message, Translations.DialogFirmwareOutdatedTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The output window receives the same formatted message with version numbers.
                Plugin.WriteToOutputWindow(OutputMessageType.INFO, message);

                Params.CmmoBase.Plugin.Status.FirmwareOutdated.Value = true;
                Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value = CMMOBaseVarsT.ConnectionStatusEnum.NOT_COMPATIBLE;
                ((CmmoBaseGuiManager)((Zallevia.TORNETOR.PlugInBase.PlugIn)Plugin).GUIManager).UpdateCommandButtons();

                return true;
            }
            else
            {
                // The flag is reset on every check so a device updated to 1.5 or later is no
                // longer marked outdated after reconnecting.
                Params.CmmoBase.Plugin.Status.FirmwareOutdated.Value = false;
                ((CmmoBaseGuiManager)((Zallevia.TORNETOR.PlugInBase.PlugIn)Plugin).GUIManager).UpdateCommandButtons();
                return true;
            }
        }

        /// <summary>
        /// Determines if the project device is connected.
        /// </summary>
        /// <returns>True if connected otherwise false</returns>
        protected override bool IsDeviceConnected()
        {
            if (Params.CmmoBase.Device.Identification.ProductType.Value == 0x704010F /*CMMO_ST*/)
            {
                // Device information is only read for a CMMO-ST; other types go straight to the
                // base check.
                this.ExecuteSyncMethod("ReadDeviceInformations");
            }

            return base.IsDeviceConnected();
        }

        /// <summary>
        /// Actions that must be executed after the download of a device configuration into the device.
        /// </summary>
        protected override void AfterDownload()
        {
            // The block transfer is closed before reading device information so the read reflects
            // the downloaded data.
            this.ExecuteSyncMethod("EndBlockTransfer");
            this.ExecuteSyncMethod("ReadDeviceInformations");
            base.AfterDownload();
        }

        /// <summary>
        /// Generates the controller type name.
        /// Order control word:
        /// MotorType-MotorCurrent-InputVoltage-BusProtocol-BusVariant
        /// ^Fix^                               ^DepOnBP^   ^--DepOnBP---^
        /// </summary>
        /// <returns>Controller type name</returns>
        protected override string GetControllerType()
        {
            // The base name must be non-empty; each following switch appends one segment and
            // rejects any code it does not know, so an unexpected identification value stops the
            // name from being built.
            StringBuilder controllerName = new StringBuilder(base.GetControllerType());

            if (controllerName.ToString().Length == 0)
            {
                throw new ConstraintException("Unknown controller type");
            }

            switch (Params.CmmoBase.Device.Identification.MotorTechnology.Value)
            {
                case 1: // EMCA_MOTOR_TECHNOLOGY_EC
                    controllerName.Append("-EC");
                    break;
                case 2: // EMCA_MOTOR_TECHNOLOGY_ST
                    controllerName.Append("-ST");
                    break;
                default:
                    throw new ConstraintException("Unknown controller type");
            }

            switch (Params.CmmoBase.Device.Identification.NominalCurrent.Value)
            {
                case 1: // MOTOR_NOMINAL_CURRENT_5_0A
                    controllerName.Append("-C5");
                    break;
                default:
                    throw new ConstraintException("Unknown controller type");
            }

            switch (Params.CmmoBase.Device.Identification.InputVoltage.Value)
            {
                case 1: // EMCA_INPUT_VOLTAGE_LOW: 1 / 24 V DC
                    controllerName.Append("-1");
                    break;
                default:
                    throw new ConstraintException("Unknown controller type");
            }

            // Codes 1 to 3 add no bus segment, so the name ends after the voltage part and the
            // switch suffix follows directly, e.g. "...-1P".
            switch ((int)Params.CmmoBase.Device.Identification.BusProtocol.Value)
            {
                case 0: // EMCA_BUS_PROTOCOL_IO
                    controllerName.Append("-DIO");
                    break;
                case 1: // EMCA_BUS_PROTOCOL_IOF
                case 2: // EMCA_BUS_PROTOCOL_IOA
                case 3: // EMCA_BUS_PROTOCOL_IOD
                    break;
                case 4: // EMCA_BUS_PROTOCOL_CO
                    controllerName.Append("-CO");
                    break;
                case 5: // EMCA_BUS_PROTOCOL_PB
                    controllerName.Append("-PB");
                    break;
                case 6: // EMCA_BUS_PROTOCOL_PN
                    controllerName.Append("-PN");
                    break;
                case 7: // EMCA_BUS_PROTOCOL_EC
                    controllerName.Append("-EC");
                    break;
                case 8: // EMCA_BUS_PROTOCOL_EP
                    controllerName.Append("-EP");
                    break;
                case 9: // EMCA_BUS_PROTOCOL_LK
                    controllerName.Append("-LK");
                    // For IO-Link the control interface is read here so it is current whenever the
                    // controller type is built for that protocol.
                    this.ExecuteSyncMethod("UploadIoLinkControlInterface");
                    break;
                case 10: // EMCA_BUS_PROTOCOL_MT
                    controllerName.Append("-MT");
                    break;
                default:
                    throw new ConstraintException("Unknown controller type");
            }

            // The P or N suffix is appended without a hyphen, e.g. "-DIO" plus "P" gives "-DIOP".
            switch (Params.CmmoBase.Device.Identification.SwitchInputOutput.Value)
            {
                case 1: // EMCA_SWITCH_INPUT_OUTPUT_P
                    controllerName.Append("P");
                    break;
                case 2: // EMCA_SWITCH_INPUT_OUTPUT_N
                    controllerName.Append("N");
                    break;
                default:
                    throw new ConstraintException("Unknown controller type");
            }

            return controllerName.ToString();
        }

        /// <summary>
        /// Determines if the connected device is unknown.
        /// </summary>
        /// <param name="controllerDevice">The controller read from the device.</param>
        /// <param name="motorDevice">The motor read from the device.</param>
        /// <returns><b>True</b> if no controller was found, otherwise <b>false</b>.</returns>
        protected override bool IsDeviceUnkown(Controller controllerDevice, Motor motorDevice)
        {
            // A device counts as unknown only when no controller was read; the motor arguments are
            // not considered.
            return controllerDevice == null;
        }

        /// <summary>
        /// Shows the dialog for a device that is not initialized.
        /// </summary>
        /// <param name="controllerDevice">The controller read from the device.</param>
        /// <param name="motorPlugIn">The motor of the project.</param>
        /// <param name="motorDevice">The motor read from the device.</param>
        /// <param name="isPlugInNotInitialized">Whether the project is not initialized.</param>
        /// <param name="controllersNotEqual">Whether the controllers of project and device differ.</param>
        /// <returns>The action chosen by the user.</returns>
        protected override DeviceDataSyncDialog.DialogAction ShowDeviceNotInitializedDialog(Controller controllerDevice, Motor motorPlugIn, Motor motorDevice, bool isPlugInNotInitialized, bool controllersNotEqual)
        {
            // The project-initialized flag is passed inverted, and the last argument is always
            // false.
            DeviceDataSyncDialog.DialogAction deviceNotInitializedResult = DeviceDataSyncDialogs.ShowDeviceNotInitialized((CmmoBasePlugIn)Plugin, Params.CmmoBase.Device.Identification.ProductType.Value, !isPlugInNotInitialized, controllersNotEqual, false);
            return deviceNotInitializedResult;
        }

        /// <summary>
        /// Handle Event "UploadOptimizeCurrentControl" (<see cref="UserCommand.UploadOptimizeCurrentControl"/>)
        /// </summary>
        /// <param name="args">additional parameters</param>
        private void UploadOptimizeCurrentControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("UploadOptimizeCurrentControl");
        }

        /// <summary>
        /// Handle Event "DownloadOptimizeCurrentControl" (<see cref="UserCommand.DownloadOptimizeCurrentControl"/>)
        /// </summary>
        /// <param name="args">additional parameters</param>
        private void DownloadOptimizeCurrentControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("DownloadOptimizeCurrentControl");
        }

        /// <summary>
        /// Handle Event "UploadOptimizeVelocityControl" (<see cref="UserCommand.UploadOptimizeVelocityControl"/>)
        /// </summary>
        /// <param name="args">additional parameters</param>
        private void UploadOptimizeVelocityControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("UploadOptimizeVelocityControl");
        }

        /// <summary>
        /// Handle Event "DownloadOptimizeVelocityControl" (<see cref="UserCommand.DownloadOptimizeVelocityControl"/>)
        /// </summary>
        /// <param name="args">additional parameters</param>
        private void DownloadOptimizeVelocityControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("DownloadOptimizeVelocityControl");
        }

        /// <summary>
        /// Handle Event "UploadOptimizePositionControl" (<see cref="UserCommand.UploadOptimizePositionControl"/>)
        /// </summary>
        /// <param name="args">additional parameters</param>
        private void UploadOptimizePositionControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("UploadOptimizePositionControl");
        }

        /// <summary>
        /// Handle Event "DownloadOptimizePositionControl" (<see cref="UserCommand.DownloadOptimizePositionControl"/>)
        /// </summary>
        /// <param name="args">additional parameters</param>
        private void DownloadOptimizePositionControl(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("DownloadOptimizePositionControl");
        }

        /// <summary>
        /// Handle Event "UploadStatusFhppPage" (<see cref="UserCommand.UploadStatusFhppPage"/>)
        /// </summary>
        /// <param name="args">additional parameters</param>
        private void UploadStatusFhppPage(string sender, CommandEventArgs args)
        {
            this.ExecuteSyncMethod("UploadStatusFhppPage");
        }

        /// <summary>
        /// Handle Event "ExportDeviceData" (<see cref="UserCommand.ExportDeviceData"/>)
        /// </summary>
        /// <param name="e">Additional parameters</param>
        /// <param name="command">The name of the command that have to be handled.</param>
        private void ExportDeviceData(string command, CommandEventArgs e)
        {
            // validate
            if (this.Plugin.IsValid())
            {
                try
                {
                    CommunicationAdapter[] commAdapters = this.Plugin.DrivesGuiManager.GetCommunicationAdapters();
                    // Without any communication adapter nothing is exported and no message is
                    // shown.
                    if (commAdapters.Length > 0)
                    {
                        // Fixed download methods come first, then those each adapter supplies;
                        // adapters returning null add nothing.
                        List<string> uploadMethods = new List<string>(new string[] { "DownloadComponentDescriptions", "DownloadMotorAndAxisConfiguration", "DownloadMotorOperationMode", "DownloadMotorParameter" });

                        foreach (CommunicationAdapter adapter in commAdapters)
                        {
                            string[] methodsToAdd = adapter.GetDownloadMethods();
                            if (methodsToAdd != null)
                            {
                                uploadMethods.AddRange(methodsToAdd);
                            }
                        }

                        // The methods are merged into one temporary method so a single export
                        // collects all their entries.
                        this.MethodList.Merge("DynamicExportMethod", uploadMethods.ToArray());

                        List<ExportEntry> exportEntries;
                        try
                        {
                            GenericMultiParameterFedpCommunicationMethod method = (GenericMultiParameterFedpCommunicationMethod)this.MethodList["DynamicExportMethod"];

                            exportEntries = method.Export();
                        }
                        finally
                        {
                            // The temporary method is removed right after export, even when
                            // Export throws.
                            this.MethodList.Remove("DynamicExportMethod");
                        }

                        // The command parameter must be a DeviceDataExportInformation; anything
                        // else throws and is shown as the general export error.
                        var exportInformation = (DeviceDataExportInformation)e.Parameter;

                        new ExportParameterFactory(this.ServiceProvider).GetExportManager(exportInformation.ExportFormat).Export(exportEntries, exportInformation.FilePath, exportInformation.Comment);
                    }
                }
                catch (NotSupportedException)
                {
                    this.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesExportDeviceDataEmptyProject.ID, this.Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                    this.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesExportDeviceData.ID, this.Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                this.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesExportDeviceDataInvalidData.ID, this.Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Check the plugin's or Identity's validity.
        /// </summary>
        /// <param name="e">Additional parameters</param>
        /// <param name="command">The name of the command that have to be handled.</param>
        private void CheckPluginValidity(string command, CommandEventArgs e)
        {
            // The validity result is handed back to the caller through the event arguments.
            e.ReturnValue = this.Plugin.IsValid();
        }
    }
}
