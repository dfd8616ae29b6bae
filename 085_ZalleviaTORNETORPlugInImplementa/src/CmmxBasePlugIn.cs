/*
 * Adapts the general drives plug-in base to CMMX devices: factory overrides supply CMMX
 * communication, defaults, print and logic objects, and typed properties expose the CMMX data
 * manager's parameters and translations. Upload, download and sync each set a mode flag around the
 * base operation, and clear the download-required flag only when the shared success status ends up
 * true. Download and sync first stop any motion and then require the drive's enable-operation
 * state to be off, reading and writing it over the communication manager and asking the user
 * before disabling it. Trace folders are placed under the device path during initialization and
 * again whenever that path changes while the plug-in is open.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;
using Zallevia.EditorSDK.Data;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using static Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// Abstract, so each concrete CMMX plug-in must at least supply its own Configuration;
    /// everything else here is shared behaviour.
    /// </summary>
    public abstract class CmmxBasePlugIn : DrivesPlugin
    {
        public abstract CmmxPlugInConfiguration Configuration { get; }

        /// <summary>The plug-in's data manager as the CMMX one.</summary>
        public new CmmxBaseDataManager DataManager
        {
            // Hides the base property with a typed view; the explicit cast throws
            // InvalidCastException if the base data manager is not a CmmxBaseDataManager.
            get { return (CmmxBaseDataManager)base.DataManager; }
        }

        /// <summary>
        /// Looked up through the data manager on every access, so it always reflects the manager's
        /// current parameter set rather than a cached copy.
        /// </summary>
        protected ICMMXBaseVarsT Params
        {
            get { return ((CmmxBaseDataManager)DataManager).Params; }
        }


        /// <summary>
        /// Supplies the message and title IDs used by the enable-operation dialogs below.
        /// </summary>
        protected CMMXBaseTranslationTable Translations
        {
            get { return ((CmmxBaseDataManager)DataManager).Translations; }
        }


        /// <summary>
        /// The four Create overrides replace the base defaults with CMMX types; only the comm and
        /// defaults managers receive a reference back to this plug-in.
        /// </summary>
        protected override CommManager CreateCommManager()
        {
            return new CmmxBaseCommManager(this);
        }

        protected override DefaultsManager CreateDefaultsManager()
        {
            return new CmmxBaseDefaultsManager(this);
        }

        protected override PrintManager CreatePrintManager()
        {
            return new CmmxBasePrintManager();
        }

        protected override Logic CreateLogic()
        {
            return new CmmxBaseLogic();
        }


        protected override void AfterInitializePlugIn()
        {
            // This static WinForms switch turns off cross-thread checking for every control in the
            // process, so controls touched from non-UI threads raise no InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;

            base.AfterInitializePlugIn();

            // Runs after the base initialization because it reads DevicePath and writes into
            // Params.
            SetTracePaths();
        }


        protected override void AfterOpenPlugIn()
        {
            base.AfterOpenPlugIn();

            // Subscribed only after the base open and removed before the base close, so each
            // open/close pair attaches exactly one handler and no duplicate calls build up.
            DevicePathChanged += OnDevicePathChanged;
        }


        protected override void BeforeClosePlugIn()
        {
            DevicePathChanged -= OnDevicePathChanged;

            base.BeforeClosePlugIn();
        }


        protected override void AddTreeViewImages()
        {
            // The image key equals the manifest resource name; these first two images are loaded
            // straight from the stream, while the rest pass Color.Magenta as an extra argument. A
            // resource name that does not match the assembly makes the lookup return null and the
            // load fail.
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Offline.bmp", System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Offline.bmp")));
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Online.bmp", System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Online.bmp")));
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Configuration.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Configuration.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.ApplicationData.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.ApplicationData.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Axis.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Axis.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Homing.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Homing.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Measurements.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Measurements.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Controller.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Controller.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.ClosedLoop.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.ClosedLoop.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.PositionTable.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.PositionTable.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Trace.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Trace.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.TraceControl.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.TraceControl.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Jog.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Jog.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Direct.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Direct.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Motor.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Motor.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Messages.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Messages.bmp", Color.Magenta);
            AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Limits.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Limits.bmp", Color.Magenta);
        }


        // Overriden methods...

        protected override void Upload()
        {
            // Reset first so a true left over from an earlier operation cannot clear
            // DownloadRequired at the end.
            Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = false;

            // The Uploading flag is held for the whole check-and-upload sequence and cleared
            // afterwards whether or not the upload ran.
            Params.Runtime.Device.State.Mode.Uploading.Value = true;

            // Unlike download and sync, upload does not override its possibility check here, so no
            // enable-operation check or motion stop happens.
            if (CheckIfUploadIsPossible())
            {
                base.Upload();
            }
            else
            {
                Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = false;
            }

            Params.Runtime.Device.State.Mode.Uploading.Value = false;

            // DownloadRequired is cleared only when the base operation reported success; a refused
            // or failed upload leaves it as it was.
            if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
            {
                Params.Runtime.Device.State.DownloadRequired.Value = false;
            }
        }


        protected override void Download()
        {
            // First stop any motion...
            if (Params.Runtime.Device.State.Mode.Moving.Value)
            {
                // The stop is sent with no argument and its result is not checked before the
                // download proceeds.
                DataManager.SendCommand("StopCommand", null);
            }

            Params.Runtime.Device.State.Mode.Downloading.Value = true;

            // Goes through the override below, which may read and write the drive and show dialogs
            // before the download starts.
            if (CheckIfDownloadIsPossible())
            {
                base.Download();
            }
            else
            {
                Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = false;
            }

            Params.Runtime.Device.State.Mode.Downloading.Value = false;

            // Download does not reset the success flag beforehand, so this test relies on the base
            // download or the refusal branch setting it.
            if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
            {
                Params.Runtime.Device.State.DownloadRequired.Value = false;
            }
        }

        /// <summary>
        /// Same sequence as Download: stop motion, set the Syncing flag, check, run, clear the
        /// flag, then clear DownloadRequired on success.
        /// </summary>
        protected override void Sync()
        {
            // First stop any motion...
            if (Params.Runtime.Device.State.Mode.Moving.Value)
            {
                DataManager.SendCommand("StopCommand", null);
            }

            Params.Runtime.Device.State.Mode.Syncing.Value = true;

            if (CheckIfSyncIsPossible())
            {
                base.Sync();
            }
            else
            {
                Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = false;
            }

            Params.Runtime.Device.State.Mode.Syncing.Value = false;

            if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
            {
                Params.Runtime.Device.State.DownloadRequired.Value = false;
            }
        }


        protected override bool CheckIfDownloadIsPossible()
        {
            // The base check runs first; the drive is queried for enable operation only if it
            // passes, so a refused operation causes no device traffic or dialog.
            bool result = base.CheckIfDownloadIsPossible();

            if (result)
            {
                result = CheckIfEnableOperationDisabled();
            }

            return result;
        }


        /// <summary>
        /// Same two-stage check as for download.
        /// </summary>
        protected override bool CheckIfSyncIsPossible()
        {
            bool result = base.CheckIfSyncIsPossible();

            if (result)
            {
                result = CheckIfEnableOperationDisabled();
            }

            return result;
        }


        protected override void AfterUploadToVariableCollectionClone()
        {
            base.AfterUploadToVariableCollectionClone();

            // Copies the trimmed device name into the clone's instance name, so a device name of "
            // Axis1 " becomes "Axis1".
            string deviceName = ((CmmxBaseDataManager)DataManager).ParamsClone.Drives.Device.Data.DeviceName.Value.Trim();
            ((CmmxBaseDataManager)DataManager).ParamsClone.System.DeviceInstanceName.Value = deviceName;
        }

        /// <summary>
        /// Post-upload synchronisation is done entirely by the data manager instead of the base
        /// plug-in.
        /// </summary>
        protected override void SyncPostUpload()
        {
            ((CmmxBaseDataManager)DataManager).SyncPostUpload();
        }


        protected override bool CheckIfStoreIsAllowed()
        {
            // Storing is allowed only while TORNETOR control is active; no other condition is
            // checked here.
            if (!CheckIfTornetorControlIsActive())
            {
                return false;
            }

            return true;
        }


        protected override void DownloadMacro()
        {
            // Nothing is sent unless the CI terminal macro is marked active.
            if (Params.Cmmx.Axis.CITerminalData.MacroActive.Value)
            {
                try
                {
                    // The wait cursor is reset in finally, so an exception from a send still
                    // restores the default cursor and ends the loop.
                    Cursor.Current = Cursors.WaitCursor;

                    foreach (CITerminalUserControlDataT.ListT.ItemT item in Params.Cmmx.Axis.CITerminalData.List)
                    {
                        // Items are sent in list order; null or empty entries are skipped and do
                        // not stop the loop.
                        if (!String.IsNullOrEmpty(item.Value))
                        {
                            string methodString = item.Value;

                            if (DrivesCommManager.ChecksumSendEnabled)
                            {
                                // When checksums are enabled, the generated checksum is appended
                                // to the command text before the terminator is added.
                                methodString += DrivesCommManager.GenerateChecksum(methodString);
                            }

                            // The parsed hex value 0x0D is the ASCII carriage return, used as the
                            // command terminator; each item is sent synchronously, one after
                            // another.
                            CommunicationMethod method = new CommunicationMethod(methodString, (char)Int32.Parse("0D", System.Globalization.NumberStyles.HexNumber));
                            DrivesCommManager.ExecuteSyncMethod(method);
                        }
                    }
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }


        // Other methods...

        private bool CheckIfEnableOperationDisabled()
        {
            // Reads device 0's enable-operation status, then takes the value from Params, so the
            // read is expected to update that variable.
            DrivesCommManager.ExecuteSyncMethod(CommunicationMethodsManager.GetMethodReadEnableOperation(0));
            bool enableOperationIsSet = Params.Drives.MultiDevice[0].Status.EnableOperation.Value;

            if (enableOperationIsSet)
            {
                // If enable operation is off at the first read, no dialog is shown and the method
                // returns true. Otherwise the user must confirm; Cancel is the default button, and
                // choosing it returns false.
                if (DrivesGuiManager.ShowMessageBox(Translations.MessageDialogDisableOperationEnabled.ID,
                    Translations.MessageDialogDisableOperationEnabledTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // Up to three write/read rounds, ending early once the read shows enable
                    // operation off; the pauses alone add at most about 300 ms.
                    const int maximumNumberOfTries = 3;

                    for (int i = 0; i < maximumNumberOfTries && enableOperationIsSet; i++)
                    {
                        DrivesCommManager.ExecuteSyncMethod(CommunicationMethodsManager.GetMethodWriteOperationDisable(0));

                        // Give the device a chance to change state...
                        Thread.Sleep(100);

                        DrivesCommManager.ExecuteSyncMethod(CommunicationMethodsManager.GetMethodReadEnableOperation(0));
                        enableOperationIsSet = Params.Drives.MultiDevice[0].Status.EnableOperation.Value;
                    }

                    // Still on after three rounds: the user is warned and the method returns
                    // false, so the operation is refused.
                    if (enableOperationIsSet)
                    {
                        DrivesGuiManager.ShowMessageBox(Translations.MessageDialogDisableOperationEnabledFailed.ID,
                            Translations.MessageDialogDisableOperationEnabledFailedTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Only after a confirmed disable is the desired enable-operation setting
                        // in the plug-in configuration also switched off.
                        Params.Drives.MultiPlugin[0].Configuration.EnableOperationDesired.Value = false;
                    }
                }
            }

            // True means enable operation is off and the caller may proceed.
            bool result = !enableOperationIsSet;

            return result;
        }


        private void SetTracePaths()
        {
            // For a device path of "Devices\D1" the trace folder is "Devices\D1\TraceData";
            // Path.Combine throws if DevicePath is null.
            string tracePath = Path.Combine(DevicePath, "TraceData");

            if (!Directory.Exists(tracePath))
            {
                try
                {
                    // Any error while creating the folder is swallowed, and the path is stored
                    // even if the folder does not exist.
                    Directory.CreateDirectory(tracePath);
                }
                catch
                {
                }
            }

            Params.Cmmx.TraceDataPath.Value = tracePath;
            // Trace data goes into the subfolder, while persistence uses the device folder itself.
            Params.Cmmx.TracePersistencePath.Value = DevicePath;
        }


        // Events...

        private void OnDevicePathChanged(object sender, EventArgs e)
        {
            // Recomputes both trace paths from the new DevicePath while the plug-in is open.
            SetTracePaths();
        }
    }
}
