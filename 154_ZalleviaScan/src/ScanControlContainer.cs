using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Win32;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Translation;

using Zallevia.Scan.Net;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Utils;
using Zallevia.Scan.Services;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms;
using Zallevia.Scan.Forms.Firmware;

namespace Zallevia.Scan
{
    /// <summary>
    /// Provides all Zallevia scan services and serves scan information to the connected scan controls.
    /// </summary>
    public class ScanControlContainer : IMenuItemHandler, IEditorService, IDisposable
    {
        private const string RegPath = @"SOFTWARE\Zallevia\MulticastScan";
        private const string RegValueCommandTimeOut = "CommandTimeOut";
        internal const string ProtocolsVarName = "Protocols";

        private ConnectionChecker connectionChecker;

        private bool success;

        private AutoResetEvent autoResetEventSetIP;
        private AutoResetEvent autoResetEventScan;
        private AutoResetEvent autoResetEventFirmwareDownload;
        private AutoResetEvent autoResetEventTestModeSetting;

        private bool disableFirmwareCheckOnDownload;

        private INetworkPropertiesDialog networkProperties;

        private ArrayVar deviceData = new ArrayVar("DeviceData", new ScanInformationVar(), true);

        private ScanControlList scanControls;
        private ScanControlViewList scanControlViews;

        private bool enableViews;

        private int maxProgressValue;

        private IPAddress selectedDeviceIPAddress;

        private readonly Hashtable scannedDevicesPerMAC;

        private IEditorServiceProvider serviceProvider;

        private IWin32Window mainWindow;

        private Control mainControl;

        private int timeout;
        private int progressMaximum;
        private int ttl;
        private string addressToSearchFor;
        private bool enableDiagnose ;

        private void UpdateDeviceDataVar(ScanInformationVar scanInfo)
        {
            deviceData.Add(scanInfo);
        }

        private delegate void UpdateDeviceDataVarDelegate(ScanInformationVar scanInfo);

        internal enum ServiceProviderCommands { ActionScan, ActionDeviceProperties, ActionDeviceNetworkProperties, ActionFirmwareDownload, ActionStartTelnetSession, ActionLaunchHompage }

        /// <summary>
        /// Identifies the methods that handle a <see cref="ScanControlContainer.Command"/> event.
        /// </summary>
        public delegate void CommandDelegate(object sender, CommandEventArgs args);
        /// <summary>
        /// Occurs when the scan control has finished a command (i.e. scan or update of the ip address).
        /// </summary>
        public event CommandDelegate Command;

        /// <summary>
        /// Initializes an instance of the <see cref="ScanControlContainer"/> class.
        /// </summary>
        /// <remarks>Initializes an instance of the <see cref="ScanControlContainer"/> class.</remarks>
        public ScanControlContainer(): this(false)
        {}

        private List<IScanControl> scanList = new List<IScanControl>();
        private readonly List<IScanControl> scanFinshedList = new List<IScanControl>();
        private bool outputScanResultsToConsole = true;

        /// <summary>
        /// Initializes an instance of the <see cref="ScanControlContainer"/> class.
        /// </summary>
        /// <param name="createServiceProvider">Create ServiceProvider and TransTable if true.</param>
        public ScanControlContainer(bool createServiceProvider)
        {
            // ActiveForm may be null when there is no active form; with no mainControl, scanned
            // devices are not added to deviceData.
            try
            {
                this.mainControl = Form.ActiveForm;
            }
            catch (Exception) { this.mainControl = null; }

            enableViews = false;
            scanControls = new ScanControlList();
            scanControlViews = new ScanControlViewList();
            this.scannedDevicesPerMAC = new Hashtable();

            ttl = 32;
            timeout = 2;
            addressToSearchFor = string.Empty;

            if (createServiceProvider) InitializeServiceProvider();
        }

        /// <summary>
        /// Gets or sets the late binding path (in case of an UseCase dll).
        /// </summary>
        public string LateBindingPath { get { return lateBindingPath; } set { lateBindingPath = value; } }

        private string lateBindingPath;

        /// <summary>
        /// Enables the diagnostic component.
        /// </summary>
        public bool EnableDiagnose { get { return enableDiagnose; } set { enableDiagnose = value; scanControls.EnableDiagnose = value; } }

        /// <summary>
        /// Enables or disables the file download.
        /// </summary>
        public bool EnableFileDownload { set { scanControls.EnableFileDownload = value; } }
        /// <summary>
        /// Enables or disables the firmware download.
        /// </summary>
        public bool EnableFirmwareDownload { set { scanControls.EnableFirmwareDownload = value; } }
        /// <summary>
        /// Enables or disables the possibility to change the ip address.
        /// </summary>
        public bool EnableIPAddressSetting { set { scanControls.EnableIPAddressSetting = value; } }
        /// <summary>
        /// Enables or disables the possibility to start a telnet session.
        /// </summary>
        public bool EnableTelnetSession { set { scanControls.EnableTelnetSession = value; } }
        /// <summary>
        /// Enables or disables the download of the application file.
        /// </summary>
        public bool EnableBootProjectDownload { set { scanControls.EnableBootProjectDownload = value; } }
        /// <summary>
        /// Enables or disables the blinking of the device control lamp.
        /// </summary>
        public bool EnableIdentification { set { scanControls.EnableIdentification = value; } }
        /// <summary>
        /// Enables or disables the launch of the devices homepage in a browser.
        /// </summary>
        public bool EnableHomePageLaunch { set { scanControls.EnableHomePageLaunch = value; } }
        /// <summary>
        /// Gets a flag which indicates if control are currently scanning
        /// </summary>
        public bool Scanning { get; private set; }

        /// <summary>
        /// Gets or sets the main window which is displayed in all required forms.
        /// </summary>
        public IWin32Window MainWindow
        {
            get { return mainWindow; }
            set 
            {
                mainWindow = value;
                // mainWindow is checked for null here, but the connection checker below still
                // dereferences it.
                if (mainWindow != null) mainControl = Control.FromHandle(mainWindow.Handle);
                scanControls.SetParentWindow(mainWindow, true);
                this.connectionChecker = new ConnectionChecker(Control.FromHandle(mainWindow.Handle));
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates that the firmware check on File download is disabled.
        /// </summary>
        public bool DisableFirmwareCheckOnDownload
        {
            get { return disableFirmwareCheckOnDownload; }
            set 
            { 
                disableFirmwareCheckOnDownload = value;
                scanControls.DisableFirmwareCheckOnDownload(value);
            }
        }

        /// <summary>
        /// Gets or sets the time in seconds a scan is over.
        /// </summary>
        public int Timeout { get { return timeout; } set { timeout = value; } }

        /// <summary>
        /// Gets or sets the count of the progress bars increment steps.
        /// </summary>
        public int ProgressMaximum
        {
            get { return progressMaximum; }
            set { progressMaximum = value; scanControls.SetProgressMaximum(value);}
        }

        /// <summary>
        /// Gets or sets the TTL (Time to live) value of the scanning octets send over the network.
        /// </summary>
        public int Ttl { get { return ttl; } set { ttl = value; } }

        /// <summary>
        /// Enables this control for console output. 
        /// This results in writing output to console instead of showing a progress bars or message boxes.
        /// </summary>
        public bool EnableConsoleOutput { get; set; }

        /// <summary>
        /// Enables debug console output.
        /// </summary> 
        public bool EnableDebugConsoleOutput { get; set; }

        /// <summary>
        /// Enables progress bars and context menu for scan results.
        /// </summary>
        public bool EnableViews
        {
            get { return enableViews; }
            set { enableViews = value; }
        }

        /// <summary>
        /// Gets or sets the ip adress which is currently in use to reach the devices service pages.
        /// </summary>
        public IPAddress SelectedDeviceIPAddress
        {
            get { return selectedDeviceIPAddress; }
            set
            {
                if (this.connectionChecker != null) connectionChecker.SelectedDeviceIPAddress = value;

                scanControls.SetDeviceIPAddress(value);
                selectedDeviceIPAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the serviceProvider for use with the XML-configuration settings
        /// </summary>
        public IEditorServiceProvider ServiceProvider
        {
            get
            {
                return serviceProvider;
            }

            // Before switching providers, removes the global variables and command handlers
            // registered by the old one so commands are not handled twice.
            set
            {
                if (serviceProvider != null)
                {
                    serviceProvider.GlobalVariables.Remove(deviceData);
                    serviceProvider.GlobalVariables.Remove(this.serviceProvider.GlobalVariables[ProtocolsVarName]);

                    string[] cmds = Enum.GetNames(typeof(ServiceProviderCommands));
                    foreach (string cmd in cmds) serviceProvider.UnregCommandHandler(cmd, new CommandEventHandler(CommandAction));
                }

                serviceProvider = value;

                // deviceData is created once and reused across providers, keeping the lock object
                // that ControlCommand uses stable.
                if (deviceData == null) deviceData = new ArrayVar("DeviceData", new ScanInformationVar(), true);

                serviceProvider.GlobalVariables.Add(deviceData);
                serviceProvider.GlobalVariables.Add(new ArrayVar(ProtocolsVarName));

                string[] cmdsToHandle = Enum.GetNames(typeof(ServiceProviderCommands));
                foreach (string cmdToHandle in cmdsToHandle) serviceProvider.RegCommandHandler(cmdToHandle, new CommandEventHandler(CommandAction));

                scanControls.SetServiceProvider(serviceProvider);
            }
        }

        /// <summary>
        /// Gets the context menu of a scanned device.
        /// </summary>
        /// <param name="scanInformationVar">The scanned device.</param>
        /// <returns>The menu items of the responsible scan control.</returns>
        public Zallevia.Scan.Forms.MenuItem[] GetContextMenu(ScanInformationVar scanInformationVar)
        {
            // Assumes the device belongs to a registered control.
            IScanControl scanControl = scanControls.GetScanControl(scanInformationVar);
            return scanControl.GetContextMenu(scanInformationVar);
        }

        /// <summary>
        /// Gets the context menu of several scanned devices.
        /// </summary>
        /// <param name="scanInformationVars">The scanned devices.</param>
        /// <returns>The menu items, or null if the devices belong to different scan controls.</returns>
        public Zallevia.Scan.Forms.MenuItem[] GetContextMenu(List<ScanInformationVar> scanInformationVars)
        {
            // Returns null as soon as two devices map to different controls.
            IScanControl scanControl = null;

            foreach (ScanInformationVar scanInfo in scanInformationVars)
            {
                IScanControl currentScanControl = scanControls.GetScanControl(scanInfo);

                if (scanControl == null) scanControl = currentScanControl;
                else if (scanControl != currentScanControl) return null;
            }

            return scanControl.GetMultipleSelectionContextMenu(scanInformationVars);
        }

        /// <summary>
        /// Adds a view which displays the scan results.
        /// </summary>
        /// <param name="view">The view to add.</param>
        public void AddMultiCastControlView(IControlView view)
        {
            scanControlViews.Add(view);

            if (serviceProvider != null && view.ServiceProvider == null) view.ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// Removes a view which displays the scan results.
        /// </summary>
        /// <param name="view">The view to remove.</param>
        public void RemoveMultiCastControlView(IControlView view)
        {
            scanControlViews.Remove(view);
        }

        /// <summary>
        /// Dispatches the commands registered with the service provider by enum name; the parameter
        /// is a single ScanInformationVar, a list whose first item stands in for a single device,
        /// or a Form for the firmware dialog.
        /// </summary>
        private void CommandAction(string command, CommandEventArgs args)
        {
            ScanInformationVar scanInformationVar = args.Parameter as ScanInformationVar;
            List<ScanInformationVar> scanInformationVars = args.Parameter as List<ScanInformationVar>;

            if (scanInformationVars != null) scanInformationVar = scanInformationVars[0];

            if (command == Enum.GetName(typeof(ServiceProviderCommands), ServiceProviderCommands.ActionFirmwareDownload))
            {
                if (scanInformationVars != null)
                {
                    // Multiple devices share the firmware handler of the first device, so every
                    // device in the list must belong to the same control.
                    if (scanInformationVars.Count > 1)
                    {
                        this.connectionChecker.SuspendChecks();

                        IFirmwareHandler firmwareHandler = GetFirmwareHandler(scanInformationVars[0]);
                        // An early return here leaves connection checks suspended.
                        if (firmwareHandler == null) return;

                        ScanInformationVarList scanInformationVarList = new ScanInformationVarList();
                        foreach (ScanInformationVar scanInfo in scanInformationVars) scanInformationVarList.Add(scanInfo);

                        MultipleDeviceFirmwareDownloader downloader = new MultipleDeviceFirmwareDownloader(ServiceProvider, scanInformationVarList, firmwareHandler);
                        downloader.ShowDialog(this.mainWindow);

                        firmwareHandler.Dispose();
                        this.connectionChecker.ResumeChecks();
                    }
                    else ShowDownloadFirmwareDialog(scanInformationVars[0]);
                }
                else ShowDownloadFirmwareDialog(args.Parameter as Form);

            }
            else if (command == Enum.GetName(typeof(ServiceProviderCommands), ServiceProviderCommands.ActionScan))
            {
                Scan((IScanControlDevice)args.Parameter);
            }
            else if (command == Enum.GetName(typeof(ServiceProviderCommands), ServiceProviderCommands.ActionDeviceProperties))
            {
                DeviceProperties deviceProperties = new DeviceProperties(serviceProvider, scanInformationVar);
                deviceProperties.ShowDialog(mainWindow);
            }
            else if (command == Enum.GetName(typeof(ServiceProviderCommands), ServiceProviderCommands.ActionDeviceNetworkProperties))
            {
                SetIPAddress(scanInformationVar);
            }
            else if (command == Enum.GetName(typeof(ServiceProviderCommands), ServiceProviderCommands.ActionStartTelnetSession))
            {
                try
                {
                    IPAddress telnetAddress;
                    // The address is parsed before it reaches the telnet command line, so only a
                    // valid IP is passed as the argument.
                    if (!IPAddress.TryParse(scanInformationVar.Address, out telnetAddress)) throw new ArgumentException("Invalid device address.");

                    Process.Start("telnet.exe", telnetAddress.ToString());
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show(mainWindow, serviceProvider.TransTable.Translate("TelnetSessionCouldNotBeStarted"), serviceProvider.TransTable.Translate("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else if (command == Enum.GetName(typeof(ServiceProviderCommands), ServiceProviderCommands.ActionLaunchHompage))
            {
                IPAddress homepageAddress;
                if (!IPAddress.TryParse(scanInformationVar.Address, out homepageAddress)) return;

                // The raw device address is used only after TryParse has accepted it.
                string address = String.Format("http://{0}", scanInformationVar.Address);

                try
                {
                    Process.Start(address);
                }
                catch (Exception e)
                {
                    // A Win32Exception usually means no program is associated with the URL, so no
                    // fallback is tried for it.
                    if (!(e is Win32Exception))
                    {
                        // in case of any other exception than a Win32Exception try to start with IExplore
                        try
                        {
                            Process.Start(new ProcessStartInfo("IExplore.exe", address));
                        }
                        catch (Exception)
                        {
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With ScanAll every enabled control is used; otherwise only the named one, and only if it
        /// is enabled.
        /// </summary>
        private List<IScanControl> GetControlsToScanWith(IScanControlDevice device)
        {
            List<IScanControl> controls = new List<IScanControl>();

            if (device.ScanAll)
            {
                foreach (IScanControl control in this.scanControls)
                {
                    if (control.Enable) controls.Add(control);
                }
            }
            else
            {
                IScanControl control = this.scanControls.GetScanControl(device.ScanControl);
                if (control.Enable) controls.Add(control);
            }

            return controls;
        }

        private void InitializeServiceProvider()
        {
            if (ServiceProvider == null)
            {
                string executablePath = Path.GetDirectoryName(Assembly.GetAssembly(GetType()).Location);

                string path = string.Format(@"{0}\MulticastTranslation.xml", executablePath);

                // A translation file next to the assembly overrides the embedded copy.
                if (File.Exists(path))
                    ServiceProvider = new EditorServiceProvider(new VariableCollection(), new TranslationTable(path), null);
                else
                    ServiceProvider = new EditorServiceProvider(new VariableCollection(),
                            new TranslationTable(
                            Assembly.GetExecutingAssembly().GetManifestResourceStream(
                            "Zallevia.Scan.EmbeddedResources.MulticastTranslation.xml"),
                            new Zallevia.Common.Xml.Uri(Assembly.GetExecutingAssembly().CodeBase)),
                            null);
            }

            InitializeLanguage();
        }

        /// <summary>
        /// Falls back to EN when the current culture's two-letter code is not in the translation
        /// table.
        /// </summary>
        private void InitializeLanguage()
        {
            string language = Application.CurrentCulture.TwoLetterISOLanguageName.ToUpper(CultureInfo.InvariantCulture);

            ServiceProvider.TransTable.SetLanguage(ServiceProvider.TransTable.Languages.Contains(language) ? language : "EN");
        }

        /// <summary>
        /// Runs on the control's thread; the dialog is touched only through BeginInvoke. On success
        /// it also closes the dialog after marking the command completed.
        /// </summary>
        private bool UpdateNetWorkPropertiesFinished(CommandEventArgs e)
        {
            if (networkProperties != null)
            {
                IScanControl scanControl = scanControls.GetScanControl(networkProperties.ScanInformationVar);

                if (e.Succeded)
                {
                    ((Form)networkProperties).BeginInvoke(new CommandCompletedDelegate(networkProperties.OnCommandCompleted), true);
                    ((Form)networkProperties).BeginInvoke(new CloseNetworkPropertiesDelegate(CloseNetworkPropertiesDialog), scanControl);
                }
                else ((Form)networkProperties).BeginInvoke(new CommandCompletedDelegate(networkProperties.OnCommandCompleted), false);

                scanControl.Progress -= new ProgressDelegate(Progress);
            }

            if (enableViews) scanControlViews.SetProgress(0, 0);
            
            return e.Succeded;
        }

        /// <summary>
        /// Identifies the methods that are called when a command has been completed.
        /// </summary>
        public delegate void CommandCompletedDelegate(bool commandCompleted);

        private delegate void CloseNetworkPropertiesDelegate(IScanControl scanControl);

        /// <summary>
        /// Hides views and suspends connection checks while the modal dialog is open, and always
        /// disposes the dialog and restores both in finally; a missing firmware assembly and other
        /// load failures are shown as separate messages.
        /// </summary>
        private void ShowDownloadFirmwareDialog(Form firmwareDialog)
        {
            try
            {
                this.connectionChecker.SuspendChecks();
                EnableViews = false;

                firmwareDialog.ShowDialog(mainWindow);
            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show(mainWindow, serviceProvider.TransTable.Translate("FirmwareAssemblyFileNotFound", e.FileName), serviceProvider.TransTable.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MessageBox.Show(mainWindow, serviceProvider.TransTable.Translate("FirmwareDllHasWrongFormat"), serviceProvider.TransTable.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (firmwareDialog != null) firmwareDialog.Dispose();

                EnableViews = true;
                this.connectionChecker.ResumeChecks();
            }
        }

        /// <summary>
        /// Before and after hooks bracket the dialog; when BeforeShowingDownloaderDialog returns
        /// false, the dialog is created but never shown.
        /// </summary>
        private void ShowDownloadFirmwareDialog(ScanInformationVar scanInfoVar)
        {
            this.connectionChecker.SuspendChecks();

            IFirmwareHandler firmwareHandler = GetFirmwareHandler(scanInfoVar);
            // An early return here leaves connection checks suspended.
            if (firmwareHandler == null) return;

            Form downloaderDialog = firmwareHandler.GetDownloaderDialog(scanInfoVar);
            if (firmwareHandler.BeforeShowingDownloaderDialog(scanInfoVar))
            {
                try
                {
                    ShowDownloadFirmwareDialog(downloaderDialog);
                }
                finally
                {
                    firmwareHandler.AfterClosingDownloaderDialog(scanInfoVar);
                }
            }

            firmwareHandler.Dispose();
            this.connectionChecker.ResumeChecks();
        }

        /// <summary>
        /// Returns the control's parent window to the main window and detaches before closing, so
        /// the handler does not see events from a disposed dialog.
        /// </summary>
        private void CloseNetworkPropertiesDialog(IScanControl scanControl)
        {
            scanControl.ParentWindow = mainWindow;

            networkProperties.DialogResultHandler -= new DialogResultDelegate(NetworkPropertiesDialogResultHandler);

            ((Form)networkProperties).Close();
            networkProperties.Dispose();
            networkProperties = null;

            scanControlViews.AfterCommand(Commands.UpdateNetWorkProperties);
        }

        private IFirmwareHandler GetFirmwareHandler(ScanInformationVar scanInfoVar)
        {
            IScanControl scanControl = scanControls.GetScanControl(scanInfoVar);

            if (scanControl == null) return null;

            IFirmwareHandler firmwareHandler = scanControl.GetFirmwareHandler(scanInfoVar);
            firmwareHandler.LateBindingPath = this.LateBindingPath;

            return firmwareHandler;
        }

        /// <summary>
        /// Shared by upload and download. notUpDownloadedFiles starts as the input list, so if the
        /// control throws before assigning it, every file counts as not transferred.
        /// </summary>
        private void UpDownloadFiles(string address, string user, string pwd, bool reboot, bool download, List<ServiceFile> files, out List<ServiceFile> notUpDownloadedFiles)
        {
            notUpDownloadedFiles = files;
            // This setting is never turned back on, so later scans by this instance print no scan
            // results to the console.
            this.outputScanResultsToConsole = false;

            ScanInformationVar scanInformationVar = Scan(address, null, true);

            IScanControl scanControl = this.scanControls.GetScanControl(scanInformationVar);
            scanControl.ConsoleMode = true;

            // pass the devices Ip address to the service file objects
            foreach (ServiceFile file in files) file.Uri = String.Format("{0}{1}", scanInformationVar.Address, file.Uri);

            try
            {
                if (download) scanControl.DownloadFiles(scanInformationVar, user, pwd, 5000, reboot, files, out notUpDownloadedFiles);
                else scanControl.UploadFiles(scanInformationVar, user, pwd, 5000, files, out notUpDownloadedFiles);
            }
            catch (Exception)
            {
                // A partial failure becomes a dedicated error code, and the original exception is
                // rethrown only when no file list is available.
                if (notUpDownloadedFiles != null && notUpDownloadedFiles.Count > 0)
                    throw new ScanControlContainerException(ScanControlContainerException.Errors.SomeFileNotUpDownloaded, ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded"));
                else throw;
            }
        }

        /// <summary>
        /// Stops all scanning processes as soon as possible.
        /// </summary>
        public void Stop()
        {
            this.scanControls.Stop();
            HourGlass.UseWaitCursor = false;
        }

        /// <summary>
        /// Set a test mode.
        /// </summary>
        /// <param name="address">The address of the device.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="mode">Selected mode.</param>
        /// <param name="parameters">Mode relevant parameters</param>
        public void SetTestMode(string address, IScanControlDevice deviceType, int mode, string parameters)
        {
            ScanInformationVar scanInformationVar = Scan(address, deviceType, true);

            IScanControl scanControl = this.scanControls.GetScanControl(scanInformationVar);

            if (!scanInformationVar.IsTestModePossible) throw new ScanControlContainerException(ScanControlContainerException.Errors.TestModeSettingNotPossible,  ServiceProvider.TransTable.Translate("TestModeSettingNotPossible", address));
            if (!scanInformationVar.IsTestModeEnabled) throw new ScanControlContainerException(ScanControlContainerException.Errors.TestModeSettingNotEnabled,  ServiceProvider.TransTable.Translate("TestModeSettingNotEnabled", address));

            bool consoleModeBeforesetIP = scanControl.ConsoleMode;
            scanControl.ConsoleMode = true;

            this.success = false;

            // The event is created before the request, so a completion that fires synchronously is
            // not missed.
            this.autoResetEventTestModeSetting = new AutoResetEvent(false);
            scanControl.SetTestMode(scanInformationVar, mode, parameters);
            this.autoResetEventTestModeSetting.WaitOne();

            // On the success path the console mode is restored before the result is checked, but
            // it is not restored if SetTestMode throws.
            scanControl.ConsoleMode = consoleModeBeforesetIP;

            if (!this.success)
                throw new ScanControlContainerException(ScanControlContainerException.Errors.TestModeSettingFailed,  ServiceProvider.TransTable.Translate("TestModeSettingFailed", address));
        }

        /// <summary>
        /// This function restores a file structure on a device.
        /// </summary>
        /// <param name="address">The address of the device on which the files are to be restored.</param>
        /// <param name="user">A user with write access.</param>
        /// <param name="pwd">The users password.</param>
        /// <param name="directory">An optional directory on the target device on which the files are to be restored.</param>
        /// <param name="files">A list of files to restore.</param>
        /// <param name="reboot">If true and a boot project exists in list then the device is rebooted AFTER downloading the files.</param>
        /// <param name="notRestoredFiles"> empty list if all files were successful downloaded</param>
        public void Restore(string address, string user, string pwd, string directory, List<ServiceFile> files, bool reboot, out List<ServiceFile> notRestoredFiles)
        {
            notRestoredFiles = null;
            ScanInformationVar scanInformationVar = Scan(address, null, true);

            IScanControl scanControl = this.scanControls.GetScanControl(scanInformationVar);

            bool consoleModeBefore = scanControl.ConsoleMode;
            scanControl.ConsoleMode = true;
            
            try
            {
                scanControl.Restore(scanInformationVar, user, pwd, 5000, directory, files, out notRestoredFiles);
            }
            catch (Exception)
            {
                if (notRestoredFiles != null && notRestoredFiles.Count > 0)
                    throw new ScanControlContainerException(ScanControlContainerException.Errors.SomeFileNotUpDownloaded, ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded"));
                else throw;
            }
            finally
            {
                scanControl.ConsoleMode = consoleModeBefore;
            }
        }

        /// <summary>
        /// This function backups a file structure from a device.
        /// </summary>
        /// <param name="address">The address of the device from which the files are to be backuped.</param>
        /// <param name="user">A user with read access.</param>
        /// <param name="pwd">The users password.</param>
        /// <param name="backupDirectory">An existing local directory on which the files are to be stored.</param>
        /// <param name="files">A list of files to backup.</param>
        /// <param name="unsavedFiles">Empty list if all files were successful downloaded.</param>
        public void Backup(string address, string user, string pwd, string backupDirectory, List<ServiceFile> files, out List<ServiceFile> unsavedFiles)
        {
            unsavedFiles = null;
            ScanInformationVar scanInformationVar = Scan(address, null, true);

            IScanControl scanControl = this.scanControls.GetScanControl(scanInformationVar);

            bool consoleModeBefore = scanControl.ConsoleMode;
            scanControl.ConsoleMode = true;

            try
            {
                scanControl.Backup(scanInformationVar, user, pwd, 5000, backupDirectory, files, out unsavedFiles);
            }
            catch (Exception)
            {
                if (unsavedFiles != null && unsavedFiles.Count > 0) 
                    throw new ScanControlContainerException(ScanControlContainerException.Errors.SomeFileNotUpDownloaded,
                        ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded"));
                else throw;
            }
            finally
            {
                scanControl.ConsoleMode = consoleModeBefore;
            }
        }

        /// <summary>
        /// Gets a list of special features of the underlying scan control.
        /// </summary>
        /// <returns>A list of special features of the scan control.</returns>
        public List<IFeature> GetFeatures()
        {
            List<IFeature> features;

            // The firmware check feature is listed first, then the control features, then diagnose
            // last.
            if (DisableFirmwareCheckOnDownload)
            {
                // only one Feature for Featurelist displayed in Config with name DisableFirmwareCheckOnDownload
                Feature feature = new Feature(ServiceProvider, "DisableFirmwareCheckOnDownload", Bitmap.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream("Zallevia.Scan.EmbeddedResources.DisableFirmwareCheck.png")), null);

                features = new List<IFeature>() { feature };
                features.AddRange(this.scanControls.GetFeatures());
            }
            else features = new List<IFeature>(this.scanControls.GetFeatures());
            
            // a diagnose feature is allways supported
            features.Add(new DiagnoseFeature(ServiceProvider, this));

            return features;
        }

        /// <summary>
        /// This function opens the dialog for setting the network settings of the projected device.
        /// </summary>
        /// <param name="address">The IP address.</param>
        public void SetIPAddress(string address)
        {
            ScanInformationVar scanInformationVar = Scan(address, null, true);
            SetIPAddress(scanInformationVar);
        }

        /// <summary>
        /// This function sets the new network settings for a device.
        /// </summary>
        /// <param name="address">The address of the device.</param>
        /// <param name="ipAddress">The new IP address of the device.</param>
        /// <param name="subnetmask">The new subnet mask of the device.</param>
        /// <param name="gateway">The new gateway of the device.</param>
        /// <param name="dns">The new DNS of the device.</param>
        /// <param name="dhcp">The new DHCP status of the device.</param>
        /// <param name="reboot">If true the device is rebooted after new settings are set.</param>
        /// <param name="pwd">Password of the device to assign the address to.</param>
        public void SetIPAddress(string address, string ipAddress, string subnetmask, string gateway, string dns, bool dhcp, bool reboot, string pwd)
        {
            ScanInformationVar scanInformationVar = Scan(address, null, true);

            IScanControl scanControl = this.scanControls.GetScanControl(scanInformationVar);

            if (!scanInformationVar.IsIPAddressSettingPossible) throw new ScanControlContainerException(ScanControlContainerException.Errors.IPAddressSettingNotPossible,  ServiceProvider.TransTable.Translate("IPAddressSettingNotPossible", address));
            if (!scanInformationVar.IsIPAddressSettingEnabled) throw new ScanControlContainerException(ScanControlContainerException.Errors.IPAddressSettingNotEnabled,  ServiceProvider.TransTable.Translate("IPAddressSettingNotEnabled", address));

            bool consoleModeBeforesetIP = scanControl.ConsoleMode;
            scanControl.ConsoleMode = true;

            // The new settings are written into the scanned device object before the update is
            // sent.
            scanInformationVar.UpdateIP(ipAddress, subnetmask, gateway, dns, dhcp, pwd);

            this.success = false;

            this.autoResetEventSetIP = new AutoResetEvent(false);
            scanControl.UpdateNetWorkProperties(scanInformationVar, 5, 100, 255, reboot);
            this.autoResetEventSetIP.WaitOne();

            scanControl.ConsoleMode = consoleModeBeforesetIP;

            if (!this.success)
                throw new ScanControlContainerException(ScanControlContainerException.Errors.IPAddressSettingFailed,  ServiceProvider.TransTable.Translate("IPAddressSettingFailed", address));
        }

        /// <summary>
        /// Uploads a list of files to a specific device.
        /// </summary>
        /// <param name="address">IP address of the device which the Files are to be uploaded.</param>
        /// <param name="user">Password of the device which the Files are to be uploaded.</param>
        /// <param name="pwd">Password of the device which the Files are to be uploaded.</param>
        /// <param name="files">A list of files to upload.</param>
        /// <param name="notUploadedFiles">Empty list if all the files are uploaded successfully.</param>
        public void UploadFiles(string address, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles)
        {
            this.UpDownloadFiles(address, user, pwd, false, false, files, out notUploadedFiles);
        }

        /// <summary>
        /// Downloads a list of files to a specific device.
        /// </summary>
        /// <param name="address">IP address of the device which the Files are to be uploaded.</param>
        /// <param name="user">Password of the device which the Files are to be uploaded.</param>
        /// <param name="pwd">Password of the device which the Files are to be uploaded.</param>
        /// <param name="reboot">If true and a boot project exists in the file list, the device is rebooted after downloading the files.</param>
        /// <param name="files">A list of files to download.</param>
        /// <param name="notDownloadedFiles"> empty list if all files were successful downloaded</param>
        public void DownloadFiles(string address, string user, string pwd, bool reboot, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles)
        {
            this.UpDownloadFiles(address, user, pwd, reboot, true, files, out notDownloadedFiles);
        }

        /// <summary>
        /// Gets a type of the scan control.
        /// </summary>
        /// <param name="scanControl">The type of the requested scan control.</param>
        /// <returns>A scan control implementation.</returns>
        public IScanControl GetScanControl(Type scanControl)
        {
            return scanControls.GetScanControl(scanControl);
        }

        /// <summary>
        /// Gets a device type with special device type
        /// </summary>
        /// <param name="deviceType">The device type.</param>
        /// <returns>The scan control device with the passed device type.</returns>
        public IScanControlDevice GetScanControlDevice(string deviceType)
        {
            IScanControlDevice[] scanables = GetScanableDevices();

            foreach (IScanControlDevice device in scanables)
            {
                if (device.HardwareTypeName.ToUpper(CultureInfo.InvariantCulture) == deviceType.ToUpper(CultureInfo.InvariantCulture)) return device;
            }

            return null;
        }

        /// <summary>
        /// Gets a list of all scanable devices.
        /// </summary>
        /// <returns>A list of <see cref="IScanControlDevice"/> instances.</returns>
        public IScanControlDevice[] GetScanableDevices()
        {
            return scanControls.GetScanableDevices();
        }

        /// <summary>
        /// Gets a list of the devices, which are scanable with firmware downloader.
        /// </summary>
        /// <param name="device">The device, which firmware is to update.</param>
        /// <param name="ignoreDevice">Ignores the device in list of devices with the same type but different name.</param>
        /// <returns>A list of <see cref="MenuCommand"/>.</returns>
        public MenuCommand[] GetFirmwareDownloaderMenuDevices(IScanControlDevice device, bool ignoreDevice)
        {
            return scanControls.GetFirmwareDownloaderMenuDevices(device, ignoreDevice);
        }

        /// <summary>
        /// Gets the messages of scan, firmware download and update ip-address.
        /// </summary>
        /// <returns>ArrayList of Strings.</returns>
        public ArrayList GetMessages()
        {
            return scanControls.GetMessages();
        }

        /// <summary>
        /// Adds a <see cref="IScanControl"/> to the list of controls.
        /// </summary>
        /// <param name="scanControl">A control which implements the IScanControl interface.</param>
        public void AddControl(IScanControl scanControl)
        {
            scanControls.Add(scanControl);

            if (serviceProvider != null) scanControl.ServiceProvider = serviceProvider;

            scanControl.ProgressMaximum = ProgressMaximum;
            scanControl.DeviceScanned += new ScannedDeviceDelegate(ScanControlDeviceScanned);
            scanControl.Command += new CommandDelegate(ControlCommand);
        }

        /// <summary>
        /// Scans with all scan mechanisms supported.
        /// </summary>
        public void Scan()
        {
            Scan(new ScanControlDevice());
        }

        /// <summary>
        /// Scans with special scan mechanisms supported.
        /// </summary>
        /// <param name="device">The scan device.</param>
        public void Scan(IScanControlDevice device)
        {
            this.scanList = GetControlsToScanWith(device);
            this.scanControls.Stop();

            if (scanList.Count > 0)
            {
                this.Scanning = true;

                scannedDevicesPerMAC.Clear();

                if (deviceData != null) deviceData.Clear();
                if (this.connectionChecker != null) this.connectionChecker.Clear();

                // The progress maximum is captured per scan for later network property updates.
                maxProgressValue = progressMaximum;

                scanControlViews.SetBusy(true);

                foreach (IScanControl control in scanList)
                {
                    try
                    {
                        control.EnableDebugConsoleOutput = EnableDebugConsoleOutput;
                        control.Scan(device, timeout, progressMaximum, ttl);
                    }
                    catch (Exception ex)
                    {
                        GUIWrapper.DisplayMessage(control.ConsoleMode, null, null, "Scan error (" + control.GetType().FullName +")", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, DialogResult.OK);

                        // A control that throws is reported as finished and failed, so the
                        // all-finished count can still reach the total.
                        ControlCommand(control, new CommandEventArgs(Commands.Scan, false, false));
                    }
                }
            }
        }

        /// <summary>
        /// Download a firmware to one specified device.
        /// </summary>
        /// <param name="address">IP address of device.</param>
        /// <param name="disableFirmwareCheck">Disables the firmware check before the download.</param>
        public void DownloadFirmware(string address, bool disableFirmwareCheck)
        {
            this.outputScanResultsToConsole = false;

            ScanInformationVar scanInformationVar = Scan(address, null, true);
            if (!scanInformationVar.IsFirmwareDownloadPossible) throw new ScanControlContainerException(ScanControlContainerException.Errors.FirmwareDownloadNotSupported, string.Format("The device type '{0}' does not support a firmware download.", scanInformationVar.DeviceType));

            ShowDownloadFirmwareDialog(scanInformationVar);
        }

        /// <summary>
        /// Download a firmware to specified devices.
        /// </summary>
        /// <param name="addresses">IP address list of devices.</param>
        /// <param name="firmwareFile">Firmware file path to download.</param>
        /// <param name="disableFirmwareCheck">Disables the firmware check before the download.</param>
        /// <param name="silent">Silent download of firmware ( no ConsoleMode).</param>
        /// <param name="updatedDevices">The disiplay names of the updated devices.</param>
        /// <param name="notUpdatedDevices">Dictionary with a device name as a key an the error reason as a value.</param>
        public void DownloadFirmware(List<string> addresses, string firmwareFile, bool disableFirmwareCheck, bool silent, List<string> updatedDevices, Dictionary<string, Exception> notUpdatedDevices)
        {
            ScanInformationVar scanInformationVar = null;

            foreach (string address in addresses)
            {
                scanInformationVar = null;

                try
                {
                    DownloadFirmware(address, firmwareFile, disableFirmwareCheck, silent, out scanInformationVar);
                    updatedDevices.Add(scanInformationVar.DisplayName());
                }
                catch (Exception error)
                {
                    notUpdatedDevices.Add(scanInformationVar != null ? scanInformationVar.DisplayName() : address, error);
                }
            }
        }

        /// <summary>
        /// Download a firmware to one specified device.
        /// </summary>
        /// <param name="address">IP address of device.</param>
        /// <param name="firmwareFile">Firmware file path to download.</param>
        /// <param name="disableFirmwareCheck">Disables the firmware check before the download.</param>
        /// <param name="silent">Silent download of firmware ( no ConsoleMode).</param>
        public void DownloadFirmware(string address, string firmwareFile, bool disableFirmwareCheck, bool silent)
        {
            ScanInformationVar scanInformationVar;

            DownloadFirmware(address, firmwareFile, disableFirmwareCheck, silent, out scanInformationVar);
        }

        /// <summary>
        /// This function gets the device information for a device with a specified IP address or a unique MAC address.
        /// </summary>
        /// <param name="address">The requested device IP or MAC address.</param>
        /// <returns>If the device with a suitable ip address is found, a <see cref="ScanInformationVar"/> will be returned.</returns>
        public ScanInformationVar GetDeviceInformation(string address)
        {
            return Scan(address, null, false);
        }

        internal ScanControlList GetScanControls() { return scanControls; }

        /// <summary>
        /// Shared console firmware path: scans for the device, connects, downloads, and blocks on
        /// autoResetEventFirmwareDownload for each phase. scanInformationVar is assigned as soon as
        /// the device is found, so the list overload can report it by display name even if a later
        /// step throws.
        /// </summary>
        private void DownloadFirmware(string address, string firmwareFile, bool disableFirmwareCheck, bool silent, out ScanInformationVar scanInformationVar)
        {
            scanInformationVar = null;
            this.outputScanResultsToConsole = false;

            ScanInformationVar scanInformationVarLocal = Scan(address, null, true);
            scanInformationVar = scanInformationVarLocal;

            IFirmwareHandler firmwareHandler = GetFirmwareHandler(scanInformationVarLocal);
            if (firmwareHandler == null) throw new ScanControlContainerException(ScanControlContainerException.Errors.FirmwareDownloadNotSupported, string.Format("The device '{0}' with type '{1}' does not support a firmware download.", address, scanInformationVarLocal.DeviceType));

            // prevents a showing of firmware mismatch and update dialog
            if (this.connectionChecker != null) this.connectionChecker.SuspendChecks();

            firmwareHandler.Silent = silent;
            firmwareHandler.ConsoleMode = true;
            try
            {
                if (firmwareHandler.BeforeShowingDownloaderDialog(scanInformationVarLocal))
                {
                    firmwareHandler.DisableFirmwareCheckOnDownload = disableFirmwareCheck;

                    firmwareHandler.SetScanDevice(scanInformationVarLocal);
                    firmwareHandler.LoadFirmware(firmwareFile);

                    if (firmwareHandler.FirmwareFileLoadStatus == FirmwareLoadStatus.FirmwareLoaded)
                    {
                        // The connection phase waits for CheckOK or Idle from
                        // FirmwareConnectionProgress; Connected then tells success apart from an
                        // Idle failure.
                        this.autoResetEventFirmwareDownload = new AutoResetEvent(false);
                        firmwareHandler.Progress += new EventHandler<FirmwareHandlerProgressEventArgs>(FirmwareConnectionProgress);
                        firmwareHandler.Connect(scanInformationVarLocal);
                        this.autoResetEventFirmwareDownload.WaitOne();
                        firmwareHandler.Progress -= new EventHandler<FirmwareHandlerProgressEventArgs>(FirmwareConnectionProgress);

                        if (firmwareHandler.Connected)
                        {
                            firmwareHandler.Progress += new EventHandler<FirmwareHandlerProgressEventArgs>(FirmwareDownloadProgress);
                            // Reset clears any extra signal left from the connection phase, so the
                            // download wait cannot return early.
                            this.autoResetEventFirmwareDownload.Reset();

                            string errorMsg;
                            // The wait happens only after the handler accepts the download;
                            // EndFirwmareDownload or Idle ends it.
                            if (firmwareHandler.DownloadFirmware(out errorMsg)) this.autoResetEventFirmwareDownload.WaitOne();
                            else throw new ScanControlContainerException(ScanControlContainerException.Errors.FirmwareDownloadError, string.Format("Firmware download error with Device '{0}': {1}", scanInformationVarLocal.DisplayName(), errorMsg));

                            firmwareHandler.Progress -= new EventHandler<FirmwareHandlerProgressEventArgs>(FirmwareDownloadProgress);
                        }
                        else throw new ScanControlContainerException(ScanControlContainerException.Errors.DeviceConnectionNotPossible, string.Format("A connection to the device '{0}' could not be established.", scanInformationVarLocal.DisplayName()));
                    }
                    else throw new ScanControlContainerException(ScanControlContainerException.Errors.FirmwareFileCouldNotBeLoaded, string.Format("The passed firmwarefile '{0}' could not be loaded (Error: {1})", firmwareFile, (int)firmwareHandler.FirmwareFileLoadStatus));
                }
            }
            finally
            {
                // Removing both handlers again is harmless if they were already removed and covers
                // an exception thrown mid-phase.
                firmwareHandler.Progress -= new EventHandler<FirmwareHandlerProgressEventArgs>(FirmwareConnectionProgress);
                firmwareHandler.Progress -= new EventHandler<FirmwareHandlerProgressEventArgs>(FirmwareDownloadProgress);
                this.autoResetEventFirmwareDownload = null;

                if (this.connectionChecker != null) this.connectionChecker.ResumeChecks();
            }

        }

        /// <summary>
        /// Blocking lookup used by all address-based public operations: runs a full scan and waits
        /// until either the scanned device's MAC or IP matches the address or every scanning
        /// control reports Scan finished; throwException false makes a miss return null instead of
        /// throwing.
        /// </summary>
        private ScanInformationVar Scan(string address, IScanControlDevice scanControlDevice, bool throwException)
        {
            ScanInformationVar scanInformationVar = null;

            // Must be set before the scan starts, because ScanControlDeviceScanned compares each
            // incoming device against it to release the wait early.
            addressToSearchFor = address;

            // The event is created before scanning so a completion raised synchronously by a
            // control inside Scan still finds a non-null event to set.
            autoResetEventScan = new AutoResetEvent(false);
            if (scanControlDevice == null) Scan();
            else Scan(scanControlDevice);
            autoResetEventScan.WaitOne();

            // An early match leaves the other controls running; stopping them keeps later results
            // from mixing into the next operation.
            scanControls.Stop();

            // The match is an exact string comparison, so a textually different form of the same
            // IP that released the wait can still fail to match here.
            foreach (ScanInformationVar var in scannedDevicesPerMAC.Values)
            {
                if ((var.Address == address) || (var.MAC == address))
                {
                    scanInformationVar = var;
                    break;
                }
            }

            // Clearing the event and the search address returns the event handlers to normal scan
            // behaviour, where they no longer signal a waiting caller.
            autoResetEventScan = null;
            addressToSearchFor = string.Empty;

            // Throws only when nothing matched and throwException is true.
            if (!((scanInformationVar != null) || (!throwException))) throw new ScanControlContainerException(ScanControlContainerException.Errors.DeviceCouldNotBeScanned, string.Format("Device with the address '{0}' not found.", address));

            return scanInformationVar;
        }

        /// <summary>
        /// Shows the network dialog modally and makes it the control's parent window while the
        /// update runs.
        /// </summary>
        private void SetIPAddress(ScanInformationVar scanInfoVar)
        {
            IScanControl              scanControl       = scanControls.GetScanControl(scanInfoVar);
            networkProperties                           = scanControl.GetNetworkPropertyDialog(scanInfoVar);

            if (networkProperties != null)
            {
                scanControl.ParentWindow = (object)networkProperties as Form;
                networkProperties.DialogResultHandler += new DialogResultDelegate(NetworkPropertiesDialogResultHandler);
                Form networkpropertiesdialog  = (Form)networkProperties;
                networkpropertiesdialog.StartPosition = mainWindow==null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                networkpropertiesdialog.ShowDialog(mainWindow);
            }
            else throw new ScanControlContainerException(ScanControlContainerException.Errors.NetWorkpropertiesDialogNotAvailable, ServiceProvider.TransTable.Translate("NetworkpropertiesDialogNotAvailable", scanInfoVar.Address));
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the instance is reclaimed by garbage collection.
        /// </summary>
        public void Dispose()
        {
            // Handlers are detached before each control is disposed, so late events do not reach
            // this container.
            if (scanControls != null)
            {
                foreach (IScanControl control in scanControls)
                {
                    control.DeviceScanned -= new ScannedDeviceDelegate(ScanControlDeviceScanned);
                    control.Command -= new CommandDelegate(ControlCommand);

                    control.Dispose();
                }

                scanControls.Dispose();
                scanControls = null;
            }

            if (scanControlViews != null)
            {
                scanControlViews.Dispose();
                scanControlViews = null;
            }

            if (this.connectionChecker != null)
            {
                this.connectionChecker.Clear();
                this.connectionChecker = null;
            }
        }

        /// <summary>
        /// Signals the waiting download thread; Idle also ends the wait when the handler gives up.
        /// </summary>
        private void FirmwareConnectionProgress(object sender, FirmwareHandlerProgressEventArgs e)
        {
            if (e.Action == DeviceActions.CheckOK || e.Action == DeviceActions.Idle) autoResetEventFirmwareDownload.Set();
        }

        private void FirmwareDownloadProgress(object sender, FirmwareHandlerProgressEventArgs e)
        {
            if (e.Action == DeviceActions.EndFirwmareDownload || e.Action == DeviceActions.Idle) autoResetEventFirmwareDownload.Set();
        }

        /// <summary>
        /// Identifies the methods that handle the dialog result of a network properties dialog.
        /// </summary>
        public delegate void DialogResultDelegate(object sender, NetworkPropertiesEventArgs e);

        /// <summary>
        /// OK starts the update and leaves the dialog open until completion closes it; any other
        /// result closes it right away.
        /// </summary>
        private void NetworkPropertiesDialogResultHandler(object sender, NetworkPropertiesEventArgs e)
        {
            bool reboot = networkProperties.Reboot;
            IScanControl currentScanCntrl = scanControls.GetScanControl(networkProperties.ScanInformationVar);

            if (e.DialogResult == DialogResult.OK)
            {
                // Default of 10 unless the current user's registry holds a CommandTimeOut value;
                // CreateSubKey also creates the key, and a non-integer value falls back through
                // the catch.
                int commandTimeOut = 10;
                try
                {
                    RegistryKey myRegKey = Registry.CurrentUser.CreateSubKey(RegPath);
                    commandTimeOut = (int)myRegKey.GetValue(RegValueCommandTimeOut, commandTimeOut);
                }
                catch (Exception) {}

                if (currentScanCntrl != null)
                {
                    currentScanCntrl.Progress += new ProgressDelegate(Progress);
                    currentScanCntrl.UpdateNetWorkProperties(networkProperties.ScanInformationVar, commandTimeOut, maxProgressValue, Ttl, reboot);
                }
            }
            else
            {
                ((Form)networkProperties).BeginInvoke(new CloseNetworkPropertiesDelegate(CloseNetworkPropertiesDialog), currentScanCntrl);
            }
        }

        /// <summary>
        /// Identifies the methods that handle the progress of a scan control.
        /// </summary>
        public delegate void ProgressDelegate(object sender, ProgressEventArgs e);

        /// <summary>
        /// Identifies the methods that handle a device found by a scan control.
        /// </summary>
        public delegate void ScannedDeviceDelegate(object sender, ScannedDeviceEventArgs args);

        private void Progress(object sender, ProgressEventArgs e)
        {
            if (enableViews) scanControlViews.SetProgress(e.MaxValue, e.CurrentProgressValue);
        }

        /// <summary>
        /// Central completion handler for every control command. The lock on deviceData serializes
        /// it with device reports, and completion signals all blocking waiters.
        /// </summary>
        private void ControlCommand(object sender, CommandEventArgs e)
        {
            lock (deviceData)
            {
                if (e.Finished)
                {
                    switch (e.Command)
                    {
                        // A scan counts as finished only when every control started by
                        // Scan(device) has reported; each control is counted once even if it
                        // reports twice.
                        case Commands.Scan:

                            IScanControl scanControl = (IScanControl)sender;
                            if (!scanFinshedList.Contains(scanControl)) scanFinshedList.Add(scanControl);

                            lock (scanList)
                            {
                                // Returning early also skips the Command event and the wait handle
                                // signals, so blocked callers resume only after the last control
                                // finishes.
                                if (scanFinshedList.Count != scanList.Count) return;
                            }
                            scanFinshedList.Clear();

                            this.scanControlViews.SetBusy(false);

                            if (this.EnableConsoleOutput && outputScanResultsToConsole) Console.WriteLine(scannedDevicesPerMAC.Count > 0 ? serviceProvider.TransTable.Translate("Scan finished.") : serviceProvider.TransTable.Translate("Scan finished (no devices found)."));

                            HourGlass.UseWaitCursor = false;
                            Scanning = false;

                            break;

                        case Commands.UpdateNetWorkProperties:

                            HourGlass.UseWaitCursor = false;
                            // success is only ever set true here, never false; SetIPAddress resets
                            // it to false before starting.
                            if (UpdateNetWorkPropertiesFinished(e)) success = true;
                            break;


                        case Commands.GetVersions:
                        case Commands.DiagnosisDetail:
                            HourGlass.UseWaitCursor = false;
                            ((IScanControl)sender).Progress -= new ProgressDelegate(Progress);
                            break;

                        case Commands.TestMode:
                            success = e.Succeded;
                            break;

                        default:
                            HourGlass.UseWaitCursor = false;
                            break;
                    }

                    // Exceptions from external subscribers are swallowed so they cannot block the
                    // waiter signalling below.
                    if (Command != null) try { Command(this, e); }
                        catch (Exception) { }

                    switch (e.Command)
                    {
                        case Commands.Scan:
                        case Commands.UpdateNetWorkProperties:
                        case Commands.GetVersions:
                        case Commands.DiagnosisDetail:
                            if (enableViews) scanControlViews.AfterCommand(e.Command);
                            break;

                        case Commands.Identify:
                            break;
                    }

                    // Every finished command sets all existing wait handles, so a waiter can be
                    // released by an unrelated command that completes at the same time.
                    if (autoResetEventScan != null) autoResetEventScan.Set();
                    if (autoResetEventSetIP != null) autoResetEventSetIP.Set();
                    if (autoResetEventTestModeSetting != null) autoResetEventTestModeSetting.Set();
                }
                else
                {
                    switch (e.Command)
                    {
                        case Commands.Scan:
                        case Commands.UpdateNetWorkProperties:
                        case Commands.GetVersions:
                        case Commands.DiagnosisDetail:
                            if (enableViews) scanControlViews.BeforeCommand(e.Command);
                            HourGlass.UseWaitCursor = true;
                            break;

                        case Commands.Identify:
                            break;
                    }

                    switch (e.Command)
                    {
                        case Commands.GetVersions:
                        case Commands.DiagnosisDetail:
                            ((IScanControl)sender).Progress += new ProgressDelegate(Progress);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the scanning control's thread; the lock on deviceData serializes it with
        /// ControlCommand so the MAC table and the search state are not changed concurrently.
        /// </summary>
        private void ScanControlDeviceScanned(object sender, ScannedDeviceEventArgs args)
        {
            lock (deviceData)
            {
                // Devices are keyed by MAC, so a device reported by several controls or several
                // times becomes a single entry and later reports are attached to the first one.
                if (!scannedDevicesPerMAC.ContainsKey(args.Device.MAC))
                {
                    // do output before mainControl.BeginInvoke beacuse
                    // 1 - winform messages are terrible slow
                    // 2 - the main thread could be busy with another event (i.e. progress) and do not execute the delegate immediately which will lead 
                    //     to an delayed output in console
                    if (this.EnableConsoleOutput && outputScanResultsToConsole) Console.WriteLine("{0} [{1}, {2}, {3}, {4}]", args.Device.DeviceType, args.Device.DeviceName, args.Device.MAC, args.Device.Address, args.Device.Subnetmask);

                    scannedDevicesPerMAC.Add(args.Device.MAC, args.Device);
                    // deviceData feeds the UI, so it is updated on the UI thread through
                    // BeginInvoke; without a main control the table is still filled but deviceData
                    // stays empty.
                    if (mainControl != null) mainControl.BeginInvoke(new UpdateDeviceDataVarDelegate(UpdateDeviceDataVar), args.Device);

                    // Timeout is in seconds and the checker takes milliseconds, e.g. the default 2
                    // becomes 2000.
                    if (this.connectionChecker != null) this.connectionChecker.StartCheck(args.Device, Timeout * 1000);
                }
                else ((ScanInformationVar)scannedDevicesPerMAC[args.Device.MAC]).Attach(args.Device);
 
                // Only a blocking Scan(address, ...) sets a search address; a plain scan leaves it
                // empty and never signals here.
                if (addressToSearchFor != string.Empty)
                {
                    if (addressToSearchFor == args.Device.MAC)
                    {
                        if (autoResetEventScan != null) autoResetEventScan.Set();
                    }
                    else
                    {
                        // Parsing both sides normalizes the text form of the address; a MAC or
                        // malformed string makes Parse throw, which simply means no match.
                        try
                        {
                            if (IPAddress.Parse(addressToSearchFor).ToString() == IPAddress.Parse(args.Device.Address).ToString())
                            {
                                if (autoResetEventScan != null) autoResetEventScan.Set();
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
        }
    }
}
