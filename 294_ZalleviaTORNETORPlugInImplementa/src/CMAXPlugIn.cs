/*
 * Configures a drive-parametrization plugin by plugging device-specific GUI, communication, data,
 * defaults and logic managers into the DrivesPlugin base, registering its tree-view images and
 * setting trace and firmware paths under DevicePath. Download, Upload and Sync each wrap the base
 * operation in the same way: set the data manager's synchronizing flag and a runtime mode flag,
 * send a stop command, run the base operation, clear the flags, then act on
 * LastUploadDownloadSyncStoreOperationSucceeded. That success flag, together with TORNETOR
 * control, decides whether the next Download may send only changed pages through PartialDownload.
 * A family of Check… methods guards device actions. They ask the user to grant TORNETOR control,
 * resolve a firmware-version conflict, switch enable operation off and, for identification
 * parameters, compare identification data with the project. Each step can stop the action by
 * returning false.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationInterfaces;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// The CMAX parametrization plugin
    /// </summary>
    public class CMAXPlugIn : DrivesPlugin
    {
        #region Constructors

        /// <summary>
        /// Only the device family name is set at construction; managers, images and paths are set
        /// up by the overrides below.
        /// </summary>
        public CMAXPlugIn()
        {
            SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.CMAX");
        }


        #endregion


        /// <summary>
        /// Other members cast CommManager, GUIManager and DataManager back to these concrete CMAX
        /// types, so each factory must keep returning them. The GUI and communication managers
        /// receive this plugin; the data manager is created without it.
        /// </summary>
        protected override GUIManager CreateGuiManager() { return new CMAXGuiManager(this); }
        protected override CommManager CreateCommManager() { return new CMAXCommManager(this); }
        protected override DataManager CreateDataManager() { return new CMAXDataManager(); }

        protected override Boolean AllowUploadOnlySync { get { return true; } }


        /// <summary>
        /// Each image is registered under its exact manifest resource name, which also serves as
        /// its key. The first three are read directly as Image objects from the resource stream. If
        /// a name matches no embedded resource, GetManifestResourceStream returns null instead of a
        /// stream.
        /// </summary>
        protected override void AddTreeViewImages()
        {
            // parametrization
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Offline.bmp",                   System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Offline.bmp")));
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Online.bmp",                    System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Online.bmp")));
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Online.Lock.bmp",               System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Online.Lock.bmp")));

            // From here on, each image uses the overload that takes the assembly, the resource
            // name and Magenta instead of a loaded Image. Each item has a normal and an Error
            // variant, and some also have a MassInfo variant.
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Controller.bmp",                        Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Controller.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Controller.Error.bmp",                  Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Controller.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Axis.bmp",                              Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Axis.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Axis.Error.bmp",                        Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Axis.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Configuration.bmp",                     Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Configuration.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Configuration.Error.bmp",               Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Configuration.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.bmp",                   Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.Error.bmp",             Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.MassInfo.bmp",          Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.MassInfo.bmp", System.Drawing.Color.Magenta);

            // identification
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.bmp",                             Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.Error.bmp",                       Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.MassInfo.bmp",                    Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.MassInfo.bmp", System.Drawing.Color.Magenta);

            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Measure.bmp",                           Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Measure.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Measure.Error.bmp",                     Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Measure.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.bmp",                               Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.Error.bmp",                         Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.MassInfo.bmp",                      Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.MassInfo.bmp", System.Drawing.Color.Magenta);

            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.bmp",                            Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.Error.bmp",                      Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.MassInfo.bmp",                   Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.MassInfo.bmp", System.Drawing.Color.Magenta);

            // diagnostic
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ControllerData.bmp",                    Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ControllerData.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ControllerData.Error.bmp",              Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ControllerData.Error.bmp", System.Drawing.Color.Magenta);

            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.bmp",                      Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.Error.bmp",                Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.MassInfo.bmp",             Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.MassInfo.bmp", System.Drawing.Color.Magenta);

            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Options.bmp",                           Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Options.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Options.Error.bmp",                     Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Options.Error.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.TraceConfig.bmp",                       Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.TraceConfig.bmp", System.Drawing.Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.TraceConfig.Error.bmp",                 Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.TraceConfig.Error.bmp", System.Drawing.Color.Magenta);
            // Grafic is the only entry registered without an Error variant.
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Grafic.bmp",                            Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Grafic.bmp", System.Drawing.Color.Magenta);
        }

        /// <summary>
        /// The base initialization runs first, so Params and DevicePath are available for the path
        /// setup that follows. The two path setters run again from OnDevicePathChanged, but the
        /// position tables are numbered only here.
        /// </summary>
        protected override void AfterInitializePlugIn()
        {
            base.AfterInitializePlugIn();
            SetTracePaths();
            SetProjectFirmwareVersionPath();
            // Only axes 0 and 1 are numbered, so the code relies on Params.CMAX.Axis holding at
            // least two axes.
            InitializePositionTable(0);
            InitializePositionTable(1);
        }

        /// <summary>
        /// Creates DevicePath\TraceData if it is missing and points the trace data path there.
        /// CreateDirectory does nothing when the folder already exists. Trace persistence uses
        /// DevicePath itself, and export uses the user's personal documents folder. Example: a
        /// DevicePath of D:\Proj\Dev gives D:\Proj\Dev\TraceData.
        /// </summary>
        private void SetTracePaths()
        {
            String tracePath = System.IO.Path.Combine(DevicePath, "TraceData");
            System.IO.Directory.CreateDirectory(tracePath);

            Params.Trace.TraceDataPath.Value = tracePath;
            Params.Trace.TracePersistencePath.Value = DevicePath;
            // The file-name proposal is rewritten with this fixed value each time the paths are
            // set, which replaces any value the parameter held before.
            Params.Trace.TraceDataFileProposalName.Value = "CMAX0176";
            Params.Trace.ExportPath.Value = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// Only the path DevicePath\Firmware is stored. Unlike the trace folder, no directory is
        /// created here.
        /// </summary>
        private void SetProjectFirmwareVersionPath()
        {
            Params.Runtime.Plugin.ProjectFirmwareVersionPath.Value = System.IO.Path.Combine(DevicePath, "Firmware");
        }

        /// <summary>
        /// Gives the rows 1-based numbers: row 0 gets 1, row 1 gets 2, and so on up to GetCount()
        /// rows. An empty table is left untouched.
        /// </summary>
        private void InitializePositionTable(int axisIndex)
        {
            for (int n = 0; n < Params.CMAX.Axis[axisIndex].PositionTable.GetCount(); ++n)
            {
                Params.CMAX.Axis[axisIndex].PositionTable[n].Number.Value = n + 1;
            }
        }

        protected override DefaultsManager CreateDefaultsManager() { return new CMAXDefaultsManager(); }

        protected override Logic CreateLogic() { return new CMAXLogic(); }

        /// <summary>
        /// Takes one of two routes. When the device allows a partial download, only changed pages
        /// are sent, and only if IsDownloadNeeded. Otherwise a full base download runs, framed by
        /// the synchronizing and Downloading flags and a stop command. PartialDownloadPossible is
        /// recomputed only on the full route.
        /// </summary>
        protected override void Download()
        {
            if (Params.Runtime.Device.PartialDownloadPossible.Value)
            {
                if (IsDownloadNeeded)
                {
                    // PartialDownload sets the success flag itself. It starts at false and becomes
                    // true only when the transfer was not cancelled and the device is still
                    // online.
                    PartialDownload();

                    // if the syncing is inside, this is ready
                    if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
                    {
                        ((CMAXCommManager)CommManager).UpdateProjectIdentifier();
                        ((CMAXDataManager)DataManager).PageDataChangeObserver.ResetDataChanged();
                    }
                }
                else
                {
                    // Nothing changed since the last reset of the page observer, so success is
                    // reported without contacting the device.
                    Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = true;
                }
            }
            else
            {
                ((CMAXDataManager)DataManager).SetSynchronizing(true);
                // The Downloading mode flag is raised before the stop command and cleared right
                // after base.Download returns. The data manager's synchronizing flag brackets the
                // same span.
                Params.Runtime.Mode.Downloading.Value = true;
                CommManager.ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
                // The flag is cleared before the base download, so afterwards it reads true only
                // if the base download set it.
                Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = false;
                // TORNETOR control is remembered before the download. If the download fails, control
                // that the download itself acquired can then be handed back, while control the
                // user already held is kept.
                bool storedTORNETORControl = Params.Drives.Device.Status.TORNETORControl.Value;

                base.Download();

                Params.Runtime.Mode.Downloading.Value = false;
                ((CMAXDataManager)DataManager).SetSynchronizing(false);

                // if the download is sucessfully then reset DownloadRequired
                if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
                {
                    // After a successful full download, DownloadRequired is cleared and the
                    // project identifier is refreshed. The page observer is also reset, so
                    // IsDownloadNeeded stays false until a page changes again.
                    Params.Runtime.DownloadRequired.Value = false;
                    ((CMAXCommManager)CommManager).UpdateProjectIdentifier();
                    ((CMAXDataManager)DataManager).PageDataChangeObserver.ResetDataChanged();
                }
                else
                {
                    if (!storedTORNETORControl && Params.Drives.Device.Status.TORNETORControl.Value)
                        ((CMAXDataManager)DataManager).SetTORNETORControlInDevice(false);
                }

                // The next Download may be partial only if this one succeeded and control is still
                // held. Example: success with control lost gives false, so the next Download takes
                // the full route again.
                Params.Runtime.Device.PartialDownloadPossible.Value = Params.Drives.Device.Status.TORNETORControl.Value && Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;

                // The success variable itself is passed as the command argument. The partial route
                // instead sends AfterSynchronizeCommand with empty arguments from inside
                // PartialDownload.
                DrivesDataManager.SendCommand("AfterSynchronizeCommand", new CommandEventArgs(Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded));
            }
        }

        /// <summary>
        /// The steps run in order and stop at the first refusal: base requirements, then enable
        /// operation switched off (possibly after asking the user), then the identification
        /// comparison. The last step reads from the device and may offer to reset identification. A
        /// refusal at any step returns false, and no later dialog is shown.
        /// </summary>
        protected override bool CheckIfDownloadIsPossible()
        {
            // first check base requirements
            if (base.CheckIfDownloadIsPossible())
            {
                // Disable enable operation generally
                if (CheckIfEnableIsInactive(Translations.MessageDialogDisableEnableOperationForDownload.ID))
                {
                    return CheckIfNotIdentified();
                }
            }

            return false;
        }

        /// <summary>
        /// Only an Unrestricted base result is refined. It stays Unrestricted only if enable
        /// operation ends up inactive and control, including the firmware check, is active;
        /// otherwise it becomes Cancel. Any other base result is passed through unchanged.
        /// </summary>
        protected override SyncAccessResult CheckSyncAccess()
        {
            SyncAccessResult result = base.CheckSyncAccess();
            if (result == SyncAccessResult.Unrestricted)
            {
                // Disable enable operation generally
                if (CheckIfEnableIsInactive(Translations.MessageDialogDisableEnableOperationForSync.ID))
                {
                    // get write permission if necessary
                    if (CheckIfTornetorControlIsActive())
                        return SyncAccessResult.Unrestricted;
                }   // end if
                return SyncAccessResult.Cancel;
            }

            return result;
        }

        /// <summary>
        /// This is nearly the same as in the base, but over CMAX control should also checked
        /// </summary>
        /// <param name="messageTranslationKey">translation text for message</param>
        /// <returns>control is active (true) or not (false)</returns>
        private bool CmaxCheckIfTornetorControlIsActive(String messageTranslationKey)
        {
            // This runs the base TORNETOR-control check first. The firmware comparison only matters
            // when control was actually obtained.
            bool controlActive = base.CheckIfTornetorControlIsActive(messageTranslationKey);
            // The firmware comparison is evaluated even when control was refused, but its result
            // only matters when controlActive is true.
            bool isValidFirmwareVersion = CMAXLogic.IsValidFirmwareVersion(Params.CMAX.Info.FirmwareVersion.Value, Params.CMAX.Configuration.ProjectFirmwareVersion.TextValue);
            // if control was active but firmware version differs then ask again
            if (controlActive && !isValidFirmwareVersion)
            {
                // it's important that the command handling is safety
                CommandEventArgs args = CommandEventArgs.Empty;
                CommManager.ServiceProvider.SendCommand("ShowFirmwareConflictDialogCommand", args);
                // The command handler's choice is read from args.ReturnValue after the dialog
                // command returns. Two choices keep control, and every other choice returns false.
                switch ((FirmwareConflictDialog.ActionType)args.ReturnValue)
                {
                    case FirmwareConflictDialog.ActionType.DownloadProjectFirmware:
                        // Opens the firmware dialog and refuses for now, so the caller's action
                        // does not run. The user has to retry after the firmware download.
                        CommManager.ServiceProvider.SendCommand("ShowFirmwareDialogCommand", CommandEventArgs.Empty);
                        // at this point still no control because that has to be tried again
                        return false;
                    case FirmwareConflictDialog.ActionType.SetFirmwareToInstalledVersion:
                        // The project firmware setting takes the device's raw installed version
                        // through IntValue, and the method then returns the granted control.
                        Params.CMAX.Configuration.ProjectFirmwareVersion.IntValue = Params.CMAX.Info.FirmwareVersionRaw.Value;
                        break;
                    case FirmwareConflictDialog.ActionType.SetFirmwareToNotFixed:
                        // The project firmware setting is set to the ControllerFirmwareNotFixed
                        // enum value instead of a version number, and control is returned as
                        // granted.
                        Params.CMAX.Configuration.ProjectFirmwareVersion.Value = CMAXVarsT.FirmwareVersionEnum.ControllerFirmwareNotFixed;
                        break;
                    case FirmwareConflictDialog.ActionType.Nothing:
                    default:
                        // Both an explicit Nothing and any unlisted value refuse control.
                        return false;
                }
            }

            // Reached when there was no conflict or after one of the two Set… choices; the result
            // of the base control check is returned.
            return controlActive;
        }

        /// <summary>
        /// Because this override routes through the CMAX check with the write-action message,
        /// CheckSyncAccess and any other caller of the parameterless check also get the
        /// firmware-conflict handling.
        /// </summary>
        protected override bool CheckIfTornetorControlIsActive()
        {
            return CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForWriteActions.ID);
        }

        protected override void AfterUploadToVariableCollectionClone()
        {
            ((CMAXDataManager)DataManager).SetPositionTableChanged();
            // The position table is marked changed before the base post-upload step runs.
            base.AfterUploadToVariableCollectionClone();
        }

        /// <summary>
        /// Follows the same pattern as the full Download: the synchronizing and Uploading flags are
        /// set, a stop command is sent, the base upload runs and the flags are cleared. This method
        /// neither remembers nor hands back TORNETOR control and sends no AfterSynchronizeCommand.
        /// </summary>
        protected override void Upload()
        {
            ((CMAXDataManager)DataManager).SetSynchronizing(true);
            Params.Runtime.Mode.Uploading.Value = true;
            CommManager.ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);

            base.Upload();

            Params.Runtime.Mode.Uploading.Value = false;
            ((CMAXDataManager)DataManager).SetSynchronizing(false);
            // Applies the same rule as after Download: the next Download may be partial only with
            // control held and a successful upload.
            Params.Runtime.Device.PartialDownloadPossible.Value = Params.Drives.Device.Status.TORNETORControl.Value && Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;

            if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
            {
                // On success, the data now matches the device, so DownloadRequired is cleared and
                // the identifier is refreshed. The check below on the same flag also resets page
                // tracking.
                Params.Runtime.DownloadRequired.Value = false;
                ((CMAXCommManager)CommManager).UpdateProjectIdentifier();
            }
            if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
                ((CMAXDataManager)DataManager).PageDataChangeObserver.ResetDataChanged();
        }

        protected override void Sync()
        {
            ((CMAXDataManager)DataManager).SetSynchronizing(true);
            // The Syncing mode flag and the synchronizing flag are raised before the stop command.
            // The clone variables are initialized before the base sync, and this is the only place
            // that call is made.
            Params.Runtime.Mode.Syncing.Value = true;
            CommManager.ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
            ((CMAXDataManager)DataManager).InitCloneGlobalVariables();
            // Remembered for the same reason as in Download: on failure, control gained during the
            // sync is handed back while control held beforehand is kept.
            bool storedTORNETORControl = Params.Drives.Device.Status.TORNETORControl.Value;

            base.Sync();

            Params.Runtime.Mode.Syncing.Value = false;
            ((CMAXDataManager)DataManager).SetSynchronizing(false);
            // Recomputed before the success branch, so it reflects the control state before any
            // hand-back below.
            Params.Runtime.Device.PartialDownloadPossible.Value = Params.Drives.Device.Status.TORNETORControl.Value && Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;

            // if the sync is sucessfully then reset DownloadRequired
            if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
            {
                // A successful sync clears DownloadRequired, refreshes the identifier and resets
                // page tracking, exactly as a successful download does.
                Params.Runtime.DownloadRequired.Value = false;
                ((CMAXCommManager)CommManager).UpdateProjectIdentifier();
                ((CMAXDataManager)DataManager).PageDataChangeObserver.ResetDataChanged();
            }
            else
            {
                if (!storedTORNETORControl && Params.Drives.Device.Status.TORNETORControl.Value)
                    ((CMAXDataManager)DataManager).SetTORNETORControlInDevice(false);
            }

            // Passes the success variable to listeners, matching the full-download route.
            DrivesDataManager.SendCommand("AfterSynchronizeCommand", new CommandEventArgs(Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded));
        }

        /// <summary>
        /// Empty override, so no store prompt is shown by this plugin.
        /// </summary>
        protected override void AskForStore() { }



        #region CMAX specific operations

        /// <summary>
        /// True when the page observer reports changes since its last ResetDataChanged. That reset
        /// runs after each successful download, upload or sync, and after a successful partial
        /// download.
        /// </summary>
        public Boolean IsDownloadNeeded { get { return ((CMAXDataManager)DataManager).PageDataChangeObserver.IsDataChanged(); } }

        private void PartialDownload()
        {
            // Starts from failure, so every early exit below leaves the operation reported as
            // unsuccessful.
            Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = false;

            CommunicationAdapter[] adapters = ((CMAXGuiManager)GUIManager).GetCommunicationAdapterOfChangedPages();
            // With no changed pages there is no dialog, no command and no undo clearing, and
            // success stays false. Download then skips the identifier update.
            if (adapters.Length > 0)
            {
                // If validation fails, only an error message is shown and success stays false. The
                // undo clearing and AfterSynchronizeCommand after this branch still run.
                if (IsValid())
                {
                    // check for identification/commissioning parameters
                    bool commissioningParameter = false;
                    bool identificationParameter = false;
                    foreach (CommunicationAdapter adapter in adapters)
                    {
                        // Adapters that are not CMAXCommunicationAdapter add nothing to either
                        // flag. The flags are OR-ed, so one commissioning adapter makes the whole
                        // batch a commissioning download. The loop stops at the first
                        // identification adapter, so the commissioning flag then covers only the
                        // adapters seen up to that point.
                        CMAXCommunicationAdapter a = adapter as CMAXCommunicationAdapter;
                        if (a != null)
                        {
                            commissioningParameter |= a.IsCommissioningParameter;
                            identificationParameter |= a.IsIdentificationParameter;
                        }

                        if (identificationParameter)
                            break;
                    }

                    // The stop command is sent before the checks, which may show dialogs and
                    // change enable operation or identification on the device.
                    this.CommManager.ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
                    // The checks get stricter with the parameter kind. Identification parameters
                    // need the full download check with the identification comparison.
                    // Commissioning parameters need the base check plus disabled enable operation.
                    // Anything else only needs TORNETOR control.
                    if (CheckDownloadIsPossible(commissioningParameter, identificationParameter))
                    {
                        // The cancel flag separates a user cancel from a completed transfer. A
                        // cancel leaves success false and StoreNecessary unchanged. Downloading is
                        // cleared in finally, so it is reset on every exit from the try. Only
                        // CancelCommunicationMethodException is caught; other exceptions propagate
                        // after the finally block runs.
                        bool cancel = false;
                        Params.Runtime.Mode.Downloading.Value = true;
                        try
                        {
                            ((CMAXCommManager)DrivesCommManager).PartialDownload(adapters, commissioningParameter);
                        }
                        catch (CancelCommunicationMethodException ex)
                        {
                            logger.InfoFormat("User cancelled the {0}", ex.Message);
                            cancel = true;
                        }
                        finally
                        {
                            Params.Runtime.Mode.Downloading.Value = false;
                        }
                        if (!cancel)
                        {
                            DrivesDataManager.StoreNecessary = true;
                            // Success is judged only by the device still being online after the
                            // transfer. StoreNecessary is set first so that the changed data is
                            // marked as needing to be stored.
                            Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = DrivesCommManager.IsOnline();
                        }   // end if
                    }
                    else
                    {
                        // A check refused or the user declined a dialog, so nothing is sent and
                        // the operation counts as failed.
                        Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = false;
                    }
                }
                else
                {
                    DrivesGuiManager.ShowMessageBox(Translations.MessageDialogValidationErrorsExit.ID, Translations.MessageDialogValidationErrorTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // clear undo queue needed because undo isn't compatible with downloaded data
                UndoRedoManager.Clear();

                // exit diagnostics
                DrivesDataManager.SendCommand("AfterSynchronizeCommand", CommandEventArgs.Empty);
            }   // end if
        }   // PartialDownload

        protected override void AfterOpenPlugIn()
        {
            // The base open runs first. The path handler subscribed next is removed again in
            // BeforeClosePlugIn.
            base.AfterOpenPlugIn();
            DevicePathChanged += new EventHandler(OnDevicePathChanged);
            // For a newly added plugin, both axes take their unit system from the TORNETOR
            // project. DisableAskUser is a counter raised around this block and lowered after it,
            // so nested raises balance out.
            if (Virgin)
            {
                // if plugin is new inside project system of units can be read from TORNETOR project
                ((CMAXGuiManager)GUIManager).DisableAskUser++;
                // UserWantsToReset is set before the unit systems are copied into both axes.
                Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = true;
                SetSystemOfUnitsFromTORNETORProject(0);
                SetSystemOfUnitsFromTORNETORProject(1);
                ((CMAXGuiManager)GUIManager).DisableAskUser--;
            }
            ((CMAXGuiManager)GUIManager).ShowHelpAtFirstPlugInCall();
        }

        protected override void BeforeClosePlugIn()
        {
            // Removing with a new delegate works because delegates for the same target and method
            // compare equal.
            DevicePathChanged -= new EventHandler(OnDevicePathChanged);
            base.BeforeClosePlugIn();
        }

        /// <summary>
        /// "Online" operations don't need to store the data.
        /// </summary>
        protected override void Store(Boolean askUser)
        {
        }

        private VariableCollection GlobalVariables { get { return DrivesDataManager.GlobalVariables; } }

        /// <summary>
        /// Every Params access depends on this cast of the data manager's global variables to
        /// ICMAXVarsT.
        /// </summary>
        private ICMAXVarsT Params { get { return (ICMAXVarsT)DrivesDataManager.GlobalVariables; } }

        /// <summary>
        /// The translation table is cast to the CMAX type so that its entries can be reached by
        /// name; only their IDs are passed to dialogs.
        /// </summary>
        private CMAXTranslationTable Translations { get { return (CMAXTranslationTable)DrivesDataManager.TransTable; } }

        /// <summary>
        /// checks if it is possible to reset the acknowledge error state for all axis
        /// </summary>
        /// <returns></returns>
        public bool CheckAcknowledgeErrorIsPossible()
        {
            // Acknowledging errors needs only control plus the firmware check; enable operation
            // may stay on.
            return CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForAcknowledgeError.ID);
        }   // CheckAcknowledgeErrorPossible

        /// <summary>
        /// When the CMAX application is not running, the method returns true at once with no
        /// control or enable checks. Otherwise it uses the base control check without the firmware
        /// comparison, and then requires enable operation to be off.
        /// </summary>
        public Boolean CheckFirmwareDownloadIsPossible()
        {
            // TAG FIRMWARE-DOWNLOAD-bootloader: allow this operation in bootloader mode
            if (!((CMAXCommManager)CommManager).IsCMAXApplicationRunning())
                return true;

            // check if TORNETOR control is active
            if (CheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForFirmwarDownload.ID))
            {
                // Disable enable operation generally
                return CheckIfEnableIsInactive(Translations.MessageDialogDisableEnableOperationForFirmwarDownload.ID);
            }   // end if

            return false;
        }   // CheckFirmwareDownloadIsPossible

        public bool CheckCommissioningIsPossible()
        {
            // Commissioning, renaming, password change and optimizing each need only control with
            // the firmware check, each with its own message.
            return CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForCommissioning.ID);
        }

        public bool CheckRenamingIsPossible()
        {
            return CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForRenaming.ID);
        }

        public bool CheckChangingPasswordIsPossible()
        {
            return CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForChangingPassword.ID);
        }

        public bool CheckOptimizeIsPossible()
        {
            return CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForOptimizing.ID);
        }

        /// <summary>
        /// check if it is possible to reset the axis data
        /// </summary>
        /// <returns></returns>
        public bool CheckResetDeviceDataIsPossible()
        {
            // Calls the base check directly and so skips the firmware comparison.
            // CheckResetAxisDataIsPossible uses the same message ID but goes through the CMAX
            // check.
            return base.CheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForResetAxisData.ID);
        }   // CheckResetAxisDataPossible

        /// <summary>
        /// check if it is possible to reset the axis data
        /// </summary>
        /// <returns></returns>
        public bool CheckResetAxisDataIsPossible()
        {
            // check if TORNETOR control is active
            if (CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForResetAxisData.ID))
            {
                // Disable enable operation generally
                return CheckIfEnableIsInactive(Translations.MessageDialogDisableEnableOperationForResetAxisData.ID);
            }   // end if

            return false;
        }   // CheckResetAxisDataPossible

        /// <summary>
        /// Check if it is possible to delete the Identification Data
        /// </summary>
        /// <returns></returns>
        public bool CheckDeleteIdentificationDataIsPossible()
        {
            // check if TORNETOR control is active
            if (CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForDeleteIdentificationData.ID))
            {
                // Disable enable operation generally
                return CheckIfEnableIsInactive(Translations.MessageDialogDisableEnableOperationForDeleteIdentificationData.ID);
            }

            return false;
        }   // CheckDeleteIdentificationDataIsPossible

        /// <summary>
        /// Check if it is possible to skip the movement test
        /// </summary>
        /// <returns></returns>
        public bool CheckSkipMovementTestIsPossible()
        {
            // check if TORNETOR control is active
            if (CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForSkipMovementTest.ID))
            {
                // Disable enable operation generally
                return CheckIfEnableIsInactive(Translations.MessageDialogDisableEnableOperationForSkipMovementTest.ID);
            }

            return false;
        }   // CheckSkipMovementTestIsPossible

        /// <summary>
        /// Check if it is possible to reset the movement test data
        /// </summary>
        /// <returns></returns>
        public bool CheckResetMovementTestIsPossible()
        {
            // check if TORNETOR control is active
            if (CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForResetMovementTest.ID))
            {
                // Disable enable operation generally
                return CheckIfEnableIsInactive(Translations.MessageDialogDisableEnableOperationForResetMovementTest.ID);
            }

            return false;
        }   // CheckResetMovementTestIsPossible

        /// <summary>
        /// The strictness depends on the parameter kind, and identification outranks commissioning.
        /// Example: both flags true takes the identification branch.
        /// </summary>
        public bool CheckDownloadIsPossible(bool commissioningParameter, bool identificationParameter)
        {
            if (identificationParameter)
            {
                // The identification branch runs the full check: base requirements, enable
                // operation off and the identification comparison.
                return CheckIfDownloadIsPossible();
            }
            else if (commissioningParameter)
            {
                if (base.CheckIfDownloadIsPossible())
                {
                    return CheckIfEnableIsInactive(Translations.MessageDialogDisableEnableOperationForDownload.ID);
                }
                return false;
            }
            else
            {
                // The branch for other parameters skips the base download check and enable
                // operation. It needs only control with the firmware check and the download
                // message.
                return CmaxCheckIfTornetorControlIsActive(Translations.MessageDialogEnableTornetorControlForDownload.ID);
            }
        }   // end CheckDownloadIsPossible

        /// <summary>
        /// Both axes receive the same value because the project supplies one measurement-system
        /// index, not one per axis.
        /// </summary>
        private void SetSystemOfUnitsFromTORNETORProject(int axisIndex)
        {
            // The system-of-units enum sits one step above the TORNETOR project's zero-based
            // measurement index. Example: index 0 maps to enum value 1. An index of -1 gives 0,
            // and in that case the axis keeps its current unit system.
            CMAXVarsT.SystemOfUnitsEnum guiSystemOfUnit = (CMAXVarsT.SystemOfUnitsEnum)(Params.System.SystemOfMeasurementIndex.Value.IntValue + 1);
            if (guiSystemOfUnit != 0)
            {
                Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.Value = guiSystemOfUnit;
            }
        }

        /// <summary>
        /// Returns whether enable operation is off. If it is on, the user is asked, with Cancel as
        /// the default button. On OK the device is told to switch it off and the flag is read
        /// again; if it is still on, a warning is shown and false is returned. After Cancel, the
        /// last line rereads the flag, which normally still reads true, so false is returned. If it
        /// was off from the start, the method returns true with no dialog.
        /// </summary>
        private bool CheckIfEnableIsInactive(String messageTranslationKey)
        {
            bool enableOperation = DrivesConstants.Params.Drives.Device.Status.EnableOperation.GetValue(DataManager);
            if (enableOperation)
            {
                DialogResult answer = (DrivesGuiManager.ShowMessageBox(messageTranslationKey, Translations.MessageDialogDisableEnableOperationTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2));
                if (answer == DialogResult.OK)
                {
                    DrivesDataManager.SetEnableOperationInDevice(false);

                    if (!DrivesConstants.Params.Drives.Device.Status.EnableOperation.GetValue(DataManager))
                    {
                        return true;
                    }
                    else
                    {
                        DrivesGuiManager.ShowMessageBox(Translations.MessageDialogDisableEnableOperationFailed.ID,
                                                      Translations.MessageDialogDisableEnableOperationFailedTitle.ID,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            return !DrivesConstants.Params.Drives.Device.Status.EnableOperation.GetValue(DataManager);
        }

        private bool CheckIfNotIdentified()
        {
            // if not identified then return true
            DrivesCommManager.ExecuteSyncMethod("ReadIdentificationStatus");
            uint identificationState = Params.Runtime.EnhancedStatus.IdentificationStatus.Value;
            // Bit 0x02 of the status read from the device marks the axis as identified. Example: a
            // status of 3 counts as identified, while 1 or 0 skips the comparison and returns
            // true.
            bool identified = ((identificationState & 0x02) != 0);              // logical "and" to check identification state

            if (identified)
            {
                // Reads the device's identification parameters and compares them with the
                // project's application data, for axis 0 only.
                DrivesCommManager.ExecuteSyncMethod("ReadParameterIdentification");

                // the thresholds: 1 bar supply pressure, 3 for the fitting position
                double supplyPressureDifference = Math.Abs((Params.CMAX.Axis[0].Device.ParameterIdentification.SupplyPressure.Value - Params.CMAX.Axis[0].ApplicationData.SupplyPressure.Value) / Params.CMAX.Axis[0].SystemOfMeasurement.Pressure.Factor.SIFactor.Value);
                double fittingPositionDifference = Math.Abs(Params.CMAX.Axis[0].Device.ParameterIdentification.FittingPosition.Value - Params.CMAX.Axis[0].ApplicationData.FittingPosition.Value);
                const double pressureThreshold = 1e5;
                const double fittingPositionThreshold = 3;
                if ((supplyPressureDifference > pressureThreshold) || (fittingPositionDifference > fittingPositionThreshold))
                {
                    if (DrivesGuiManager.ShowMessageBox(Translations.MessageDialogResetIdentificationForDownload.ID, Translations.MessageDialogResetIdentificationTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        // On OK, an identification reset is requested by command and the download
                        // may go ahead. Cancel, the default button, blocks the download.
                        DrivesDataManager.SendCommand("ResetIdentificationCommand", CommandEventArgs.Empty);
                        return true;
                    }
                    return false;
                }   // end of if ((supplyPressureDifference > pressureThreshold) || (fittingPositionDifference > fittingPositionThreshold))
            }

            return true;
        }   // CheckIfNotIdentified

        private void OnDevicePathChanged(object sender, EventArgs e)
        {
            // Re-derives both paths from the new DevicePath, which creates the TraceData folder
            // there if needed. Position tables and unit systems are left unchanged.
            SetTracePaths();
            SetProjectFirmwareVersionPath();
        }

        /// <summary>
        /// The logger is named after this class's full type name and is used only to note a user
        /// cancel in PartialDownload.
        /// </summary>
        private static readonly Zallevia.Common.Logging.ILogger logger = Zallevia.Common.Logging.LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        #endregion

    }
}
