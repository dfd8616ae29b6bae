namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Common;
    using EditorSDK;
    using Managers;
    using PlugInBase;
    using PlugInBase.Communication;
    using PlugInBase.Drives;
    using System.Reflection;
    using System.Diagnostics;
    using System.Threading;
    using System.Drawing;

    /// <summary>
    /// Abstract implementation of a Plugin for a drives device family
    /// </summary>
    public abstract class CmmoBasePlugIn : DrivesPlugin
    {
        #region Member
            private uint _controlInterfaceDeviceBeforeDownloadSync;
            private uint _controlInterfacePlugInBeforeDownloadSync;
            private uint _profileDeviceBeforeDownloadSync;
            private uint _profilePlugInBeforeDownloadSync;
            private uint _modbusPortDeviceBeforeDownloadSync;
            private uint _modbusPortPlugInBeforeDownloadSync;
            private uint _modbusTimeoutDeviceBeforeDownloadSync;
            private uint _modbusTimeoutPlugInBeforeDownloadSync;
        #endregion  Member

        #region Properties
            /// <summary>
            /// Zugriff auf die Prozessdatenstrukturen des Plugins
            /// </summary>
            public new ICMMOBaseVarsT Params
            {
                get
                {
                    return ((CmmoBaseDataManager)DataManager).Params;
                }
            }

            /// <summary>
            /// Zugriff auf die Kopien der Prozessdatenstrukturen des Plugins
            /// </summary>
            protected new ICMMOBaseVarsT ParamsClone
            {
                get
                {
                    return ((CmmoBaseDataManager)DataManager).ParamsClone;
                }
            }

            /// <summary>
            /// Zugriff auf die Tranlationtabelle des Plugins
            /// </summary>
            protected new CMMOBaseTranslationTable Translations
            {
                get
                {
                    return ((CmmoBaseDataManager)DataManager).Translations;
                }
            }

            /// <summary>
            /// The data manager of the CMMO plug-in (its parameters and translations).
            /// </summary>
            public new CmmoBaseDataManager DataManager
            {
                get
                {
                    return (CmmoBaseDataManager)base.DataManager;
                }
            }

            /// <summary>
            /// MacCommunication controller pattern
            /// </summary>
            public abstract string ControllerPattern
            {
                get;
            }

            /// <summary>
            /// Maximum encoder resolution
            /// </summary>
            public abstract int EncoderResolution
            {
                get;
            }

            /// <summary>
            /// The axis's common restrictions, which cap the record defaults, the manual move and the jog acceleration:
            /// those of the setpoints page (EXCM, CMXH); a device whose axis limits page holds them (CMMO-ST, EMCA) gives those.
            /// </summary>
            public virtual (EditorSDK.Data.DoubleVar Velocity, EditorSDK.Data.DoubleVar Acceleration) CommonRestrictions
            {
                get { return (Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity, Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration); }
            }

            /// <summary>
            /// TreeView Image shown if the tree is offline
            /// </summary>
            public virtual Image TreeViewOfflineImage
            {
                // the CMMO base's component image unless the device plug-in has one of its own
                get { return Properties.Resources.TreeView_Component_Offline; }
            }

            /// <summary>
            /// TreeView Image shown if the tree is online
            /// </summary>
            public virtual Image TreeViewOnlineImage
            {
                // the CMMO base's component image unless the device plug-in has one of its own
                get { return Properties.Resources.TreeView_Component_Online; }
            }

            /// <summary>
            /// TreeView Image shown if the tree is passive
            /// </summary>
            public virtual Image TreeViewPassiveImage
            {
                // the CMMO base's component image unless the device plug-in has one of its own
                get { return Properties.Resources.TreeView_Component_Passive; }
            }
        #endregion Properties

        #region Construction
            /// <summary>
            /// Sets the device family name of the plugin
            /// </summary>
            public CmmoBasePlugIn()
            {
                SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.CMMOBase");
            }
        #endregion Construction

        #region Virtual Methods
            protected override void AddTreeViewImages()
            {
                Assembly execAssembly = Assembly.GetExecutingAssembly();
                // Assembly.GetExecutingAssembly does not return null in practice, so the images
                // are always added.
                if (execAssembly != null)
                {
                    AddTreeViewImage("TreeView.CmmoBase.Offline", TreeViewOfflineImage);
                    AddTreeViewImage("TreeView.CmmoBase.Online", TreeViewOnlineImage);
                    AddTreeViewImage("TreeView.CmmoBase.Passive", TreeViewPassiveImage);

                    // Die verschiedene Imges müssen hier geladen werden
                    AddTreeViewImage("TreeView.Configuration", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Configuration);
                    AddTreeViewImage("TreeView.ApplicationData", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_ApplicationData);
                    AddTreeViewImage("TreeView.Axis", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Axis);
                    AddTreeViewImage("TreeView.Portal", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Portal);
                    AddTreeViewImage("TreeView.Homing", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Homing);
                    AddTreeViewImage("TreeView.Measurements", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Measurements);
                    AddTreeViewImage("TreeView.Motor", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Motor);
                    AddTreeViewImage("TreeView.Controller", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Controller);
                    AddTreeViewImage("TreeView.Interface", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Interface);
                    AddTreeViewImage("TreeView.Jog", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Jog);
                    AddTreeViewImage("TreeView.Direct", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Direct);
                    AddTreeViewImage("TreeView.PositionTable", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_PositionTable);
                    AddTreeViewImage("TreeView.ClosedLoop", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_ClosedLoop);
                    AddTreeViewImage("TreeView.Messages", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Messages);
                    AddTreeViewImage("TreeView.ErrorManagement", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_ErrorManagement);
                    AddTreeViewImage("TreeView.Trace", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Trace);
                    AddTreeViewImage("TreeView.TraceControl", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_TraceControl);
                    AddTreeViewImage("TreeView.Fieldbus", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Fieldbus);

                    AddTreeViewImage("TreeView.Configuration.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Configuration_Error);
                    AddTreeViewImage("TreeView.ApplicationData.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_ApplicationData_Error);
                    AddTreeViewImage("TreeView.Axis.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Axis_Error);
                    AddTreeViewImage("TreeView.Portal.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Portal_Error);
                    AddTreeViewImage("TreeView.Homing.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Homing_Error);
                    AddTreeViewImage("TreeView.Measurements.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Measurements_Error);
                    AddTreeViewImage("TreeView.Motor.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Motor_Error);
                    AddTreeViewImage("TreeView.Controller.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Controller_Error);
                    AddTreeViewImage("TreeView.Interface.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Interface_Error);
                    AddTreeViewImage("TreeView.Jog.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Jog_Error);
                    AddTreeViewImage("TreeView.Direct.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Direct_Error);
                    AddTreeViewImage("TreeView.PositionTable.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_PositionTable_Error);
                    AddTreeViewImage("TreeView.ClosedLoop.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_ClosedLoop_Error);
                    AddTreeViewImage("TreeView.Messages.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Messages_Error);
                    AddTreeViewImage("TreeView.ErrorManagement.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_ErrorManagement_Error);
                    AddTreeViewImage("TreeView.Trace.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Trace_Error);
                    AddTreeViewImage("TreeView.Fieldbus.Error", Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.TreeView_Fieldbus_Error);
                }
            }

            /// <summary>
            /// Prüft, ob das Gerät überhaupt gedownloaded werden kann.
            /// </summary>
            /// <returns>True, falls das Plugin das Gerät gedownloaden kann.
            /// </returns>
            protected override bool CheckIfDownloadIsPossible()
            {
                if (base.CheckIfDownloadIsPossible())
                {
                    // The enable check runs only after the base checks pass, so the user is not
                    // asked to disable the drive for an operation that would be refused anyway.
                    return CheckIfEnableIsInactive(Translations.DialogDisableEnableOperationDownload.ID);
                }
                
                return false;
            }

            /// <summary>
            /// Prüft, ob das Gerät überhaupt gespeichert werden kann.
            /// </summary>
            /// <returns>True, falls das Plugin das Gerät speichern kann.
            /// </returns>
            protected override bool CheckIfStoreIsAllowed()
            {
                if (base.CheckIfStoreIsAllowed())
                {
                    return CheckIfEnableIsInactive(Translations.DialogDisableEnableOperationStore.ID);
                }
                
                return false;
            }

            /// <summary>
            /// Is called after the plugin has been initialized. Initialize plugin specific elements that need the device parameters from
            /// the database or must be changed depending on the device instance here.
            /// </summary>
            protected override void AfterInitializePlugIn()
            {
                base.AfterInitializePlugIn();

                // The project value is overwritten with the fixed maximum of the concrete device
                // type each time the plugin is initialised.
                Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value = (uint)EncoderResolution;

                SetTracePaths();
            }

            /// <summary>
            /// called by the method <c>OpenPlugIn</c> after the plugin has been opened 
            /// </summary>
            protected override void AfterOpenPlugIn()
            {
                base.AfterOpenPlugIn();

                // This subscription is paired with the unsubscription in BeforeClosePlugIn; if
                // either one is removed, the handler is leaked or registered twice.
                DevicePathChanged += OnDevicePathChanged;

                // The command name must match exactly the one used in UnregCommandHandler.
                DataManager.RegCommandHandler("RestartController", RestartController);
            }

            /// <summary>
            /// Called by the method <c>ClosePlugIn</c> before the plugin will be closed. Implements the method <c>ClosePlugIn</c> in the plugin base class. 
            /// </summary>
            protected override void BeforeClosePlugIn()
            {
                DevicePathChanged -= OnDevicePathChanged;

                DataManager.UnregCommandHandler("RestartController", RestartController);

                base.BeforeClosePlugIn();
            }

            /// <summary>
            /// laedt die Daten vom Geraet in die PlugIn-Inc-Dateien
            /// </summary>
            protected override void Upload()
            {
                try
                {
                    // The Uploading flag is reset in finally so it never stays set if base.Upload
                    // throws.
                    Params.CmmoBase.Plugin.Configuration.Uploading.Value = true;

                    base.Upload();

                    // Project identifier, change tracking, sync state and restart reason are
                    // adopted only after a successful upload, so a failed upload leaves the
                    // project marked as it was.
                    if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
                    {
                        Params.CmmoBase.Data.ProjectIdentifier.Value = Params.CmmoBase.Device.ProjectIdentifier.Value;
                        ((CmmoBaseDataManager)DataManager).DataChangeObserver.ResetDataChanged();

                        Params.CmmoBase.Plugin.Configuration.Synchronized.Value = true;
                        Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.None;
                    }
                }
                finally
                {
                    Params.CmmoBase.Plugin.Configuration.Uploading.Value = false;
                }
            }

            /// <summary>
            /// Syncs the devicce to the pc.
            /// </summary>
            protected override void Sync()
            {
                if (CheckIfDownloadIsPossible())
                {
                    try
                    {
                        // Device and project values are captured before anything is written,
                        // because CheckRestartIsRequired compares them with the device values read
                        // afterwards. They must be taken here, before base.Sync changes either
                        // side.
                        _controlInterfaceDeviceBeforeDownloadSync = (uint)Params.CmmoBase.Device.Configuration.Controller.ControlInterface.Value;
                        _controlInterfacePlugInBeforeDownloadSync = (uint)Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value;
                        _profileDeviceBeforeDownloadSync = (uint)Params.CmmoBase.Device.Controller.Fieldbus.Profile.Value;
                        _profilePlugInBeforeDownloadSync = (uint)Params.CmmoBase.Data.Controller.Fieldbus.Profile.Value;
                        _modbusPortDeviceBeforeDownloadSync = (uint)Params.CmmoBase.Device.Controller.Fieldbus.ModbusTCP.Port.Value;
                        _modbusPortPlugInBeforeDownloadSync = (uint)Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Port.Value;
                        _modbusTimeoutDeviceBeforeDownloadSync = (uint)Params.CmmoBase.Device.Controller.Fieldbus.ModbusTCP.Timeout.Value;
                        _modbusTimeoutPlugInBeforeDownloadSync = (uint)Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value;

                        // Syncing is reset in finally. Note that the snapshot above is taken
                        // before this flag is set.
                        Params.CmmoBase.Plugin.Configuration.Syncing.Value = true;

                        // The base transfer and the hidden parameters are bracketed by
                        // StartBlockTransfer and EndBlockTransfer so they go out as one block.
                        // EndBlockTransfer is not in a finally, so an exception from base.Sync
                        // skips it.
                        DataManager.SendCommand("StartBlockTransfer", CommandEventArgs.Empty);
                        {
                            base.Sync();

                            DataManager.SendCommand("DownloadHiddenParameters", CommandEventArgs.Empty);
                        }
                        DataManager.SendCommand("EndBlockTransfer", CommandEventArgs.Empty);

                        DataManager.SendCommand("UpdateProjectIdentifier", CommandEventArgs.Empty);

                        CheckRestartIsRequired();

                        DataManager.SendCommand("UpdateConfigurationPage", CommandEventArgs.Empty);
                        DataManager.SendCommand("UpdateFieldbusPage", CommandEventArgs.Empty);
                    }
                    finally
                    {
                        Params.CmmoBase.Plugin.Configuration.Syncing.Value = false;
                    }
                }
            }

            /// <summary>
            /// laedt die Daten in das Geraet
            /// </summary>
            protected override void Download()
            {
                if (CheckIfDownloadIsPossible())
                {
                    // Same snapshot as in Sync, taken before base.Download writes to the device.
                    // CheckRestartIsRequired reads these fields, so it gives meaningful results
                    // only after one of these two methods has filled them.
                    _controlInterfaceDeviceBeforeDownloadSync = (uint)Params.CmmoBase.Device.Configuration.Controller.ControlInterface.Value;
                    _controlInterfacePlugInBeforeDownloadSync = (uint)Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value;
                    _profileDeviceBeforeDownloadSync = (uint)Params.CmmoBase.Device.Controller.Fieldbus.Profile.Value;
                    _profilePlugInBeforeDownloadSync = (uint)Params.CmmoBase.Data.Controller.Fieldbus.Profile.Value;
                    _modbusPortDeviceBeforeDownloadSync = (uint)Params.CmmoBase.Device.Controller.Fieldbus.ModbusTCP.Port.Value;
                    _modbusPortPlugInBeforeDownloadSync = (uint)Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Port.Value;
                    _modbusTimeoutDeviceBeforeDownloadSync = (uint)Params.CmmoBase.Device.Controller.Fieldbus.ModbusTCP.Timeout.Value;
                    _modbusTimeoutPlugInBeforeDownloadSync = (uint)Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value;

                    // Same block bracket as in Sync. The hidden parameters must be sent before
                    // EndBlockTransfer to be part of the same block.
                    DataManager.SendCommand("StartBlockTransfer", CommandEventArgs.Empty);
                    {
                        base.Download();

                        DataManager.SendCommand("DownloadHiddenParameters", CommandEventArgs.Empty);
                    }
                    DataManager.SendCommand("EndBlockTransfer", CommandEventArgs.Empty);

                    DataManager.SendCommand("UpdateProjectIdentifier", CommandEventArgs.Empty);

                    CheckRestartIsRequired();
                }
            }

            /// <summary>
            /// Is called after the download process has been finished
            /// </summary>
            protected override void AfterDownload()
            {
                base.AfterDownload();
                // The fieldbus status is read again after every download so that later comparisons
                // with the runtime values use current data.
                DataManager.SendCommand("ReadFieldbusStatus", CommandEventArgs.Empty);
            }

            /// <summary>
            ///  erzeugt ein PrintManager Objekt
            /// </summary>
            protected override PrintManager CreatePrintManager()
            {
                return new CmmoBasePrintManager();
            }

            /// <summary>
            /// Is called after the upload cloned with all values that are valid for all devices
            /// </summary>
            protected override void AfterUploadToVariableCollectionClone()
            {
                base.AfterUploadToVariableCollectionClone();

                string deviceType = ParamsClone.Drives.Device.Data.DeviceName.Value;
                // The device name from the uploaded clone is written into the global clone
                // variable that belongs to this device instance.
                DrivesDataManager.GlobalVariablesClone[Params.System.DeviceInstanceName.FullName].Value = deviceType;
            }

            /// <summary>
            /// Cyclic calls are kept before store
            /// </summary>
            protected override bool RemoveAllCyclicCallsBeforeStore
            {
                get
                {
                    // [MEBP-45739] we should not remove all cyclic calls at store because the
                    // database is not available and the commands can have no effect.
                    return false;
                }
            }
        #endregion Virtual Methods

        #region Methods
            private void SetTracePaths()
            {
                // create default TORNETOR data trace path if not exists
                string tornetorDataTracePath = Path.Combine(DevicePath, "TraceData");
                // A failure to create the folder is ignored. The paths are assigned even if the
                // folder does not exist.
                if (!Directory.Exists(tornetorDataTracePath))
                {
                    try
                    {
                        Directory.CreateDirectory(tornetorDataTracePath);
                    }
                    catch
                    {
                        // exception can not be handled in this situation
                    }
                }

                Params.CmmoBase.Plugin.Trace.DataPath.Value = tornetorDataTracePath;
                Params.CmmoBase.Plugin.Trace.PersistencePath.Value = DevicePath;
            }

            /// <summary>
            /// Checks if the "EnableOperation" of the device is active and if it won't be inactivated the download 
            /// or store operation will be canceled.
            /// </summary>
            /// <param name="messageTranslationKey">translation key of a string that says why the disabling of 
            /// the "EnableOperation" is necessary</param>
            /// <returns>true if the "EnableOperation" is not active</returns>
            private bool CheckIfEnableIsInactive(string messageTranslationKey)
            {
                DrivesCommManager.ExecuteSyncMethod("ReadStatus");

                // Status is read fresh just above, so this decision uses the current device state,
                // not a cached value.
                if(Params.Drives.Device.Status.EnableOperation.Value)
                {
                    if(DrivesGuiManager.ShowMessageBox(messageTranslationKey, Translations.DialogDisableEnableOperationTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        DrivesDataManager.SetEnableOperationInDevice(false);

                        DrivesCommManager.ExecuteSyncMethod("ReadDeviceBrakeUnlockDelay");
                        // The wait is the brake unlock delay read from the device, assumed to be
                        // in milliseconds, plus a fixed second, polled in 10 ms steps. For
                        // example, an UnlockDelay of 500 gives 100 + 50 = 150 tries, about 1.5 s,
                        // before giving up. A larger delay means more tries, so a very large value
                        // blocks the calling thread for a long time.
                        int tryCount = (int)(100d + Params.CmmoBase.Device.Motor.BrakeControl.UnlockDelay.Value / 10d);
                        for(int i = 0; i < tryCount ;i++)
                        {
                            DrivesCommManager.ExecuteSyncMethod("ReadStatus");

                            if(!Params.Drives.Device.Status.EnableOperation.Value)
                            {
                                break;
                            }

                            Thread.Sleep(10);
                        }

                        //if "Enable Operation" is still active after all tries Download and Store will be cancelled
                        if(Params.Drives.Device.Status.EnableOperation.Value)
                        {
                            DrivesGuiManager.ShowMessageBox(Translations.DialogDisableEnableOperationFailed.ID, Translations.DialogDisableEnableOperationTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // The desired enable state is cleared only when disabling actually
                            // succeeded, so it is not changed when the attempt fails.
                            Params.Drives.Plugin.Configuration.EnableOperationDesired.Value = false;
                        }                            
                    }
                }

                // The result is based on the device status, not on the dialog answer. Choosing
                // Cancel while enabled returns false, and so does a timeout.
                return !Params.Drives.Device.Status.EnableOperation.Value;
            }

            /// <summary>
            /// Führt den Befehl RestartController aus.
            /// </summary>
            /// <param name="askUser">ja, wenn der User gefragt werden soll.</param>
            private void RestartController(bool askUser)
            {
                // A restart is allowed only when the connection is active. When the device is
                // online, the TORNETOR control and enable checks must pass first; when it is offline,
                // the restart command is sent without these checks.
                if(Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active)
                {
                    var answer = DialogResult.Yes;

                    if(askUser)
                    {
                        answer = DrivesGuiManager.ShowMessageBox(
                            Translations.DialogRestartControllerQuestion.ID,
                            Translations.DialogRestartControllerTitle.ID,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);
                    }

                    if(DialogResult.Yes == answer)
                    {
                        if(Params.Drives.Device.Status.Online.Value)
                        {
                            if(CheckRestartControllerIsPossible())
                            {
                                ((CmmoBaseCommManager)CommManager).RestartController();
                            }
                        }
                        else
                        {
                            ((CmmoBaseCommManager)CommManager).RestartController();
                        }
                    }
                }
                else
                {
                    DrivesGuiManager.ShowMessageBox(
                       Translations.DialogRestartControllerNotPossibleInPassiveConnectionStatus.ID,
                       Translations.DialogErrorMessagesTitle.ID,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Prüft, ob der Befehl RestoreFactorySettings überhaupt ausgeführt werden kann.
            /// </summary>
            /// <returns>True, falls RestoreFactorySettings ausgeführt werden kann.
            /// </returns>
            public bool CheckRestoreFactorySettingsIsPossible()
            {
                if(CheckIfTornetorControlIsActive(Translations.DialogEnableTornetorControlRestoreFactorySettings.ID))
                {
                    return CheckIfEnableIsInactive(Translations.DialogDisableEnableOperationRestoreFactorySettings.ID);
                }
                
                return false;
            }

            /// <summary>
            /// Prüft, ob der Befehl RestoreDeviceData überhaupt ausgeführt werden kann.
            /// </summary>
            /// <returns>True, falls RestoreDeviceData ausgeführt werden kann.
            /// </returns>
            public bool CheckRestoreDeviceDataIsPossible()
            {
                // This uses the same translation keys as the factory-settings check, so the user
                // sees the factory-settings texts here.
                if (CheckIfTornetorControlIsActive(Translations.DialogEnableTornetorControlRestoreFactorySettings.ID))
                {
                    return CheckIfEnableIsInactive(Translations.DialogDisableEnableOperationRestoreFactorySettings.ID);
                }

                return false;
            }

            /// <summary>
            /// Prüft, ob der Befehl RestartController überhaupt ausgeführt werden kann.
            /// </summary>
            /// <returns>True, falls RestartController ausgeführt werden kann.
            /// </returns>
            public bool CheckRestartControllerIsPossible()
            {
                if (CheckIfTornetorControlIsActive(Translations.DialogEnableTornetorControlRestartController.ID))
                {
                    return CheckIfEnableIsInactive(Translations.DialogDisableEnableOperationRestartController.ID);
                }

                return false;
            }

            /// <summary>
            /// Prüft, ob der Befehl FirmwareUpdate überhaupt ausgeführt werden kann.
            /// </summary>
            /// <returns>True, falls FirmwareUpdate ausgeführt werden kann.
            /// </returns>
            public bool CheckFirmwareUpdateIsPossible()
            {
                if (CheckIfTornetorControlIsActive(Translations.DialogEnableTornetorControlFirmwareUpdate.ID))
                {
                    return CheckIfEnableIsInactive(Translations.DialogDisableEnableOperationFirmwareUpdate.ID);
                }

                return false;
            }

            /// <summary>
            /// Prüft, ob der Befehl AcknowledgeErrorIsPossible überhaupt ausgeführt werden kann.
            /// </summary>
            /// <returns>True, falls AcknowledgeErrorIsPossible ausgeführt werden kann.
            /// </returns>
            public bool CheckAcknowledgeErrorIsPossible()
            {
                return CheckIfTornetorControlIsActive(Translations.DialogEnableTornetorControlAcknowledgeError.ID);
            }

            /// <summary>
            /// Prüft, ob in einem Gerät, in welches das Projekt geladen werden soll, der Neustart-Parameter gesetzt ist
            /// und setzt dann den Neustart-Parameter des Projekts entsprechend.
            /// </summary>
            public bool CheckRestartIsRequired()
            {
                // The error-management changed flag and the control interface configuration are
                // refreshed first, because everything below reads device values that must reflect
                // the state after the transfer.
                DrivesCommManager.ExecuteSyncMethod("ReadErrorManagementChangedStatus");
                DataManager.SendCommand("ReadExcmConfiguration", CommandEventArgs.Empty);

                uint controlInterfaceDeviceAfterDownload = (uint)Params.CmmoBase.Device.Configuration.Controller.ControlInterface.Value;
                // A changed control interface takes priority over every fieldbus-specific reason.
                // The fieldbus checks below run only when the interface itself was not changed.
                bool plugInRestartRequestedChanged = isRestartRequired(_controlInterfaceDeviceBeforeDownloadSync, _controlInterfacePlugInBeforeDownloadSync, controlInterfaceDeviceAfterDownload);

                if (plugInRestartRequestedChanged)
                {
                    Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.ControlInterface;
                }
                else
                {
                    switch (Params.CmmoBase.Device.Configuration.Controller.ControlInterface.Value)
                    {
                        case CMMOBaseVarsT.ControlInterfacesEnum.CANopen:

                            // For CANopen, the configured baud rate and node id are compared with
                            // the values the fieldbus is currently running with. A difference
                            // means the new setting only takes effect after a restart. Baud rate
                            // wins over node id, and node id wins over profile.
                            if(Params.CmmoBase.Device.Controller.Fieldbus.CanOpen.Baudrate.Value != Params.CmmoBase.Runtime.FieldbusStatus.CanOpen.Baudrate.Value)
                            {
                                Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.CanOpenBaudrate;
                            }
                            else if(Params.CmmoBase.Device.Controller.Fieldbus.CanOpen.CanID.Value != Params.CmmoBase.Runtime.FieldbusStatus.CanOpen.CanID.Value)
                            {
                                Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.CanOpenNodeId;
                            }
                            else
                            {
                                uint profileDeviceAfterDownload = (uint)Params.CmmoBase.Device.Controller.Fieldbus.Profile.Value;
                                bool changed = isRestartRequired(_profileDeviceBeforeDownloadSync, _profilePlugInBeforeDownloadSync, profileDeviceAfterDownload);
                                if (changed)
                                {
                                    Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.Profile;
                                }
                            }
                            break;

                        // Digital I/O has no fieldbus settings, so no restart reason is added
                        // here.
                        case CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo:
                            break;

                        case CMMOBaseVarsT.ControlInterfacesEnum.Modbus:

                            uint modbusPortDeviceAfterDownload = (uint)Params.CmmoBase.Device.Controller.Fieldbus.ModbusTCP.Port.Value;
                            uint modbusTimeAfterDownload = (uint)Params.CmmoBase.Device.Controller.Fieldbus.ModbusTCP.Timeout.Value;

                            bool modbusProfileChanged = isRestartRequired(_profileDeviceBeforeDownloadSync, _profilePlugInBeforeDownloadSync, (uint)Params.CmmoBase.Device.Controller.Fieldbus.Profile.Value);
                            bool modbusTimeoutChanged = isRestartRequired(_modbusTimeoutDeviceBeforeDownloadSync, _modbusTimeoutPlugInBeforeDownloadSync, modbusTimeAfterDownload);
                            bool modbusPortChanged = isRestartRequired(_modbusPortDeviceBeforeDownloadSync, _modbusPortPlugInBeforeDownloadSync, modbusPortDeviceAfterDownload);

                            // Only one reason is recorded, in the order profile, timeout, port,
                            // even if several of them changed.
                            if (modbusProfileChanged)
                            {
                                Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.Profile;
                            }
                            else if (modbusTimeoutChanged)
                            {
                                Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.ModbusTimeout;
                            }
                            else if (modbusPortChanged)
                            {
                                Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.ModbusPort;
                            }
                            break;

                        default:
                            // Any control interface other than CANopen, digital I/O or Modbus
                            // makes this method throw. Sync and Download then stop before the page
                            // updates, and only Sync resets its flag in a finally.
                            throw new ArgumentOutOfRangeException();
                    }
                }

                //MEBP-50125 warning at download when GUI and errormanagement and controlinterface change
                var title = "";
                var msg = "";
                var showWarning = false;
                // A changed error management overrides any reason set above and uses its own
                // dialog text. The other warning is shown only if a restart reason is already set.
                if(Params.CmmoBase.Device.Status.ErrorManagementChanged.Value)
                {
                    showWarning = true;
                    Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.ErrorManagement;
                    title = Translations.DialogErrormanagementChangedTitle.ID;
                    msg = Translations.DialogErrormanagementChangedMessage.ID;
                }
                else if(Params.CmmoBase.Plugin.Configuration.RestartParameter.Value != CMMOBaseVarsT.RestartParametersEnum.None)
                {
                    showWarning = true;
                    title = Translations.DialogControlInterfaceChangedTitle.ID;
                    msg = Translations.DialogControlInterfaceChangedMessage.ID;
                }

                if(showWarning)
                {
                    var result = DrivesGuiManager.ShowMessageBox(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if(result == DialogResult.Yes)
                    {
                        // After the user agrees, the pending reason is cleared before storing and
                        // restarting, so the restart is not requested again.
                        Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.None;

                        // Error code 11 is acknowledged with AcknowledgeErrorLogin set only around
                        // the command, so the flag is never left set afterwards.
                        if(Params.Drives.Device.Data.ErrorCode.Value == 11)
                        {
                            Params.CmmoBase.Plugin.Configuration.AcknowledgeErrorLogin.Value = true;
                            DataManager.SendCommand("AcknowledgeErrorCommand", CommandEventArgs.Empty);
                            Params.CmmoBase.Plugin.Configuration.AcknowledgeErrorLogin.Value = false;
                        }

                        Store(false);

                        // The controller is restarted only if the store succeeded; if data still
                        // needs storing, a restart would lose it. RestartController(false) skips
                        // the confirmation question because the user has already answered Yes.
                        if(!DrivesDataManager.StoreNecessary)
                        {
                            RestartController(false);
                        }
                    }
                    // True means a warning was shown, whether or not the user chose to restart.
                    return true;
                }

                return false;
            }

            /// <summary>
            /// update trace paths on device path changed
            /// </summary>
            /// <param name="sender">the sender</param>
            /// <param name="e">e.</param>
            private void OnDevicePathChanged(object sender, EventArgs e)
            {
                SetTracePaths();
            }

            /// <summary>
            /// Ruft einen befehl auf, der das Gerät resettet.
            /// </summary>
            /// <param name="sender">die Klasse, die den Befehl angefordert hat.</param>
            /// <param name="args">weitere argumente</param>
            private void RestartController(string sender, CommandEventArgs args)
            {
                RestartController(true);
            }

            /// <summary>
            /// Prüft ob einer der beiden Werte zwischen Download und Firmware geändert werden muss.
            /// </summary>
            /// <param name="deviceValueBeforeDownload">Device Wert vor Download.</param>
            /// <param name="projectValueBeforeDownload">Projekt Wert vor Download.</param>
            /// <param name="deviceValueAfterDownload">Device Wert nach Download.</param>
            private bool isRestartRequired(uint deviceValueBeforeDownload, uint projectValueBeforeDownload, uint deviceValueAfterDownload)
            {
                bool restartRequired = false;

                // nur bei einem Projektwechsel muss ein Restart des cMMO-Geräts durchgeführt werden
                if (deviceValueBeforeDownload != projectValueBeforeDownload)
                {
                    if (projectValueBeforeDownload == deviceValueAfterDownload)
                    {
                        restartRequired = true;
                    }
                }

                return restartRequired;
            }

        #endregion Methods
    }
}
