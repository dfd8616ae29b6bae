using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.Common.SerialPortDriver;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Dynamic;
using Zallevia.EditorSDK.Data.Types;
using Zallevia.EditorSDK.Forms.GridStandard;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Enum;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Files;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
  /// <summary>
  /// Handles the communication with the device.
  /// </summary>
  public partial class CMAXCommManager : DrivesCommManager
  {
    /// <summary>
    /// Opens the interface.
    /// </summary>
    protected override void OpenInterface()
    {
      // The download log delegate is registered only after the base class has opened the interface
      // for this device descriptor.
      base.OpenInterface();
      CommunicationInterfaceManager.Singleton.SetLogDelegates(
        base.DeviceDescriptor,
        new LogEventHandlers(null, null, null, OnDownloadCommunicationMethodLog));
    }

    /// <summary>
    /// Event handler that is invoked on communication interface error.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The arguments.</param>
    protected override void OnComportError(object sender, InterfaceErrorEventArgs args)
    {
      // Check if RS232 interface is in use by another application
      if (args.Error.Description.Contains("Win32-Error 5"))
      {
        // Abort the current communication because there is nothing to repair here
        Thread.CurrentThread.Abort();
      }
    }

    /// <summary>
    /// Creates the password algorithm.
    /// </summary>
    /// <returns>An instance of type <see cref="Zallevia.TORNETOR.PlugInBase.Drives.Password.IPassword" />.</returns>
    public override Zallevia.TORNETOR.PlugInBase.Drives.Password.IPassword CreatePasswordAlgorithm()
    {
      return new CMAXPasswordAlgorithm(ServiceProvider);
    }

    /// <summary>
    /// Checks whether the device is a firmware updated one and the types match.
    /// </summary>
    /// <returns>
    /// <see langword="true" /> if the plugin can connect to device, otherwise, <see langword="false" />.
    /// </returns>
    protected override bool IsValidDeviceConnected()
    {
      // These reads fill the runtime CPX parameters: version, master position, data format and
      // module list. GetCMAXModulPositions and the module code lookup below depend on them, so
      // they must run first.
      ExecuteSyncMethodExtended("ReadCPXVersion");
      ExecuteSyncMethodExtended("ReadCPXMasterPosition");
      ExecuteSyncMethodExtended("ReadCPXDataFormat");
      ExecuteSyncMethodExtended("ReadModuleInfo");

      bool validDeviceFound = false;

      ArrayList modulPositions = GetCMAXModulPositions();
      // If no matching module is on the terminal, the user is told and the method returns false
      // without any further device access.
      if (modulPositions.Count == 0)
      {
        Plugin.DrivesGuiManager.ShowMessageBox(
          Translations.MessageBoxNoCMAXErrorsExit.ID,
          Translations.MessageBoxGoOnlineErrorTitle.ID,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
      else
      {
        int modulPosition = Params.CMAX.Configuration.ModulPosition.Value;
        CMAXVarsT.ControllerTypeEnum controllerType = Params.CMAX.Configuration.ControllerType.Value;
        // The module code at the configured position must equal the numeric value of the
        // configured controller type. Otherwise the user must pick a position in the dialog.
        int moduleCode = Params.Runtime.CPXModules[modulPosition].ModuleCode.Value;
        if (moduleCode != (int)controllerType)
        {
          using (CPXConfigurationDialog dialog = new CPXConfigurationDialog())
          {
            dialog.ServiceProvider = ServiceProvider;
            dialog.FormBorderStyle = FormBorderStyle.FixedSingle;
            dialog.SelectedModul = modulPosition;

            DialogResult dialogResult = dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            if (dialogResult == DialogResult.OK)
            {
              // The chosen position is written back to the project only when the dialog is
              // confirmed with OK. Cancel leaves validDeviceFound false.
              modulPosition = dialog.SelectedModul;
              Params.CMAX.Configuration.ModulPosition.Value = modulPosition;

              validDeviceFound = true;
            }
          }
        }
        else
        {
          validDeviceFound = true;
        }

        if (validDeviceFound)
        {
          // Set as soon as a matching module is accepted, before any of the early returns below.
          // It therefore stays true even when the method returns false for a firmware download or
          // a reset mode.
          cmaxConnected = true;

          ExecuteSyncMethodExtended("ReadRevision");
          ExecuteSyncMethodExtended("DisableEcho");
          // Check if any file transfer was not successfully completed
          // In this case perform AP Abort Download
          try
          {
            // An unknown method name is expected to raise ArgumentException, which the first catch
            // below treats as a bootloader without this command.
            var availableMethods = (CommunicationMethod)MethodList["ReadFileTransferStatus"];
            // Cleared before the request because both error handlers are empty. If the read fails
            // silently, the status is parsed from an empty string, not from an old value.
            Params.Runtime.FileTransferStatus.Value = string.Empty;
            CommunicationInterfaceManager.Singleton.ExecuteMethodSync(
              DeviceDescriptor,
              availableMethods,
              new SyncEventHandlers(null, EmptyErrorEventHandler, EmptyErrorEventHandler),
              100);
            FileTransferStatusResponse fileTransferStatus =
              new FileTransferStatusResponse(Params.Runtime.FileTransferStatus.Value);

            // A pending firmware download is resumed only if a substitution table exists and a
            // firmware file on disk has the same checksum as the device reports. In every other
            // case the transfer falls through to Cancel below.
            if (fileTransferStatus.IsFirmewareDownloadRunning)
            {
              //in case of firmware download, take over the filetransferstatus, modify it and continue download
              Plugin.WriteToOutputWindow(OutputMessageType.Warning, "Pending firmware download transfer detected.");
              bool fileChecksumMatched = false;
              if (GenerateReplacementTableWorker.IsSubstitutionTableExisting(ServiceProvider))
              {
                CMAXFirmwareHeaderManager fwMgr = new CMAXFirmwareHeaderManager(ServiceProvider);
                CMAXFirmwareHeaderCollection fwHederList = fwMgr.ReadFirmwareHeaders(plugin.DrivesDataManager.FirmwareFilesPath);
                foreach (CMAXFirmwareHeader fwHeder in fwHederList)
                {
                  // The loop continues after a match. If the user answers No, later headers are
                  // still compared, and the transfer is aborted by Cancel.
                  if (fwHeder.Checksum == fileTransferStatus.FileChecksum)
                  {
                    fileChecksumMatched = true;
                    string fullFileName = Path.Combine(plugin.DrivesDataManager.FirmwareFilesPath, fwHeder.FileName);
                    if (System.Windows.Forms.MessageBox.Show(Plugin.DrivesGuiManager.FrameworkForm,
                      Translations.MessageBoxContinueRunningFirmwareUpdateMessage.TranslatedMsg,
                      Translations.MessageBoxContinueRunningFirmwareUpdateTitle.TranslatedMsg, MessageBoxButtons.YesNo,
                      MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      Plugin.OutputTab.SelectedIndex = 0;
                      FlashFirmware controller = new FlashFirmware(ServiceProvider, Plugin.DrivesGuiManager.FrameworkForm, this);
                      controller.ContinueFlash(fullFileName, fileTransferStatus.NextBlockNumber);
                      // After resuming a flash, going online is always abandoned.
                      return false;
                    }
                  }
                }

                if (!fileChecksumMatched)
                {
                  Plugin.WriteToOutputWindow(OutputMessageType.Warning,
                    "Associated file for pending firmware download not found. Pending file transfer will now be aborted.");
                }
              }
              else
              {
                Plugin.WriteToOutputWindow(OutputMessageType.Warning,
                  "Substitutiontable file for file transfer not found. Pending file transfer will now be aborted.");
              }
            }
            else if (fileTransferStatus.IsFileTransferRunning)
            {
              Plugin.WriteToOutputWindow(OutputMessageType.Warning,
                                         "Pending file transfer will now be aborted.");
            }
          }
          catch (ArgumentException ex) // Unknown command "ReadFileTransferStatus" -> older bootloader
          {
            logger.Info("CMAX device doesn't know this command.", ex);
          }
          catch (Exception ex) // Something went wrong with sending ReadFileTransferStatus
          {
            logger.Info("Error while checking pending file transfer.", ex);
          }

          // Cancel runs on every path that reaches this point. This is how an unmatched or
          // non-firmware pending transfer gets aborted.
          ExecuteSyncMethodExtended("Cancel");
          ExecuteSyncMethodExtended("ApplicationName");
          // A device running its bootloader cannot go online. The user may only start a firmware
          // download, and the method returns false either way.
          if (IsBootloaderRunning())
          {
            var dialgoResult = Plugin.DrivesGuiManager.ShowMessageBox(
              Translations.MessageBoxFirmwareDownloadNeeded.ID,
              Translations.MessageBoxGoOnlineErrorTitle.ID,
              MessageBoxButtons.YesNo,
              MessageBoxIcon.Error);

            if (dialgoResult == DialogResult.Yes)
            {
              ExecuteSyncMethodExtended("ReadHardwareVersionManufacturer");
              ExecuteSyncMethodExtended("ReadBootloaderVersion");
              // The firmware version is cleared so the firmware dialog treats the device as having
              // no application installed.
              Params.CMAX.Info.FirmwareVersionRaw.Value = 0;
              Params.CMAX.Info.FirmwareVersion.Value = string.Empty;

              ServiceProvider.SendCommand("ShowFirmwareDialogCommand", CommandEventArgs.Empty);
            }

            return false;
          }

          // The serial number check runs only when the project already stores one. An empty
          // project serial skips it. A mismatch only warns and does not stop going online.
          if (Params.CMAX.Info.SerialNumber.Value.Length > 0)
          {
            ExecuteSyncMethodExtended("ReadDeviceSerialNumber");
            if (Params.CMAX.Info.SerialNumberRaw.Value != Params.Runtime.Device.SerialNumberRaw.Value)
            {
              Plugin.DrivesGuiManager.ShowMessageBox(
                Translations.MessageBoxCMAXExchangedMessage.ID,
                Translations.MessageBoxCMAXExchangedTitle.ID,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            }
          }

          // if an firmware update is requested or the firmware installed in CMAX
          // is not valid this job is started first
          if (onlyFirmwareDownload || !IsFirmwareChecksumValid())
          {
            CheckPassword();
            // Cyclic TORNETOR control polling starts before the password check result is used, so the
            // control state stays current while dialogs are open.
            Plugin.DrivesCommManager.AddCyclicAsyncCall("ReadTORNETORControl", ReadTORNETORControlCycleTime);

            if (Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value)
            {
              ProgressDialog.ProgressMethod(
                Plugin,
                Translations.ReadControllerInformation.ID,
                (CommunicationMethod)MethodList["ReadControllerInformation"],
                false,
                true);

              ServiceProvider.SendCommand("ShowFirmwareDialogCommand", CommandEventArgs.Empty);
              // TORNETOR control is handed back to the device after the firmware dialog, so the
              // controller is not left under tool control.
              if (Params.Drives.Device.Status.TORNETORControl.Value) plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
            }
            else
            {
              Plugin.DrivesGuiManager.ShowMessageBox(
                Translations.MessageBoxNoWriteAccessMessage.ID,
                Translations.MessageBoxNoWriteAccessTitle.ID,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            }

            return false;
          }

          // The axis data reset needs a correct password and an allowed reset state. It always
          // returns false so the normal online startup does not continue.
          if (onlyResetAxisData)
          {
            CheckPassword();
            Plugin.DrivesCommManager.AddCyclicAsyncCall("ReadTORNETORControl", ReadTORNETORControlCycleTime);

            if (Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value)
            {
              if (plugin.CheckResetAxisDataIsPossible())
              {
                var ioByteManager = new IOBytesParameterManager(ServiceProvider, 0);
                // The mode is changed only in the output parameters. WriteOutputData must send it
                // before ResetData is issued.
                ioByteManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);

                try
                {
                  ExecuteSyncCustomMethod(GetCommunicationMethod("WriteOutputData"),
                                         delayBeforeReadErrorStatus);
                  ExecuteSyncCustomMethod(GetCommunicationMethod("ResetData"),
                                          delayBeforeReadErrorStatus);
                  if (Params.Drives.Device.Status.TORNETORControl.Value)  plugin.DrivesDataManager.SetTORNETORControlInDevice(false);

                  Plugin.DrivesGuiManager.ShowMessageBox(
                    Translations.MessageBoxDataResetTextOffline.ID,
                    Translations.MessageBoxDataResetTitle.ID,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                }
                catch (OpenCommTimeoutException ex)
                {
                  ProcessCommunicationError(CommStatus.CommunicationTimeout, null, ex.Message);
                }
                catch (OpenCommException ex)
                {
                  ProcessCommunicationError(CommStatus.CommunicationError, null, ex.Message);
                }
              }
            }
            else
            {
              Plugin.DrivesGuiManager.ShowMessageBox(
                Translations.MessageBoxNoWriteAccessMessage.ID,
                Translations.MessageBoxNoWriteAccessTitle.ID,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            }

            return false;
          }

          // A device data reset does not return here. It deliberately falls through into the CPX
          // terminal reset below, which is passed the flag.
          if (onlyResetDeviceData)
          {
            Plugin.DrivesCommManager.AddCyclicAsyncCall("ReadTORNETORControl", ReadTORNETORControlCycleTime);

            if (CanResetDeviceData())
            {
              if (Params.Drives.Device.Status.TORNETORControl.Value)
              {
                plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
              }

              Plugin.OutputTab.SelectedIndex = 0;
              // Cyclic calls are suspended so no polling request interleaves with the reset
              // command.
              base.SuspendCyclicAsyncCalls();
              ExecuteSyncMethodExtended("ResetDeviceData");
            }
            else
              return false;
          }

          // Both reset modes always end with false, whether the terminal reset was allowed or not.
          if (onlyResetCpxTerminal || onlyResetDeviceData)
          {
            if (CanResetCpxTerminal(onlyResetDeviceData))
            {
              if (Params.Drives.Device.Status.TORNETORControl.Value)
              {
                plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
              }

              CpxReset();

              Plugin.DrivesGuiManager.ShowMessageBox(
                Translations.MessageBoxResetCpxTerminalSuccess.ID,
                Translations.MessageBoxResetCpxTerminalTitle.ID,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }

            return false;
          }
        }
      }

      // True only when a valid module was found and none of the firmware or reset modes ended the
      // method early.
      return validDeviceFound;
    }

    private void EmptyErrorEventHandler(object sender, CallErrorEventArgs e)
    {
    }

    /// <summary>
    /// Checks whether the device configuration is valid.
    /// </summary>
    /// <returns>
    /// <see langword="true" /> if the configuration is valid, otherwise, <see langword="false" />.
    /// </returns>
    protected override bool IsDeviceConfigurationValid()
    {
      // Each check runs only while the previous ones passed. The first failing step decides the
      // result.
      bool valid = true;

      // At first, read the tornetor control bit from the bits in and out sting
      ExecuteSyncMethodExtended("ReadTORNETORControl");
      // TORNETOR control is released right away so later configuration steps do not start with the tool
      // holding control.
      if (Params.Drives.Device.Status.TORNETORControl.Value) plugin.DrivesDataManager.SetTORNETORControlInDevice(false);

      if (valid && !IsNameSynchronized())
      {
        valid = SynchronizeName();
      }

      if (valid)
      {
        valid = IsHardwareSupported(0);
      }

      if (valid && !HasDeviceActiveErrors(0))
      {
        // TORNETOR control is polled only while the error dialog is open. It is removed again whether
        // the user confirms or cancels.
        this.AddCyclicAsyncCall("ReadTORNETORControl", 1000);

        if (DeviceErrorDialog.ShowDialog(
              ((CMAXGuiManager)plugin.GUIManager).FrameworkForm,
              ServiceProvider,
              0) == DialogResult.Cancel)
        {
          valid = false;
        }

        this.RemoveCyclicAsyncCall("ReadTORNETORControl");
      }

      if (valid && !IsSystemOfUnitsSynchronized(0))
      {
        this.AddCyclicAsyncCall("ReadTORNETORControl", 1000);
        valid = SynchronizeSystemOfUnits(0);
        this.RemoveCyclicAsyncCall("ReadTORNETORControl");
      }

      // The commissioning path is used when the hardware configuration is not initialized. It
      // needs the correct password, and without it going online fails with a message. The
      // synchronization branch below runs only for an initialized configuration.
      if (valid && !IsHardwareConfigurationInitialized())
      {
        if (Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value)
        {
          if (plugin.CheckCommissioningIsPossible())
          {
            this.AddCyclicAsyncCall("ReadTORNETORControl", 1000);

            // Set mode of operation to commissioning only for plugin startup:
            var ioByteManager = new IOBytesParameterManager(ServiceProvider, 0);
            ioByteManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);
            // Commissioning mode must reach the device before the configuration status is
            // evaluated and the wizard is shown.
            ExecuteSyncMethodExtended("WriteOutputData");

            var status = Params.Runtime.DeviceStatus.ConfigurationStatus.Value;
            // Without a configuration on the device, the user must agree to a data reset.
            // Declining makes the whole check fail. If the reset is not possible, the wizard still
            // opens.
            if (status == CMAXVarsT.ConfigurationStatusEnum.NoConfiguration)
            {
              if (plugin.CheckResetAxisDataIsPossible())
              {
                DialogResult triggerResetDialog = Plugin.DrivesGuiManager.ShowMessageBox(
                   Translations.MessageBoxConfiguredComponentsMessage.ID,
                   Translations.MessageBoxConfiguredComponentsTitle.ID,
                   MessageBoxButtons.YesNo,
                   MessageBoxIcon.Warning);
                if (triggerResetDialog == DialogResult.Yes)
                {
                  ExecuteSyncMethodExtended("ResetData");
                  // After ResetData the units on the device may differ, so they are read again and
                  // synchronized before the wizard.
                  ExecuteSyncMethodExtended("ReadDeviceSystemOfUnits");
                  valid = SynchronizeSystemOfUnits(0);
                }
                else
                {
                  valid = false;
                }
              }
            }

            if (valid)
            {
              var result = ConfigurationWizard.ShowDialog(
                ((CMAXGuiManager)plugin.GUIManager).FrameworkForm,
                ServiceProvider,
                0,
                plugin.IsValid());

              valid = result == DialogResult.OK;
              if (valid)
              {
                ((CMAXGuiManager)plugin.GUIManager).SwitchToApplicationDataPage(0);
              }
            }

            this.RemoveCyclicAsyncCall("ReadTORNETORControl");
          }
          else
          {
            valid = false;
          }
        }
        else
        {
          Plugin.DrivesGuiManager.ShowMessageBox(
            Translations.MessageBoxInitializeNotPossibleMessage.ID,
            Translations.MessageBoxInitializeNotPossibleTitle.ID,
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);

          valid = false;
        }
      }
      else if (valid && !IsHardwareConfigurationSynchronized(0))
      {
        this.AddCyclicAsyncCall("ReadTORNETORControl", 1000);
        valid = SynchronizeHardwareConfiguration(0);
        this.RemoveCyclicAsyncCall("ReadTORNETORControl");
      }

      // Finally, read the tornetor control bit from the bits in and out sting
      ExecuteSyncMethodExtended("ReadTORNETORControl");
      return valid;
    }

    /// <summary>
    /// Enables the checksum.
    /// </summary>
    protected override void EnableChecksum()
    {
      // Nothing
    }

    /// <summary>
    /// Disables the checksum.
    /// </summary>
    protected override void DisableChecksum()
    {
      // Nothing
    }

    /// <summary>
    /// Checks whether the plugin version is compatible with the device.
    /// </summary>
    /// <returns>
    /// <see langword="true" /> if the plugin version is compatible, otherwise, <see langword="false" />.
    /// </returns>
    protected override bool IsPluginVersionCompatible()
    {
      UpdateControllerInformation("ReadControllerInformationCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);

      // set node type and version
      int moduleNumber = Params.Runtime.CPXMasterPosition.Value;
      // The node entries describe the CPX master module at its runtime position, not the CMAX
      // module.
      string shortName = Params.Runtime.CPXModules[moduleNumber].ShortName.Value;
      string longName = Params.Runtime.CPXModules[moduleNumber].LongName.Value;
      Params.CMAX.Info.CPXNode.Type.Value = shortName + " - " + longName;
      Params.CMAX.Info.CPXNode.ModulPosition.Value = Params.Runtime.CPXMasterPosition.Value.ToString(CultureInfo.InvariantCulture);
      // The "SW:" marker is removed so only the revision text is shown.
      Params.CMAX.Info.CPXNode.Revision.Value = Params.Runtime.CPXVersion.CBUSRevision.Value.Replace("SW:", "");

      // Compare plugin version to minimum required software version of device.
      // If not compatible, show message and exit startup process.
      if (CMAXLogic.CompareVersion(PluginVersion, Params.CMAX.Info.MinimumRequiredSoftwareVersion.Value) < 0)
      {
        ((CMAXGuiManager)plugin.GUIManager).ShowMessageBox(
          Translations.MessageBoxPluginVersionNotCompatible.ID,
          Translations.MessageBoxPluginVersionNotCompatibleTitle.ID,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return false;
      }

      // Compare plugin version to recommended software version of device.
      // If not compatible show message but continue startup process.
      if (CMAXLogic.CompareVersion(PluginVersion, Params.CMAX.Info.RecommendedRequiredSoftwareVersion.Value) < 0)
      {
        ((CMAXGuiManager)plugin.GUIManager).ShowMessageBox(
          Translations.MessageBoxPluginVersionNotRecommended.ID,
          Translations.MessageBoxPluginVersionNotRecommendedTitle.ID,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }

      string firmwareVersion = Params.CMAX.Info.FirmwareVersion.Value;
      // The last dotted component is dropped, for example "1.2.3" becomes "1.2". A version string
      // without a dot makes LastIndexOf return -1, and Substring then throws.
      firmwareVersion = firmwareVersion.Substring(0, firmwareVersion.LastIndexOf('.'));

      // Compare firmware version to 1.1
      if (CMAXLogic.CompareVersion(firmwareVersion, "1.1") > 0)
      {
        // greater than 1.1 -> read the max supported trace version from the device
        ExecuteSyncMethod("ReadMaxSupportedTraceVersion");
      }
      else
      {
        // smaller or equal than 1.1 -> trace autostart is not supported
        Params.Runtime.DeviceSupports.MaxTraceVersion.Value = 3;
        Params.CMAX.Axis[0].TraceConfiguration.Autostart.Value = CMAXVarsT.TraceAutostartEnum.NoAutostart;
        Params.CMAX.Axis[0].TraceConfiguration.TraceTypeList[1].LeadTime.Value = 0;
      }

      // set devicelanguage followed by selection.
      Params.CMAX.Configuration.GetVar().SuspendValueChangedEvents();
      if (Params.Runtime.DeviceSupports.Languages.Value)
      {
        ExecuteSyncMethod("ReadEnhancedControllerInformation");
      }
      else
      {
        // Devices without language support are fixed to two languages with German selected.
        Params.Runtime.Device.SupportedLanguages.Value = 2;
        Params.CMAX.Configuration.ControllerLanguage.Value = CMAXVarsT.ControllerLanguageEnum.DE;
      }

      Params.CMAX.Configuration.GetVar().ResumeValueChangedEvents();
      return true;
    }

    /// <summary>
    /// Switch to online mode.
    /// </summary>
    /// <returns>
    ///   <see langword="true" /> if successful, otherwise, <see langword="false" />.
    /// </returns> 
    public override bool GoOnline()
    {
      // End signs and prefixes must be set before any communication method is executed.
      ConfigureCommunicationMethods();

      // Check ModulPosition
      if (!Params.CMAX.Configuration.ModulPosition.Valid)
      {
        ((CMAXGuiManager)plugin.GUIManager).SwitchToControllerPage();
        ((CMAXGuiManager)plugin.GUIManager).ShowMessageBox(
          Translations.MessageBoxInvalidModulePositionMessage.ID,
          Translations.MessageBoxInvalidModulePositionTitle.ID,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return false;
      }

      // Both flags are reset first, so any failure or early return below leaves the plugin marked
      // not connected.
      cmaxConnected = false;
      goOnlineSuccessful = false;

      ServiceProvider.SendCommand("ResetDeviceHardwareConfigurationXCommand", CommandEventArgs.Empty);
      ServiceProvider.SendCommand("ResetDeviceHardwareConfigurationYCommand", CommandEventArgs.Empty);
      ServiceProvider.SendCommand("ResetAutoHardwareIdentificationXCommand", CommandEventArgs.Empty);
      ServiceProvider.SendCommand("ResetAutoHardwareIdentificationYCommand", CommandEventArgs.Empty);

      // Init outputs:
      var ioByteManager = new IOBytesParameterManager(ServiceProvider, 0);
      // The outputs are cleared before connecting, so no stale output bytes are written when going
      // online.
      ioByteManager.ResetAllOutputBytes();

      if (!IsDeviceInstanceNameValid())
      {
        // An invalid instance name stops going online before any communication is attempted.
        return false;
      }

      try
      {
        SetTimeout(200, 200, 200, 3);
        if (base.GoOnline())
        {
          if (this.IsOnline())
          {
            if (IsCMAXApplicationRunning())
            {
              if (Params.Drives.Device.Status.TORNETORControl.Value)
              {
                // Synchronization runs only when the device reports TORNETOR control.
                TORNETORSynchronize("TORNETORSynchronizeCommand", CommandEventArgs.Empty);
              }

              Params.Runtime.AutoTraceUploadEnabled.Value = false;
              StartCyclicTraceStatusCall(false);
              // continue with smart updating
              AddCyclicAsyncCall("ReadDeviceWarningErrorAsync", 1000);

              goOnlineSuccessful = true;
            }
            else
            {
              // The bootloader is active, so the connection is closed and the method returns
              // false.
              GoOffline();
            }
          }
        }
      }
      catch (CommunicationMethodExecutionException ex)
      {
        logger.Error("Method GoOnline aborted because of communication error.", ex);
      }
      // If no plugin error occurred return true.
      return goOnlineSuccessful;
    }

    /// <summary>
    /// Configures the send and receive end sign of the communication methods.
    /// </summary>
    private void ConfigureCommunicationMethods()
    {
      string prefix = string.Empty;

      // Prefix Setting
      if (SendReceiveMode == SendReceiveInterfaceMode.CIProtocol)
      {
        // CI protocol frames end with '\0' on send and a two-byte marker on receive. ASCII mode
        // uses carriage return and character 17.
        MethodList.SendEndSign = '\0';
        MethodList.ReceiveEndSign = '\u55AA';
      }
      else
      {
        MethodList.SendEndSign = '\r';
        MethodList.ReceiveEndSign = (char)17;
      }

      // StartCITerminalMode command.
      ((CommunicationMethod)MethodList["StartCITerminalMode"]).SendEndSign = (char)20;
      ((CommunicationMethod)MethodList["SoftwareReset"]).RecvEndSign = '0';

      // ESI
      if (Params.Output[0].Entry0.Value == "IPC")
      {
        // When output entry 0 is "IPC", every generic CI and CPX-PAR method gets this prefix.
        prefix = "!49";
      }

      // Method Settings
      foreach (string method in MethodList)
      {
        CommunicationMethod commMethod = (CommunicationMethod)MethodList[method];
        if (commMethod is GenericCICommunicationMethod)
        {
          ((GenericCICommunicationMethod)commMethod).SendReceiveMode = SendReceiveMode;
          ((GenericCICommunicationMethod)commMethod).Prefix = prefix;
        }
        else if (commMethod is GenericCPXPARCommunicationMethod)
        {
          if (SendReceiveMode == SendReceiveInterfaceMode.CIProtocol)
          {
            ((GenericCPXPARCommunicationMethod)commMethod).SendReceiveMode = GenericCPXPARCommunicationMethod.SendReceiveInterfaceMode.CIProtocol;
          }
          else
          {
            ((GenericCPXPARCommunicationMethod)commMethod).SendReceiveMode = GenericCPXPARCommunicationMethod.SendReceiveInterfaceMode.ASCIIProtocol;
          }

          ((GenericCPXPARCommunicationMethod)commMethod).Prefix = prefix;
        }
      }

      // Special for command StartCITerminalMode, because it uses raw mode and is send via GenericCPXPARCommunicationMethod
      ((GenericCPXPARCommunicationMethod)MethodList["StartCITerminalMode"]).Prefix = string.Empty;
    }

    /// <summary>
    /// Checks if the required firmware version specified in the project is installed.
    /// </summary>
    /// <returns>Value indicating if valid firmware is installed.</returns>
    private bool IsValidFirmwareInstalled()
    {
      bool result = CMAXLogic.IsValidFirmwareVersion(Params.CMAX.Info.FirmwareVersion.Value,
          Params.CMAX.Configuration.ProjectFirmwareVersion.TextValue);
      return result;
    }

    /// <summary>
    /// Checks if the device instance name only contains digits and characters.
    /// </summary>
    private bool IsDeviceInstanceNameValid()
    {
      var instanceName = this.Params.System.DeviceInstanceName.Value.StringValue;
      // The name must match both expressions to be accepted.
      if (!IsValidString.PositiveStringValidation.Match(instanceName).Success
          || !IsValidString.NegativeStringValidation.Match(instanceName).Success)
      {
        Plugin.DrivesGuiManager.ShowMessageBox(
             Translations.MessageBoxInvalidDeviceNameText.ID,
             Translations.MessageBoxInvalidDeviceNameTitle.ID,
             MessageBoxButtons.OK,
             MessageBoxIcon.Warning);

        return false;
      }

      return true;
    }

    /// <summary>
    /// Determines if the CMAX boot loader is running.
    /// </summary>
    /// <returns><see langword="true" /> if the boot loader is running, otherwise, <see langword="false" />.</returns>
    public bool IsBootloaderRunning()
    {
      string bootLoaderInfo = Params.Runtime.BootLoaderInfo.Value;
      // An empty info string counts as no bootloader. This method and IsCMAXApplicationRunning
      // always return opposite results for the same value.
      return bootLoaderInfo.IndexOf("BOOT") > -1;
    }

    /// <summary>
    /// Determines if the CMAX control application is running.
    /// </summary>
    /// <returns><see langword="true" /> if the control application is running, otherwise, <see langword="false" />.</returns>
    public bool IsCMAXApplicationRunning()
    {
      string bootLoaderInfo = Params.Runtime.BootLoaderInfo.Value;
      return bootLoaderInfo.IndexOf("BOOT") == -1;
    }

    /// <summary>
    /// Switch to offline mode.
    /// </summary>
    public override void GoOffline()
    {
      try
      {
        if (Params.Runtime.DeviceStatus.Motion.Moving.Value)
        {
          // A running motion is stopped before polling is removed and motion is reset.
          Motion.Stop();
        }

        this.RemoveAllCyclicAsyncCalls();
        Motion.Reset();

        // Reset outputs
        var ioByteManager = new IOBytesParameterManager(ServiceProvider, 0);
        // The outputs are cleared so the device is not left with commissioning or motion output
        // bytes set.
        ioByteManager.ResetAllOutputBytes();

        Params.Drives.Device.Status.Stop.Value = false;
        Params.Runtime.Mode.Optimizing.Value = false;

        // Both calls are queued on the UI thread in this order, so online dialogs close before the
        // base offline logic runs. Without a window handle, base.GoOffline is not called.
        if (Plugin.DrivesGuiManager.FrameworkForm.IsHandleCreated)
        {
          Plugin.DrivesGuiManager.FrameworkForm.BeginInvoke(
              new MethodInvoker(SendCloseOnlineDialogs));

          Plugin.DrivesGuiManager.FrameworkForm.BeginInvoke(
              new MethodInvoker(BaseGoOffline));
        }
      }
      catch (CommunicationMethodErrorException ex)
      {
        logger.Error("Method GoOffline aborted because of communication error.", ex);
      }
    }

    /// <summary>
    /// The base's going offline, posted by GoOffline. A delegate made of base.GoOffline itself is called virtually under
    /// Mono (the override again, which posts it again); this call is not.
    /// </summary>
    private void BaseGoOffline()
    {
      base.GoOffline();
    }
  }
}
