using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms;
using MenuItem = Zallevia.Scan.Forms.MenuItem;

namespace Zallevia.Scan
{
    /// <summary>
    /// Base for protocol-specific scan controls; it holds the shared state, raises events to the
    /// host and checks the per-device capability flags before any action runs.
    /// </summary>
    public class ScanControlBase : IScanControl
    {
        #region events
        /// <summary>
        /// Defines what to do when a device is scanned
        /// </summary>
        public event ScanControlContainer.ScannedDeviceDelegate DeviceScanned;
        /// <summary>
        /// Event raised to signal progress in percent during scanning
        /// </summary>
        public event ScanControlContainer.ProgressDelegate Progress;
        /// <summary>
        /// Event raised in case the container gets a commant (like press a menu item
        /// </summary>
        public event ScanControlContainer.CommandDelegate Command;
        #endregion

        #region fields
        /// <summary>
        /// Any device whose name starts with this text, in any case, is left out of
        /// GetScanableDevices.
        /// </summary>
        protected const string ReservedDevice = "RESERVED";
        protected const string BackupDirectory = "BackupDirectory";
        private readonly ArrayList messages = new ArrayList();
        #endregion

        #region static constructor
        /// <summary>
        /// Runs once per type before first use, so every scan control finds a BackupDirectory
        /// setting; the temp path is only a default and an existing value is kept.
        /// </summary>
        static ScanControlBase()
        {
            // set the temp directory as standard backup directory within settings when it does not exist already
            if (!Settings.Contains(BackupDirectory))
                Settings.Add(new Setting(BackupDirectory, typeof(string)), System.IO.Path.GetTempPath());
        }
        #endregion

        #region protected events
        /// <summary>
        /// Both the Scan call and derived classes report commands here; the null check keeps
        /// raising without subscribers from throwing.
        /// </summary>
        protected virtual void OnCommand(object sender, CommandEventArgs args)
        {
            if (Command != null)
                Command(sender, args);
        }

        /// <summary>
        /// Raises the DeviceScanned event unless the device filter hides the scanned device
        /// </summary>
        protected void OnDeviceScanned(object sender, ScannedDeviceEventArgs args)
        {
            // A filter that throws is ignored and the device is still reported, so a faulty filter
            // cannot stop a scan.
            try
            {
                // A filter that returns false suppresses the event; a null filter shows every
                // device.
                if (DeviceFilter != null && !DeviceFilter.ShowScannedDevice(args.Device))
                    return;
            }
            catch (Exception)
            {
            }
            if (DeviceScanned != null)
                DeviceScanned(sender, args);
        }

        /// <summary>
        /// Reporting progress does nothing when nobody listens.
        /// </summary>
        protected void OnProgress(object sender, ProgressEventArgs args)
        {
            if (Progress != null)
                Progress(sender, args);
        }

        #endregion

        #region protected parameters
        /// <summary>
        /// The firmware handler used to get and handle devicefirmware
        /// </summary>
        protected IFirmwareHandler FirmwareHandler { get; set; }
        /// <summary>
        /// The filter used to filter devices which are scanned via scan/rescan and displayed after scanning
        /// </summary>
        protected IScanControlDeviceFilter DeviceFilter { get; private set; }

        /// <summary>
        /// Holds the text for captures used by child classes to display messages to the user
        /// </summary>
        protected string ParentWindowText { get; private set; }
        /// <summary>
        /// Holds the control to attached controls to the parent
        /// </summary>
        public System.Windows.Forms.Control ParentControl { get; private set; }

        /// <summary>
        /// Stays null until a derived class sets it; GetScanableDevices reads it without a check
        /// and so needs it set first.
        /// </summary>
        protected ScanControlDevice[] DevicesToScan
        {
            get
            {
                return this.devicesToScan;
            }
            set
            {
                this.devicesToScan = value;
            }
        }
        /// <summary>
        /// Set by Scan from its timeout argument, and only there, so it holds the value of the last
        /// scan.
        /// </summary>
        protected int Timeout { get; private set; }

        #endregion

        #region public methods

        /// <summary>
        /// Releases all resources
        /// </summary>
        public virtual void Dispose()
        {
        }

        #region setter

        /// <summary>
        /// Sets the testmode on the device that corresponds with scanInformationVar. Throws exceptions if unsuccesful.
        /// </summary>
        /// <param name="scanInformationVar"></param>
        /// <param name="mode"></param>
        /// <param name="parameters"></param>
        public virtual void SetTestMode(ScanInformationVar scanInformationVar, int mode, string parameters)
        {
            // Base checks only: an overriding class is meant to call this first and then do the
            // work. Support is tested before enablement, so a device without support always
            // reports TestModeNotSupported.
            if (!scanInformationVar.IsTestModePossible)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.TestModeNotSupported,
                                                     string.Format("The device '{0}' does not support setting the test mode.", scanInformationVar.DisplayName()));
            if (!scanInformationVar.IsTestModeEnabled)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.TestModeNotEnabled,
                                                     string.Format("Setting the testmode for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
        }

        /// <summary>
        /// Restores files/projects to a device. files contains all files to be retored. files that were not restored are contained in the out param.
        /// </summary>
        /// <param name="scanInformationVar"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <param name="timeout"></param>
        /// <param name="directory"></param>
        /// <param name="files"></param>
        /// <param name="notRestoredFiles"></param>
        public virtual void Restore(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string directory, List<Services.ServiceFile> files,
            out List<Services.ServiceFile> notRestoredFiles)
        {
            // The out value must be set before any throw; null here means nothing was attempted,
            // which differs from an empty list.
            notRestoredFiles = null;

            // The same backup flags govern restore, so Restore and Backup fail under the same
            // conditions with the same error codes.
            if (!scanInformationVar.IsBackupPossible)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.BackupNotSupported,
                                                     string.Format("The device '{0}' does not support a backup.", scanInformationVar.DisplayName()));
            if (!scanInformationVar.IsBackupEnabled)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.BackupNotEnabled,
                                                     string.Format("Backup for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
        }

        /// <summary>
        /// Backups requested files from a device. Files that were not backuped are contained in the out param
        /// </summary>
        /// <param name="scanInformationVar"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <param name="timeout"></param>
        /// <param name="backupDirectory"></param>
        /// <param name="files"></param>
        /// <param name="unsavedFiles"></param>
        public virtual void Backup(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string backupDirectory,
                                   List<Zallevia.Scan.Services.ServiceFile> files, out List<Zallevia.Scan.Services.ServiceFile> unsavedFiles)
        {
            // Set before the checks so the out value is defined even when a check throws.
            unsavedFiles = null;

            if (!scanInformationVar.IsBackupPossible)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.BackupNotSupported,
                                                     string.Format("The device '{0}' does not support a backup.", scanInformationVar.DisplayName()));
            if (!scanInformationVar.IsBackupEnabled)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.BackupNotEnabled,
                                                     string.Format("Backup for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
        }
       
        /// <summary>
        /// Rejects the upload with FileUploadNotSupported or FileUploadNotEnabled before any
        /// transfer; the out list stays null in the base.
        /// </summary>
        public virtual void UploadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, List<Zallevia.Scan.Services.ServiceFile> files,
            out List<Zallevia.Scan.Services.ServiceFile> notDownloadedFiles)
        {
            notDownloadedFiles = null;

            if (!scanInformationVar.IsFileUploadPossible)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.FileUploadNotSupported,
                                                     string.Format("The device '{0}' does not support file upload.", scanInformationVar.DisplayName()));
            if (!scanInformationVar.IsFileUploadEnabled)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.FileUploadNotEnabled,
                                                     string.Format("File upload for the device '{0}' is disabled.", scanInformationVar.DisplayName()));
        }
        
        /// <summary>
        /// Rejects the download with FileDownloadNotSupported or FileDownloadNotEnabled; reboot and
        /// files are left to overriding classes.
        /// </summary>
        public virtual void DownloadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, bool reboot, List<Zallevia.Scan.Services.ServiceFile> files,
            out List<Zallevia.Scan.Services.ServiceFile> notDownloadedFiles)
        {
            notDownloadedFiles = null;

            if (!scanInformationVar.IsFileDownloadPossible)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.FileDownloadNotSupported,
                                                     string.Format("The device '{0}' does not support file download.", scanInformationVar.DisplayName()));
            if (!scanInformationVar.IsFileDownloadEnabled)
                throw new ScanControlBaseException(ScanControlBaseException.Errors.FileDownloadNotEnabled,
                                                     string.Format("File download for the device '{0}' is disabled.", scanInformationVar.DisplayName()));

        }

        /// <summary>
        /// Sets a filter for scanning devices or showing devices after scannning
        /// </summary>
        /// <param name="filter"></param>
        public void SetDeviceFilter(IScanControlDeviceFilter filter)
        {
            this.DeviceFilter = filter;
        }


        #endregion

        #region getter

        /// <summary>
        /// Gets all devices that could be scanned within the concrete protocol
        /// </summary>
        /// <returns></returns>
        public IScanControlDevice[] GetScanableDevices()
        {
            // Reserved devices are always dropped; the filter can only narrow the result further,
            // never bring a reserved device back.
            List<IScanControlDevice> result = new List<IScanControlDevice>();
            if (DeviceFilter != null)
                foreach (ScanControlDevice device in this.devicesToScan)
                {
                    // The second ToUpper uses the current culture after the invariant one; the
                    // name is compared against the upper-case constant either way.
                    if (DeviceFilter.ScanForDevice(device) &&
                         !device.DeviceName.ToUpper(CultureInfo.InvariantCulture).ToUpper().StartsWith(ReservedDevice))
                        result.Add(device);
                }
            else
                foreach (ScanControlDevice device in this.devicesToScan)
                {
                    if (!device.DeviceName.ToUpper(CultureInfo.InvariantCulture).ToUpper().StartsWith(ReservedDevice))
                        result.Add(device);
                }

            return result.ToArray();
        }

        /// <summary>
        /// Returns the context menu for multiple selected devices
        /// Return null if selection is empty or contains different hardwaretypes
        /// </summary>
        /// <param name="scanInformationVars">The selected devices to show the context menu for</param>
        /// <returns>Array of MenuItems</returns>
        public virtual MenuItem[] GetMultipleSelectionContextMenu(List<ScanInformationVar> scanInformationVars)
        {
            // Null and empty both return null, which callers must tell apart from an empty array
            // meaning no shared actions.
            if (scanInformationVars == null || scanInformationVars.Count == 0) return null;

            // Mixed hardware types give null, since one device's menu is used as the menu for all
            // of them.
            uint hwtype = scanInformationVars[0].HardwareTypeId;
            foreach (var scanInformationVar in scanInformationVars)
            {
                if (scanInformationVar.HardwareTypeId != hwtype) return null;
            }
            List<MenuItem> resultList = new List<MenuItem>();
            // The first device's menu stands for the whole selection; only items marked for
            // multiple selection are kept.
            foreach (var menuItem in GetContextMenu(scanInformationVars[0]))
                if (menuItem.MultipleSelectionActive) resultList.Add(menuItem);
            return resultList.ToArray();
        }
        /// <summary>
        /// Returns the context menu with options specific to the selected device (scanInformationVar)
        /// </summary>
        /// <param name="scanInformationVar">The (scan) device the context menu should be displayed for</param>
        /// <returns>Array of MenuItems</returns>
        public virtual MenuItem[] GetContextMenu(ScanInformationVar scanInformationVar)
        {
            MenuItem item;
            List<MenuItem> list = new List<MenuItem>();
            // The suffix is empty when the device is reachable, so it can be passed to every item
            // text unconditionally.
            string deviceNotReachableText = scanInformationVar.IsConnectable ? "" : string.Format(" ({0})", ServiceProvider.TransTable.Translate("DeviceNotReachable"));

            if (scanInformationVar.IsFirmwareDownloadPossible &&
                scanInformationVar.IsFirmwareDownloadEnabled)
            {
                item = new MenuItem(Enum.GetName(typeof(ScanControlContainer.ServiceProviderCommands), ScanControlContainer.ServiceProviderCommands.ActionFirmwareDownload), true)
                {
                    // Index is one-based and follows insertion order, so items that are skipped
                    // leave no gaps.
                    Index = list.Count + 1,
                    Text = ServiceProvider.TransTable.Translate("FirmwareDownload", 
                                scanInformationVar.IsConnectionNecessaryForFirmwareDownload ? deviceNotReachableText : ""),
                    Enabled = !scanInformationVar.IsConnectionNecessaryForFirmwareDownload || scanInformationVar.IsConnectable
                };
                list.Add(item);
            }

            if (scanInformationVar.IsIPAddressSettingPossible && 
                scanInformationVar.IsIPAddressSettingEnabled)
            {
                item = new MenuItem(Enum.GetName(typeof(ScanControlContainer.ServiceProviderCommands), ScanControlContainer.ServiceProviderCommands.ActionDeviceNetworkProperties))
                {
                    Index = list.Count + 1, Text = ServiceProvider.TransTable.Translate("NetworkProperties")
                };
                list.Add(item);
            }

            if (scanInformationVar.IsTelnetSessionPossible && scanInformationVar.IsTelnetSessionEnabled)
            {
                item = new MenuItem(Enum.GetName(typeof(ScanControlContainer.ServiceProviderCommands), ScanControlContainer.ServiceProviderCommands.ActionStartTelnetSession))
                {
                    // Telnet and the web page always need a connection, so they are disabled and
                    // labelled when the device cannot be reached.
                    Index = list.Count + 1, Text = ServiceProvider.TransTable.Translate("LaunchTelnetSession", deviceNotReachableText),
                    Enabled = scanInformationVar.IsConnectable
                };
                list.Add(item);
            }

            if (scanInformationVar.IsHomePageLaunchPossible && scanInformationVar.IsHomePageLaunchEnabled)
            {
                item = new MenuItem(Enum.GetName(typeof(ScanControlContainer.ServiceProviderCommands), ScanControlContainer.ServiceProviderCommands.ActionLaunchHompage))
                {
                    Index = list.Count + 1, Text = ServiceProvider.TransTable.Translate("Homepage", deviceNotReachableText),
                    Enabled = scanInformationVar.IsConnectable
                };
                list.Add(item);
            }

            return list.ToArray();
        }
        
        #endregion

        #region client commands

        #region directed via menu insertion

        /// <summary>
        /// Starts a scan via protocol.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="timeout"></param>
        /// <param name="maximum"></param>
        /// <param name="ttl"></param>
        public virtual void Scan(IScanControlDevice device, int timeout, int maximum, int ttl)
        {
            // The host is told about the scan before Timeout is stored, so a handler reading
            // Timeout sees the previous value.
            this.OnCommand(this, new CommandEventArgs(Commands.Scan, true, false));
            this.Timeout = timeout;
        }

        /// <summary>
        /// Stops a scan via protocol
        /// </summary>
        public virtual void Stop()
        {
        }
        #endregion

        /// <summary>
        /// Returns the firmware handler for a scan info.
        /// </summary>
        /// <param name="scanInformationVar"></param>
        public virtual IFirmwareHandler GetFirmwareHandler(ScanInformationVar scanInformationVar)
        {
            return null;
        }

        /// <summary>
        /// This method is to connect the device to scan to prepare the device to get the correct firmware files.
        /// </summary>
        /// <param name="scanInformationVar"></param>
        /// <returns>Has to return true to detect the firmware.</returns>
        public virtual bool BeforeConnectForFirmwareDownload(ScanInformationVar scanInformationVar)
        {
            // Returning false prevents firmware detection; the base needs no preparation and
            // always allows it.
            return true;
        }

        /// <summary>
        /// Returns the local IP address bound to communicate with the device
        /// </summary>
        /// <param name="scanInformationVar"></param>
        public virtual System.Net.IPAddress GetLocalBoundIPAddress(ScanInformationVar scanInformationVar)
        {
            return null;
        }

        #endregion

        #endregion

        #region protected methods

        /// <summary>
        /// Holds an additional method to also deregister services during deregistration of serviceprovider
        /// </summary>
        protected virtual void UnRegisterServiceProvider()
        {

        }

        /// <summary>
        /// Holds an additional method to also register services during registration of serviceprovider
        /// </summary>
        protected virtual void RegisterServiceProvider()
        {

        }

        /// <summary>
        /// The first method that is called by a complete initialization within the client. Holds all actions to be done before scan is called.
        /// </summary>
        protected void Initialize()
        {
            // Every feature flag starts enabled; a derived class that wants one off must clear it
            // after this call.
            this.EnableDiagnose = true;

            this.Enable = true;
            this.EnableTestMode = true;
            this.EnableBackup = true;
            this.EnableFirmwareDownload = true;
            this.EnableIPAddressSetting = true;
            this.EnableTelnetSession = true;
            this.EnableBootProjectDownload = true;
            this.EnableFileUpload = true;
            this.EnableFileDownload = true;
            this.EnableIdentification = true;
            this.EnableGetVersions = true;
            this.EnableReadFile = true;
            this.EnableHomePageLaunch = true;
        }

        /// <summary>
        /// Adds the given application types to the global list of protocols.
        /// </summary>
        protected void RegisterProtocolType(ArrayVar applicationTypes)
        {
            // Needs ServiceProvider set and a "Protocols" entry of type ArrayVar; otherwise
            // protocol is null and Add throws NullReferenceException.
            ArrayVar protocol = this.serviceProvider.GlobalVariables["Protocols"] as ArrayVar;
            protocol.Add(applicationTypes);
        }


        /// <summary>
        /// Holds the messages to be displayed in the scan dialog in case of an error
        /// </summary>
        public ArrayList Messages
        {
            get
            {
                return this.messages;
            }
        }

        #endregion

        #region public parameters
        public System.Net.IPAddress SelectedDeviceIPAddress { get; set; }

        /// <summary>
        /// Returns the handle to the window that represents the main ui of the client. This is used to
        /// derive dynamically information needed by the client
        /// </summary>
        public System.Windows.Forms.IWin32Window MainWindow
        {
            get
            {
                return this.mainWindow;
            }
            set
            {
                // Can be set only once; any further set throws, even one with the same window or
                // null.
                if (this.mainWindow != null)
                    throw new ArgumentException("The main window is not allowed to be changed (it has allready been set!");
                this.mainWindow = value;
            }
        }

        /// <summary>
        /// Returns the handle to the window that is used by this plugin as parent. This handle should be used to attach
        /// any sort of dialogs and controls to if they need to reside within the subtree of the UI of the plugin
        /// </summary>
        public System.Windows.Forms.IWin32Window ParentWindow
        {
            get
            {
                return this.parentWindow;
            }
            set
            {
                this.parentWindow = value;

                // initialize the attributes needed for communication with the server, the control to which we connected
                if (parentWindow != null)
                {
                    // Text and control are taken from the handle only for a non-null window;
                    // setting null keeps the earlier values.
                    ParentWindowText = System.Windows.Forms.Control.FromHandle(parentWindow.Handle).Text;
                    ParentControl = System.Windows.Forms.Control.FromHandle(parentWindow.Handle);
                }
            }
        }
        /// <summary>
        /// Returns the service provider instance that is used by the plugin to access services within the client
        /// </summary>
        public IEditorServiceProvider ServiceProvider
        {
            get
            {
                return this.serviceProvider;
            }
            set
            {
                // Unregistering runs against the old provider before it is replaced, and
                // registering against the new one, so overrides see the right instance at each
                // step.
                UnRegisterServiceProvider();
                this.serviceProvider = value;
                RegisterServiceProvider();
            }
        }
        /// <summary>
        /// Enables the debug console output (shows device error information)
        /// </summary>
        public virtual bool EnableDebugConsoleOutput { get; set; }
        public virtual bool EnableConsoleOutput { get; set; }
        #endregion

        #region public parameters
        public virtual bool EnableDiagnose { get; set; }
        #endregion

        #region public parameters
        /// <summary>
        /// These switches are read by the host; the base itself never checks them.
        /// </summary>
        public int ProgressMaximum { get; set; }
        public bool EnableTestMode { get; set; }
        public bool EnableBackup { get; set; }
        public bool EnableFirmwareDownload { get; set; }
        public bool EnableIPAddressSetting { get; set; }
        public bool EnableTelnetSession { get; set; }
        public bool EnableBootProjectDownload { get; set; }
        public bool EnableFileUpload { get; set; }
        public bool EnableFileDownload { get; set; }
        public bool EnableIdentification { get; set; }
        public bool EnableGetVersions { get; set; }
        public bool EnableReadFile { get; set; }
        public bool EnableHomePageLaunch { get; set; }
        public bool Enable { get; set; }
        public virtual List<IFeature> Features
        {
            get
            {
                return null;
            }
        }
        public bool ConsoleMode { get; set; }
        public string ProtocolName { get; protected set; }
        public bool DisableFirmwareCheckOnDownload { get; set; }
        #endregion
        #region private parameters
        private ScanControlDevice[] devicesToScan;
        private System.Windows.Forms.IWin32Window mainWindow;
        private System.Windows.Forms.IWin32Window parentWindow;
        private IEditorServiceProvider serviceProvider;
        #endregion
    }
}
