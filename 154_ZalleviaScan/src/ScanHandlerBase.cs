using System;
using Zallevia.Scan.Firmware;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Zallevia.Common;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Services;
using Zallevia.Sys;
using Zallevia.Sys.Persistance;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using log4net;
using DataVariable = Zallevia.EditorSDK.Data.Variable;
using log4net.Repository.Hierarchy;

namespace Zallevia.Scan
{
    /// <summary>
    /// Defines the scan and communication interface.
    /// </summary>
    public abstract class ScanHandlerBase : IScanHandler, IEditorService, IDisposable, ICommandManager
    {
        #region Data

        /// <summary>
        /// This collection is untyped and not synchronized, so callers adding messages from several
        /// threads must lock around it themselves.
        /// </summary>
        private readonly ArrayList messages = new ArrayList();
        private IEditorServiceProvider serviceProvider;

        #endregion

        #region Events

        /// <summary>
        /// Is called when a operation discovers a device.
        /// </summary>
        public event ScanHandlerContainer.ScannedDeviceDelegate DeviceScanned;

        /// <summary>
        /// Is called when the progress of a backup, upload or download changes.
        /// </summary>
        public event ScanHandlerContainer.ProgressDelegate Progress;

        /// <summary>
        /// Is called when a command is parsed.
        /// </summary>
        public event ScanHandlerContainer.CommandDelegate Command;

        #endregion

        /// <summary>
        /// Gets or sets the scan timeout.
        /// </summary>
        protected int Timeout { get; set; }

        /// <summary>
        /// True while a scan of this handler runs.
        /// </summary>
        public abstract bool InProgress { get; }

        /// <summary>
        /// The ScanInformationVar type this handler produces.
        /// </summary>
        public abstract Type GetSupportedScanInformation();

        /// <summary>
        /// Writes the network settings held by the variable to the device; handlers whose protocol can set them override it.
        /// </summary>
        public virtual void UpdateNetWorkProperties(ScanInformationVar scanInfoVar, int timeout, bool reboot = true)
        {
            throw new NotSupportedException(GetType().FullName + " cannot set network properties.");
        }

        #region ICommandManager Members

        /// <summary>
        /// Defines if the command should return immediately or wait until the scan is finished.
        /// </summary>
        public bool Silent { get; protected set; }

        #endregion

        #region IEditorService Members

        /// <summary>
        /// Defines if diagnose for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableDiagnose
        {
            set
            {
                // Every toggle setter writes through to each device type returned by
                // DeviceTypeFactory and keeps no value of its own. There is no getter, and a null
                // factory throws, so the factory must be set before any toggle is used.
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableDiagnose = value;
            }
        }

        /// <summary>
        /// Defines if the diagnose should run cyclic.
        /// </summary>
        public virtual bool EnableCyclicDiagnose { get; set; }

        /// <summary>
        /// Defines if testmode for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableTestMode
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableTestMode = value;
            }
        }

        /// <summary>
        /// Defines if backup and restore for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableBackup
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableBackup = value;
            }
        }

        /// <summary>
        /// Defines if firmware download for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableFirmwareDownload
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableFirmwareDownload = value;
            }
        }

        /// <summary>
        /// Defines if a IP address setting for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableIPAddressSetting
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableIPAddressSetting = value;
            }
        }

        /// <summary>
        /// Defines if a telnet session for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableTelnetSession
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableTelnetSession = value;
            }
        }

        /// <summary>
        /// Defines if a boot project download for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableBootProjectDownload
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableBootProjectDownload = value;
            }
        }

        /// <summary>
        /// Defines if the upload for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableFileUpload
        {
            set
            {
                // This setter writes EnableFileUpload on each device type.
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableFileUpload = value;
            }
        }

        /// <summary>
        /// Defines if the download for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableFileDownload
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableFileDownload = value;
            }
        }

        /// <summary>
        /// Defines if identification for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableIdentification
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableIdentification = value;
            }
        }

        /// <summary>
        /// Defines if getting versions for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableGetVersions
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableGetVersions = value;
            }
        }

        /// <summary>
        /// Defines if read file for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableReadFile
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableReadFile = value;
            }
        }

        /// <summary>
        /// Defines if homepage launch for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableHomePageLaunch
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableHomePageLaunch = value;
            }
        }

        /// <summary>
        /// Defines if reboot for all device types should be enabled or disabled.
        /// </summary>
        public bool EnableReboot
        {
            set
            {
                foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
                    deviceType.EnableReboot = value;
            }
        }

        /// <summary>
        /// Defines if fast scan is used.
        /// </summary>
        public bool FastScan { get; set; }
        
        /// <summary>
        /// Gets the priority.
        /// </summary>
        public int Priority { get; private set; }

        /// <summary>
        /// Gets the communication timeout.
        /// </summary>
        public int CommunicationTimeout { get; set; }

        #endregion

        #region IScanHandler Members

        /// <summary>
        /// Gets or sets a callback-filter, which allows to filter, which devices should be displayed.
        /// </summary>
        public IDeviceTypeFilter DeviceTypeFilter { get; set; }

        /// <summary>
        /// This must be assigned before Initialize, RegisterApplicationTypes or any Enable...
        /// setter runs, because all of them enumerate its device types.
        /// </summary>
        public IDeviceTypeFactory DeviceTypeFactory { get; set; }

        /// <summary>
        /// Gets or sets whether the component should listen or not.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Gets the features of the scan handler. It is possible to enable / disable a feature via the settings (teconsole.exe.config).
        /// </summary>
        public virtual List<IFeature> Features => null;
        
        /// <summary>
        /// Defines the console mode. 
        /// </summary>
        public bool ConsoleMode { get; set; }

        /// <summary>
        /// Gets the protocol.
        /// </summary>
        public string ProtocolName { get; protected set; }

        /// <summary>
        /// Defines if the firmware check between "launch file" and "scanned device" should be disabled.
        /// </summary>
        public bool DisableFirmwareCheckOnDownload { get; set; }

        /// <summary>
        /// Defines if the startup state should be determined and used to calculate init timeout.
        /// </summary>
        public ScanHandlerContainer.StartupState StartupStateCheck { get; set; }

        /// <summary>
        /// Gets the messages.
        /// </summary>
        public ArrayList Messages => messages;

        /// <summary>
        /// This is only stored here; nothing in this class reads it.
        /// </summary>
        public IPAddress SelectedDeviceIPAddress { get; set; }

        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            set
            {
                // The old provider is always unregistered first, even when the new value is null
                // or the same instance, so overrides must tolerate being called with no provider
                // attached.
                UnRegisterServiceProvider();
                serviceProvider = value;
                // Registration runs only for a non-null provider, so assigning null leaves the
                // handler detached.
                if (serviceProvider != null)
                    RegisterServiceProvider();
            }
        }

        /// <summary>
        /// Gets or sets if debug console output is enabled
        /// </summary>
        public virtual bool EnableDebugConsoleOutput { get; set; }
        
        /// <summary>
        /// Gets or sets if sdevice console output is enabled.
        /// </summary>
        public virtual bool EnableConsoleOutput { get; set; }

        #endregion
        
        static ScanHandlerBase()
        {
            // The static constructor runs once per AppDomain, before first use of any derived
            // handler. It adds the default only when the key is absent, so a configured directory
            // is never overwritten.
            if (!Settings.Contains("BackupDirectory"))
            {
                Setting backupSetting = new Setting("BackupDirectory", typeof(string));
                // The default resolves to the current user's temp folder when the type is first
                // used.
                backupSetting.DefaultValue = Path.GetTempPath();
                Settings.Add(backupSetting);
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the ScanHandlerBase class.
        /// </summary>
        protected ScanHandlerBase()
        {
            // When the setting is missing, FastScan stays false. The check runs before the read,
            // so Settings.Get is never called for an absent key.
            FastScan = Settings.Exits("FastScan") && Settings.Get("FastScan").GetBoolValue();
        }

        /// <summary>
        /// Initializes a new instance of the ScanHandlerBase class.
        /// </summary>
        protected ScanHandlerBase(string protocolName, int priority)
            : this()
        {
            // This assignment runs after the parameterless constructor, so FastScan is already
            // read from settings when these are set.
            ProtocolName = protocolName;
            Priority = priority;
        }

        /// <summary>
        /// Called when the service provider is going to get free from the current instance.
        /// </summary>
        protected virtual void UnRegisterServiceProvider()
        {

        }

        /// <summary>
        /// Called when the service provider is assigned to this instance.
        /// </summary>
        protected virtual void RegisterServiceProvider()
        {

        }

        /// <summary>
        /// Called when a command is to be executes.
        /// </summary>
        protected virtual void OnCommand(CommandEventArgs args)
        {
            // The event is read twice, so a handler removed on another thread between the check
            // and the call can cause a null reference.
            if (Command != null)
                Command(this, args);
        }
        
        /// <summary>
        /// Initialize all service functions.
        /// </summary>
        protected void Initialize()
        {
            // Diagnose and reboot are not switched on here, so they keep whatever value each
            // device type already had.
            Enable = true;
            EnableTestMode = true;
            EnableBackup = true;
            EnableFirmwareDownload = true;
            EnableIPAddressSetting = true;
            EnableTelnetSession = true;
            EnableBootProjectDownload = true;
            EnableFileUpload = true;
            EnableFileDownload = true;
            EnableIdentification = true;
            EnableGetVersions = true;
            EnableReadFile = true;
            EnableHomePageLaunch = true;
        }
        
        protected virtual void RegisterApplicationTypes()
        {
            ArrayVar protData = new ArrayVar(ProtocolName);
            // Slot 0 is reserved by a placeholder, so real device types are expected to use
            // hardware ids of 1 and above.
            protData.Insert(0, new StringVar("DeviceType0") { Value = "Dummy" });
            foreach (IDeviceType deviceType in DeviceTypeFactory.GetDeviceTypes())
            {
                // The hardware id must be a decimal string. For example, id "3" produces the name
                // DeviceType3 and is inserted at index 3. A non-numeric id throws in
                // Convert.ToInt32.
                string typeName = string.Format("DeviceType{0}", deviceType.HardwareTypeId);
                // An id already taken (the placeholder's 0) or past the next free slot cannot be inserted and is left out.
                if (protData.Contains(typeName) || Convert.ToInt64(deviceType.HardwareTypeId) > protData.Count) continue;
                protData.Insert(Convert.ToInt32(deviceType.HardwareTypeId), new StringVar(typeName) { Value = deviceType.GetApplication() });
            }

            // serviceProvider must already be set, or this throws a null reference.
            VariableCollection globals = serviceProvider.GlobalVariables;
            ArrayVar apData;
            // The shared Protocols array is created on first use and then appended to, so calling
            // this twice adds a second entry for the same protocol.
            if (globals.Contains("Protocols"))
                apData = (ArrayVar)globals["Protocols"];
            else
            {
                apData = new ArrayVar("Protocols");
                globals.Add(apData);
            }

            apData.Add(protData);
        }

        protected void DisplayMessage(string message, MsgBoxIcon icon)
        {
            // The message is shown with the active window's title and a single OK button.
            SystemInstances.MessageService.DisplayMessage(message, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, icon);
        }

        /// <summary>
        /// Raises the DeviceScanned event unless the device type filter rejects the device.
        /// </summary>
        /// <param name="args">Scan information.</param>
        protected void OnDeviceScanned(ScannedDeviceEventArgs args)
        {
            try
            {
                // Devices whose hardware id is "0" always bypass the filter. A missing filter also
                // lets every device through.
                if (args.Device.DeviceTypeAttached.HardwareTypeId != "0" && DeviceTypeFilter != null && !DeviceTypeFilter.ShowScannedDevice(args.Device))
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // If the filter itself throws, the error is only written to the debug output and
                // the device is still reported.
                Debug.WriteLine(e);
            }

            // Raise the DeviceScanned event
            if (DeviceScanned != null)
            {
                try
                {
                    // An exception from any subscriber is swallowed, so one failing handler cannot
                    // stop the scan. It does, however, skip any subscribers after it in the
                    // invocation list.
                    DeviceScanned(this, args);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Posts a user message during service operation.
        /// </summary>
        /// <param name="args"></param>
        protected void OnProgress(ProgressEventArgs args)
        {
            // Unlike DeviceScanned, exceptions from progress subscribers are not caught and
            // propagate to the caller.
            if (Progress != null)
                Progress(this, args);
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Performs a boot project download.
        /// </summary>
        /// <param name="scanInformationVar">Device scan information.</param>
        /// <param name="connectable">Whether the device is connectable.</param>
        public virtual void BootProjectDownload(ScanInformationVar scanInformationVar, bool connectable)
        {
            // check if boot project download is permitted
            if (!scanInformationVar.DeviceTypeAttached.IsBootProjectDownloadPossible(scanInformationVar))
            {
                // The base implementation only validates and does nothing else, so overrides
                // should call it first to get this check.
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BootProjectDownloadNotSupported,
                                                   string.Format("The device '{0}' does not support a boot project download.", scanInformationVar.DisplayName()));
            }
        }

        /// <summary>
        /// Performs a backup.
        /// </summary>
        public virtual void Backup(ScanInformationVar scanInformationVar, bool connectable)
        {
            // Backup and Restore share the same capability check and error code. This overload
            // does not look at the EnableBackup flag.
            if(!scanInformationVar.DeviceTypeAttached.IsBackupPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BackupNotSupported,
                    string.Format("The device '{0}' does not support backup/restore.", scanInformationVar.DisplayName()));
            }
        }

        public virtual void Restore(ScanInformationVar scanInformationVar, bool connectable)
        {
            if(!scanInformationVar.DeviceTypeAttached.IsBackupPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BackupNotSupported,
                    string.Format("The device '{0}' does not support backup/restore.", scanInformationVar.DisplayName()));
            }
        }

        /// <summary>
        /// Just performs a software reboot for any device.
        /// </summary>
        /// <param name="scanInformationVar">Device scan information.</param>
        public virtual void Reboot(ScanInformationVar scanInformationVar)
        {
            if(!scanInformationVar.DeviceTypeAttached.IsRebootPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.RebootNotSupported,
                    string.Format("The device '{0}' does not support a reboot.", scanInformationVar.DisplayName()));
            }
        }

        /// <summary>
        /// Performs a set test mode.
        /// </summary>
        public virtual void SetTestMode(ScanInformationVar scanInformationVar, int mode, string parameters)
        {
            if(!scanInformationVar.DeviceTypeAttached.IsTestModePossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.TestModeNotSupported,
                    string.Format("The device '{0}' does not support setting the test mode.", scanInformationVar.DisplayName()));
            }

            // The capability check comes before the enable check, so an unsupported device reports
            // NotSupported even when the feature is disabled.
            if(!scanInformationVar.DeviceTypeAttached.EnableTestMode)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.TestModeNotEnabled,
                    string.Format("Setting the testmode for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }

        /// <summary>
        /// Identifies a device.
        /// </summary>
        public virtual void Identify(ScanInformationVar scanInformationVar, int mode)
        {
            if(!scanInformationVar.DeviceTypeAttached.IsIdentificationPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.IdentifyNotSupported,
                    string.Format("The device '{0}' does not support identification.", scanInformationVar.DisplayName()));
            }

            if(!scanInformationVar.DeviceTypeAttached.EnableIdentification)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.IdentifyNotEnabled,
                    string.Format("Identification for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }

        /// <summary>
        /// Gets versions from a device.
        /// </summary>
        public virtual Dictionary<string, string> RetrieveVersions(ScanInformationVar scanInformationVar)
        {
            if(!scanInformationVar.DeviceTypeAttached.IsGetVersionsPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.GetVersionsNotSupported,
                    string.Format("The device '{0}' does not support version information.", scanInformationVar.DisplayName()));
            }

            if(!scanInformationVar.DeviceTypeAttached.EnableGetVersions)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.GetVersionsNotEnabled,
                    string.Format("Version information for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
            
            // The base returns an empty dictionary, never null, once both checks pass.
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Diagnose overview.
        /// </summary>
        /// <param name="scanInformationVar">Device scan information.</param>
        public virtual void DiagnoseOverview(ScanInformationVar scanInformationVar)
        {
            if(!scanInformationVar.DeviceTypeAttached.IsDiagnosePossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.DiagnoseNotSupported,
                    string.Format("The device '{0}' does not support diagnose.", scanInformationVar.DisplayName()));
            }

            if(!scanInformationVar.DeviceTypeAttached.EnableDiagnose)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.DiagnoseNotEnabled,
                    string.Format("Diagnose for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }

        public virtual List<DiagnosisDetailResponse> Diagnose(ScanInformationVar scanInformationVar, DeviceType.DiagnoseSelection selection = DeviceType.DiagnoseSelection.All, int upTime = 0)
        {
            if(!scanInformationVar.DeviceTypeAttached.IsDiagnosePossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.DiagnoseNotSupported,
                    string.Format("The device '{0}' does not support diagnose.", scanInformationVar.DisplayName()));
            }

            if(!scanInformationVar.DeviceTypeAttached.EnableDiagnose)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.DiagnoseNotEnabled,
                    string.Format("Diagnose for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }

            // The base returns an empty list, never null, so callers can iterate the result
            // without a null check.
            return new List<DiagnosisDetailResponse>();
        }

        public virtual void DiagnoseClear(ScanInformationVar scanInformationVar)
        {
            if(!scanInformationVar.DeviceTypeAttached.IsDiagnosePossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.DiagnoseNotSupported,
                    string.Format("The device '{0}' does not support diagnose.", scanInformationVar.DisplayName()));
            }

            if(!scanInformationVar.DeviceTypeAttached.EnableDiagnose)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.DiagnoseNotEnabled,
                    string.Format("Diagnose for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }

        public virtual void GetVersions(ScanInformationVar scanInformationVar)
        {
            // This overload gates on the get-versions capability and the get-versions flag.
            if(!scanInformationVar.DeviceTypeAttached.IsGetVersionsPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.GetVersionsNotSupported,
                    string.Format("The device '{0}' does not support getting versions.", scanInformationVar.DisplayName()));
            }

            if(!scanInformationVar.DeviceTypeAttached.EnableGetVersions)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.GetVersionsNotEnabled,
                    string.Format("Getting versions for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }

        public virtual void Restore(IBackupService service, ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string restoreFilePath, out List<ServiceFile> notRestoredFiles, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot)
        {
            // Out parameters must be assigned before any throw can leave the method. availableData
            // is set before the file check, so it is already an empty dictionary when this method
            // returns.
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();

            // The file's existence is checked before capability, so a missing file reports
            // FileNotFoundException even for an unsupported device.
            if (!File.Exists(restoreFilePath))
            {
                // The message is translated only when a provider is attached; otherwise the
                // English text is used.
                throw new FileNotFoundException(ServiceProvider != null ? ServiceProvider.TransTable.Translate("File not found!") : "File not found!");
            }
            notRestoredFiles = null;
            

            if (!scanInformationVar.DeviceTypeAttached.IsBackupPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BackupNotSupported,
                    string.Format("The device '{0}' does not support a backup.", scanInformationVar.DisplayName()));
            }

            if (!scanInformationVar.DeviceTypeAttached.EnableBackup)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BackupNotEnabled,
                    string.Format("Backup for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }

        public virtual void Backup(IBackupService service, ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string backupFileName, string backupDirectory, List<ServiceFile> files, out List<ServiceFile> unsavedFiles, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            // Both outputs start as null and an empty dictionary, and the base implementation
            // never fills them.
            unsavedFiles = null;
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();

            if (!scanInformationVar.DeviceTypeAttached.IsBackupPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BackupNotSupported, 
                    string.Format("The device '{0}' does not support a backup.", scanInformationVar.DisplayName()));
            }

            if (!scanInformationVar.DeviceTypeAttached.EnableBackup)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BackupNotEnabled, 
                    string.Format("Backup for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }

        public virtual void UploadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles)
        {
            // The base leaves this null even on success, so callers must handle a null list.
            notDownloadedFiles = null;

            if (!scanInformationVar.DeviceTypeAttached.IsFileUploadPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.FileUploadNotSupported,
                    string.Format("The device '{0}' does not support file upload.", scanInformationVar.DisplayName()));
            }

            if (!scanInformationVar.DeviceTypeAttached.EnableFileUpload)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.FileUploadNotEnabled,
                    string.Format("File upload for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }

        public virtual void DownloadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, bool reboot, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles)
        {
            notDownloadedFiles = null;

            if (!scanInformationVar.DeviceTypeAttached.IsFileDownloadPossible(scanInformationVar))
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.FileDownloadNotSupported,
                    string.Format("The device '{0}' does not support file download.", scanInformationVar.DisplayName()));
            }

            if (!scanInformationVar.DeviceTypeAttached.EnableFileDownload)
            {
                throw new ScanHandlerBaseException(ScanHandlerBaseError.FileDownloadNotEnabled,
                    string.Format("File download for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
            }
        }


        /// <summary>
        /// These base members do nothing, so derived handlers must override them to provide the
        /// behavior.
        /// </summary>
        public virtual void WriteApplication(ScanInformationVar scanInformationVar,  DataReader data, FirmwareHandlerBase.ProgressDelegate progress, FirmwareHandlerBase.ErrorDelegate error)
        {

        }

        public virtual void SendFirmwareDownloadCommand(ScanInformationVar scanInformationVar)
        {

        }

        public virtual string GetEnvironmentVar(ScanInformationVar scanInformationVar, string var)
        {
            // Null means the variable is not available in the base handler.
            return null;
        }

        /// <summary>
        /// Scans for devices.
        /// </summary>
        public virtual void Scan(int timeout)
        {
            // The timeout is stored for derived scans before the command event fires, so
            // subscribers already see the new value.
            Timeout = timeout;

            OnCommand(new CommandEventArgs(Commands.Scan, true, false));
        }

        /// <summary>
        /// Call to finish a running scan operation.
        /// </summary>
        public virtual void Stop()
        {

        }

        public virtual bool BeforeConnectForFirmwareDownload(ScanInformationVar scanInformationVar)
        {
            // Returning true lets the firmware download proceed by default.
            return true;
        }

        /// <summary>
        /// Querys the local interface on wich a given device hast been discoverd.
        /// </summary>
        /// <param name="scanInformationVar">Scan information of the device which was discovered.</param>
        /// <returns>The local interface bound IP address.</returns>
        public virtual IPAddress GetLocalBoundIPAddress(ScanInformationVar scanInformationVar)
        {
            // Null means no local interface is known in the base handler.
            return null;
        }
    }
}
