using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.FirmwareInterfaces;
using Zallevia.Package.Adapter;
using Zallevia.Package.Adapter.Reader;
using Zallevia.Scan.Applications;
using Zallevia.Scan.Diagnose;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Services;
using Zallevia.Scan.Services.InternetUpdate;
using Zallevia.Scan.Services.Reports;
using Zallevia.Scan.Utils;
using Zallevia.Sys;
using Zallevia.Sys.Persistance;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using log4net;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Communication;
using Interface = Zallevia.Scan.Communication.Interface;
using Zallevia.Scan.ServiceProviderCommands;

namespace Zallevia.Scan
{
    /// <summary>
    /// Implements IEditorService so a service provider can host it, and IDisposable because it
    /// subscribes to global Settings events, links two integer settings to itself and owns the scan
    /// handlers, the control views and the connection checker.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "ConvertTypeCheckPatternToNullCheck")]
    [SuppressMessage("ReSharper", "ConvertToNullCoalescingCompoundAssignment")]
    [SuppressMessage("ReSharper", "RedundantCast")]
    [SuppressMessage("ReSharper", "ConvertIfStatementToNullCoalescingAssignment")]
    public class ScanHandlerContainer : IEditorService, IDisposable
    {
        /// <summary>
        /// Name of the empty array variable added to the provider's global variables when a
        /// provider is set; the ServiceProvider setter looks the variable up by this name to remove
        /// it when the provider is replaced.
        /// </summary>
        internal const string ProtocolsVarName = "Protocols";

        public delegate void ScannedDeviceDelegate(object sender, ScannedDeviceEventArgs args);

        public delegate void CommandDelegate(object sender, CommandEventArgs args);

        public delegate void ProgressDelegate(object sender, ProgressEventArgs e);

        /// <summary>
        /// Used by UpdateNetWorkPropertiesFinished to marshal the network properties dialog's
        /// OnCommandCompleted call, with the success flag, onto the dispatcher thread.
        /// </summary>
        public delegate void CommandCompletedDelegate(bool commandCompleted);

        /// <summary>
        /// Used to marshal CloseNetworkPropertiesDialog onto the dispatcher thread once a network
        /// property update has succeeded.
        /// </summary>
        private delegate void CloseNetworkPropertiesDelegate(IScanHandler scanHandler);

        /// <summary>
        /// Obtained from the "BugLogger" logger in the constructor; it records when Scanning is
        /// switched, when each handler starts or stops a scan and whether an address scan found its
        /// device.
        /// </summary>
        private readonly ILog _logger; // debugging multiple scan
        /// <summary>
        /// Holds the argument of the last Scan call, either a single IDeviceType or a device type
        /// list; GetLastScannedDeviceTypes turns it back into a list so RepeatLastScan can run the
        /// same scan again.
        /// </summary>
        private object lastScanObject = null;

        /// <summary>
        /// Guards scannedDevices and the scan completion bookkeeping; ProcessScanData,
        /// InnerControlCommand and the address scan all take it before touching the merged list.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Handlers started by the current Scan. A new list is created on every Scan, and its Count
        /// is the number of distinct handlers whose finished Scan command InnerControlCommand waits
        /// for before the scan counts as complete.
        /// </summary>
        private List<IScanHandler> scanList = new List<IScanHandler>();
        /// <summary>
        /// Handlers that have already reported a finished scan; a handler is added only once, so
        /// repeated notifications from it are not counted twice, and the list is cleared as soon as
        /// all handlers in scanList have reported.
        /// </summary>
        private readonly List<IScanHandler> scanFinshedList = new List<IScanHandler>();

        /// <summary>
        /// Created by InitConnectionChecker once a non-default dispatcher exists, so it can be null
        /// for a while; Backup and Restore create one on demand, and most other uses check for null
        /// first.
        /// </summary>
        private ConnectionChecker? connectionChecker;
        private bool outputScanResultsToConsole = true;
        /// <summary>
        /// Shared result flag of the blocking operations: each operation sets it to false before
        /// starting, and the completion path for that operation sets it from the finished command.
        /// Because a single flag serves all operations, only one of them may be in flight at a
        /// time.
        /// </summary>
        private bool success;

        /// <summary>
        /// One event per kind of blocking operation; the operation creates a new unsignalled event,
        /// starts the handler call and waits, and InnerControlCommand or FirmwareDownloadProgress
        /// sets the event when the matching command finishes.
        /// </summary>
        private AutoResetEvent autoResetEventSetIP;
        private AutoResetEvent autoResetEventScan;
        private AutoResetEvent autoResetEventFirmwareDownload;
        private AutoResetEvent autoResetEventTestModeSetting;
        private AutoResetEvent autoResetEventIdentify;
        private AutoResetEvent autoResetEventReboot;
        private AutoResetEvent autoResetEventDiagnoseDetail;

        /// <summary>
        /// Backing field of DisableFirmwareCheckOnDownload; it is also copied into every firmware
        /// handler this class creates.
        /// </summary>
        private bool disableFirmwareCheckOnDownload;
        private StartupState startupStateCheck;

        /// <summary>
        /// Manager of the network properties dialog opened by the private SetIPAddress;
        /// NetworkPropertiesDialogResultHandler reads its model, and CloseNetworkPropertiesDialog
        /// closes, disposes and clears it.
        /// </summary>
        private INetworkPropertiesManager? networkProperties;
        /// <summary>
        /// Array variable holding the merged device list that is published to the provider's global
        /// variables; it can be supplied by a constructor or is created when a provider is first
        /// set, and every scanned or favorite device is added to it by ProcessScanData.
        /// </summary>
        private ArrayVar? deviceData;
        private ScanHandlerList scanHandlers;
        private readonly object scanInfoTypesPerMacLockObject = new object();
        private ScanHandlerViewList scanControlViews;
        private bool enableViews;
        private IPAddress selectedDeviceIPAddress;
        /// <summary>
        /// Merged devices of the current scan, looked up by MAC or by address together with the
        /// device type; it is cleared at the start of each Scan and searched by the address scan
        /// for its result.
        /// </summary>
        private readonly DeviceList scannedDevices;
        /// <summary>
        /// For each MAC, the ScanInformationVar subclasses received so far; ProcessScanData
        /// compares it with the types the handlers expect for that device type to decide whether
        /// all information for a device has arrived.
        /// </summary>
        private readonly Dictionary<string, List<Type>> scanInfoTypesPerMac;
        private IEditorServiceProvider serviceProvider;


        /// <summary>
        /// Search time in seconds, linked to the "SearchTime" setting (1 to 5); it is passed to
        /// each handler's Scan and multiplied by 1000 when a device is handed to the connection
        /// checker.
        /// </summary>
        private int searchTime;

        /// <summary>
        /// Communication timeout in milliseconds, linked to the "TimeOut" setting (5000 to 20000);
        /// IP setting calls divide it by 1000, so the default 5000 becomes 5.
        /// </summary>
        private int timeout;

        /// <summary>
        /// Non-empty only while the address scan is waiting; ProcessScanData compares each
        /// completed device against it to decide when to signal autoResetEventScan.
        /// </summary>
        private string addressToSearchFor;
        private bool enableCyclicDiagnose;
        private bool enablePing;
        /// <summary>
        /// Loads the stored favorites of each handler in AddControl and saves favoriteDevices in
        /// Dispose; both only happen when EnableFavorites is set.
        /// </summary>
        private readonly FavoriteManager favoriteManager;
        /// <summary>
        /// Created by GetFeatures; the diagnose and ping setting handlers do nothing while these
        /// are still null.
        /// </summary>
        private IFeature? diagnoseFeature;
        private IFeature? pingFeature;
        private bool scanning;

        /// <summary>
        /// Set when a command starts a one-shot connection probe and cleared by the matching
        /// SingleShotResult handler; while it is set, every probing command returns without doing
        /// anything.
        /// </summary>
        private bool connectionCheckInProgress;
        /// <summary>
        /// Device of the pending probe; the result handlers for backup, restore, boot project and
        /// firmware downloads read it to find the device and its handler.
        /// </summary>
        private ScanInformationVar? connectionCheckScanInfo;
        /// <summary>
        /// Favorite devices, filled from the stored favorites in AddControl and kept in step with
        /// each device's favorite state; they are merged back into deviceData at the start of each
        /// Scan and saved on Dispose.
        /// </summary>
        private readonly DeviceList favoriteDevices;

        /// <summary>
        /// Raised after the container has done its own bookkeeping for a finished handler command;
        /// exceptions thrown by subscribers are swallowed.
        /// </summary>
        [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
        public event CommandDelegate? Command;

        /// <summary>
        /// Raised when an already listed device absorbs newly scanned data, and when a device's
        /// supported commands arrive after it was added.
        /// </summary>
        [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
        public event ScannedDeviceDelegate? DeviceRefreshed;

        /// <summary>
        /// Raised when a finished DiagnosisOverview command reports that its life span expired.
        /// </summary>
        [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
        public event EventHandler? DiagnoseLifeSpanExpired;

        /// <summary>
        /// Forwarded from the connection checker's LifeSpanExpired event.
        /// </summary>
        [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
        public event EventHandler? PingLifeSpanExpired;

        /// <summary>
        /// Write-only switch passed straight to the handler list; like the similar switches below
        /// it is not stored here and has no getter.
        /// </summary>
        public bool EnableDiagnose
        {
            set => scanHandlers.EnableDiagnose = value;
        }

        /// <summary>
        /// Stored here so it can be read back, and also passed to the handler list; the diagnose
        /// setting handler sets it to false and then to the new value.
        /// </summary>
        public bool EnableCyclicDiagnose
        {
            get => enableCyclicDiagnose;
            set
            {
                enableCyclicDiagnose = value;
                scanHandlers.EnableCyclicDiagnose = value;
            }
        }

        /// <summary>
        /// The checker is switched off before the field changes and then set to the new value, so
        /// assigning true while already true still produces an off-then-on transition on the
        /// checker.
        /// </summary>
        public bool EnablePing
        {
            get => enablePing;
            set
            {
                if (connectionChecker != null) connectionChecker.Enable = false;
                enablePing = value;
                if (connectionChecker != null) connectionChecker.Enable = enablePing;
            }
        }

        public bool EnableTestMode
        {
            set => scanHandlers.EnableTestMode = value;
        }

        public bool EnableFileDownload
        {
            set => scanHandlers.EnableFileDownload = value;
        }

        public bool EnableFirmwareDownload
        {
            set => scanHandlers.EnableFirmwareDownload = value;
        }

        public bool EnableIPAddressSetting
        {
            set => scanHandlers.EnableIPAddressSetting = value;
        }

        public bool EnableTelnetSession
        {
            set => scanHandlers.EnableTelnetSession = value;
        }

        public bool EnableBootProjectDownload
        {
            set => scanHandlers.EnableBootProjectDownload = value;
        }

        public bool EnableIdentification
        {
            set => scanHandlers.EnableIdentification = value;
        }

        public bool EnableHomePageLaunch
        {
            set => scanHandlers.EnableHomePageLaunch = value;
        }

        public bool EnableReboot
        {
            set => scanHandlers.EnableReboot = value;
        }

        /// <summary>
        /// Fixed at construction; it decides whether favorites are loaded per handler, tracked
        /// through FavoriteStateChanged, merged into each scan and saved on Dispose.
        /// </summary>
        public bool EnableFavorites { get; private set; }

        /// <summary>
        /// Set through the "TimeOut" linked setting. The constructor registers that setting before
        /// the handler list exists, hence the null check; handlers added later receive the value in
        /// AddControl.
        /// </summary>
        public int TimeOut
        {
            get => this.timeout;
            private set
            {
                this.timeout = value;
                if (this.scanHandlers != null)

                    foreach (var scanHandler in this.scanHandlers)
                    {
                        scanHandler.CommunicationTimeout = this.timeout;
                    }
            }
        }

        /// <summary>
        /// Built on the same handler list in the constructor and given every new service provider
        /// by the ServiceProvider setter.
        /// </summary>
        public DeviceManager DeviceManager { get; private set; }
        
        /// <summary>
        /// Passed to every firmware handler and firmware download manager this class creates.
        /// </summary>
        public string? LateBindingPath { get; set; }

        /// <summary>
        /// ScanningChanged is raised only when the value actually changes, so repeated assignments
        /// of the same value stay silent.
        /// </summary>
        public bool Scanning
        {
            get => scanning;
            private set
            {
                if (value == this.scanning)
                {
                    return;
                }

                this.scanning = value;
                this.OnScanningChanged();
            }
        }


        public ArrayVar? DeviceData => deviceData;

        public event EventHandler? ScanningChanged;

        [SuppressMessage("ReSharper", "VirtualMemberNeverOverridden.Global")]
        protected virtual void OnScanningChanged()
        {
            this.ScanningChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// True while Scan empties deviceData and merges the favorites back in, so code reacting to
        /// deviceData changes can tell that phase apart from normal updates.
        /// </summary>
        public bool Clearing { get; private set; }

        /// <summary>
        /// The value is stored, passed to the handler list and copied into each new firmware
        /// handler; GetFeatures adds a feature entry for it when true.
        /// </summary>
        [DefaultValue(false)]
        public bool DisableFirmwareCheckOnDownload
        {
            get => this.disableFirmwareCheckOnDownload;
            set
            {
                this.disableFirmwareCheckOnDownload = value;
                this.scanHandlers.DisableFirmwareCheckOnDownload(value);
            }
        }

        /// <summary>
        /// Stored and passed to the handler list; nothing else in this class reads it.
        /// </summary>
        [DefaultValue(StartupState.None)]
        public StartupState StartupStateCheck
        {
            get => this.startupStateCheck;
            set
            {
                this.startupStateCheck = value;
                this.scanHandlers.StartupStateCheck(value);
            }
        }

        /// <summary>
        /// While SystemInstances still holds the default dispatcher, creation is deferred by
        /// waiting for SystemInstances.PropertyChanged; once a real dispatcher exists a new checker
        /// is built with the "Ttl" setting. It runs each time ServiceProvider is set.
        /// </summary>
        private void InitConnectionChecker()
        {
            if (SystemInstances.Dispatcher == SystemInstances.DefaultDispatcher)
            {
                SystemInstances.PropertyChanged += SystemInstancesOnPropertyChanged;
                return;
            }

            // A checker from an earlier provider is stopped and detached before it is replaced.
            if (this.connectionChecker != null)
            {
                this.connectionChecker.LifeSpanExpired -= this.connectionChecker_LifeSpanExpired;
                this.connectionChecker.Enable = false;
                this.connectionChecker.Clear();
                this.connectionChecker.Stop();
            }

            // The life span is the "PingActiveTime" value only when "PingActive" is Automatic; for
            // any other mode it is 0.
            this.connectionChecker = new ConnectionChecker(SystemInstances.Dispatcher, Settings.Get("Ttl").GetIntValue())
            {
                Enable = this.EnablePing,
                LifeSpan = Settings.Get("PingActive").GetIntValue() == (int) Definitions.EnumAlwaysAutomaticNever.Automatic
                    ? Settings.Get("PingActiveTime").GetIntValue() : 0
            };
            this.connectionChecker.LifeSpanExpired += this.connectionChecker_LifeSpanExpired;

        }

        /// <summary>
        /// Unsubscribes itself before retrying, so the deferred initialisation happens once per
        /// wait, and only when the dispatcher property changed to a non-null value.
        /// </summary>
        private void SystemInstancesOnPropertyChanged(object? sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "Dispatcher" && SystemInstances.Dispatcher != null)
            {
                SystemInstances.PropertyChanged -= SystemInstancesOnPropertyChanged;
                this.InitConnectionChecker();
            }
        }

        private void connectionChecker_LifeSpanExpired(object? sender, EventArgs e)
        {
            this.PingLifeSpanExpired?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Linked to the "SearchTime" setting; the value is used as seconds when a scan starts.
        /// </summary>
        public int SearchTime
        {
            get => searchTime;
            set => searchTime = value;
        }

        public bool EnableConsoleOutput { get; set; }

        public bool ConsoleMode { get; set; }

        public bool EnableDebugConsoleOutput { get; set; }

        public bool EnableViews
        {
            get => enableViews;
            set => enableViews = value;
        }

        /// <summary>
        /// The new address goes to the connection checker and the handler list before the field is
        /// stored.
        /// </summary>
        public IPAddress? SelectedDeviceIPAddress
        {
            get => this.selectedDeviceIPAddress;
            set
            {
                if (this.connectionChecker != null) this.connectionChecker.SelectedDeviceIPAddress = value;
                this.scanHandlers.SetDeviceIPAddress(value);
                this.selectedDeviceIPAddress = value;
            }
        }

        /// <summary>
        /// Tears down the old provider first (device data and protocols variables, command
        /// handlers, setting event handlers), then registers the settings and the connection
        /// checker, and finally registers everything with the new provider; the setting
        /// registration and checker setup run even when the new value is null.
        /// </summary>
        public IEditorServiceProvider? ServiceProvider
        {
            get => this.serviceProvider;
            set
            {
                if (this.serviceProvider != null)
                {
                    this.serviceProvider.GlobalVariables.Remove(this.deviceData);
                    this.serviceProvider.GlobalVariables.Remove(this.serviceProvider.GlobalVariables[ProtocolsVarName]);
                    // Enum.GetNames also returns the alias names of ServiceProviderCommand, so
                    // each alias is registered and unregistered as its own command name, all
                    // handled by CommandAction.
                    foreach (string command in Enum.GetNames(typeof (ServiceProviderCommand)))
                        this.serviceProvider.UnregCommandHandler(command,
                            this.CommandAction);
                    this.DetachSettingEventHandlers();
                }

                this.serviceProvider = value;

                this.InitializeLanguageDependendSettings();
                this.InitConnectionChecker();

                if (this.serviceProvider != null)
                {
                    // A device data variable passed to a constructor is kept; one is created only
                    // when none exists yet.
                    if (this.deviceData == null)
                        this.deviceData = new ArrayVar("DeviceData", new ScanInformationVar(), true);

                    // Favorites are merged into the device data before the variable is published,
                    // so the provider sees them at once.
                    if (this.EnableFavorites)
                    {
                        foreach (ScanInformationVar scanInformationVar in this.favoriteDevices)
                            this.ProcessScanData(scanInformationVar);
                    }

                    // Attached only after InitializeLanguageDependendSettings has run, because the
                    // handlers need the "Ttl", "DiagnoseActive", "DiagnoseActiveTime",
                    // "PingActive" and "PingActiveTime" settings to exist.
                    this.AttachSettingEventHandlers();
                    this.serviceProvider.GlobalVariables.Add(this.deviceData);
                    this.serviceProvider.GlobalVariables.Add(new ArrayVar(ProtocolsVarName));
                    foreach (string command in Enum.GetNames(typeof (ServiceProviderCommand)))
                        this.serviceProvider.RegCommandHandler(command, this.CommandAction);
                }

                // The handler list is null after Dispose, so a provider assigned then is not
                // passed on.
                if (this.scanHandlers != null)
                    this.scanHandlers.SetServiceProvider(serviceProvider);
                this.DeviceManager.ServiceProvider = value;
            }
        }

        /// <summary>
        /// Method for getting all scanned devices as a list variable.
        /// </summary>
        /// <returns>List of scanned devices</returns>
        public IList<ScanInformationVar> GetScannedDevices()
        {
            // The snapshot is copied item by item and wrapped read-only; it is empty when no
            // device data variable exists, and later scans do not change it.
            List<ScanInformationVar> scannedDevicesList = new List<ScanInformationVar>();

            if (this.deviceData != null)
            {
                foreach (ScanInformationVar scanInformationVar in this.deviceData)
                {
                    scannedDevicesList.Add(scanInformationVar);
                }
            }

            return scannedDevicesList.AsReadOnly();
        }

        /// <summary>
        /// Creates a container with no service provider and favorites disabled.
        /// </summary>
        public ScanHandlerContainer()
            : this(false, false)
        {
        }

        /// <summary>
        /// The supplied variable is assigned after the chained constructor has finished, and so
        /// after any provider it created.
        /// </summary>
        public ScanHandlerContainer(bool createServiceProvider, ArrayVar deviceDataVar)
            : this(createServiceProvider)
        {
            this.deviceData = deviceDataVar;
        }

        /// <summary>
        /// InitializeSettings runs first, linking "SearchTime" and "TimeOut" to this instance
        /// before the handler list exists; the service provider is created last, after all lists
        /// and managers are in place.
        /// </summary>
        public ScanHandlerContainer(bool createServiceProvider, bool enableFavorites = false)
        {
            this.EnableFavorites = enableFavorites;
            this.InitializeSettings();
            enableViews = false;
            scanHandlers = new ScanHandlerList();
            scanControlViews = new ScanHandlerViewList();
            scannedDevices = new DeviceList();
            scanInfoTypesPerMac = new Dictionary<string, List<Type>>();
            addressToSearchFor = String.Empty;
            DeviceManager = new DeviceManager(scanHandlers);
            favoriteManager = new FavoriteManager(this);
            favoriteDevices = new DeviceList();
            _logger = LogManager.GetLogger("BugLogger");

            // Keeps favoriteDevices in step with each device's favorite flag. On becoming a
            // favorite, any stored entry matching by MAC, or else by address, for the same device
            // type is replaced by the device; on losing the flag, the matching entry is removed.
            if (this.EnableFavorites)
                this.scannedDevices.FavoriteStateChanged += (sender, args) =>
                {
                    if (sender is ScanInformationVar itemScanInfoVar)
                    {
                        ScanInformationVar? favorite = this.favoriteDevices.Get(itemScanInfoVar.MAC, itemScanInfoVar.DeviceTypeAttached) ??
                                                       this.favoriteDevices.Get(itemScanInfoVar.Address, itemScanInfoVar.DeviceTypeAttached);
                        if (itemScanInfoVar.IsFavorite)
                        {
                            if (favorite != null) this.favoriteDevices.Remove(favorite);
                            this.favoriteDevices.Add(itemScanInfoVar);
                        }

                        if (favorite != null && !itemScanInfoVar.IsFavorite)
                            this.favoriteDevices.Remove(favorite);
                    }
                };

            if (createServiceProvider)
                this.InitializeServiceProvider();
        }

        /// <summary>
        /// The container's provider is given to a view only if the view has none yet, so a view
        /// with its own provider keeps it.
        /// </summary>
        public void AddMultiCastControlView(IControlView view)
        {
            this.scanControlViews.Add(view);
            if (this.serviceProvider != null && view.ServiceProvider == null)
                view.ServiceProvider = this.serviceProvider;
        }

        public void RemoveMultiCastControlView(IControlView view)
        {
            this.scanControlViews.Remove(view);
        }

        /// <summary>
        /// Returns null unless the parameter is a device list with exactly one entry, so a
        /// multi-selection is ignored by every single-device command. The handler is the one the
        /// list resolves for that device and can be null when no handler owns it.
        /// </summary>
        private ScanInformationVar? GetFirstScanInfoVarHandlerFromEventArgs(Zallevia.EditorSDK.CommandEventArgs args, out IScanHandler? scanHandler)
        {
            scanHandler = null;
            if (!(args.Parameter is CommandParameterScanInfoVariableList cmdParams))
                return null;
            if (cmdParams.ScanInformationVariables.Count != 1)
                // only one device
                return null;
            var scanInfoVar = cmdParams.ScanInformationVariables[0];
            scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            return cmdParams.ScanInformationVariables[0];
        }

        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private void CommandActionBootProjectDownload(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            if (this.connectionCheckInProgress)
                return;
            if (!scanInfoVar.IsConnectable)
            {
                this.connectionCheckInProgress = true;
                this.connectionCheckScanInfo = scanInfoVar;
                this.connectionChecker!.SingleShotResult += BootProjectDownloadSingleShotResult;
                this.connectionChecker.SingleShot(scanInfoVar);
            }
            else
                scanHandler.BootProjectDownload(scanInfoVar, scanInfoVar.IsConnectable);
        }

        /// <summary>
        /// Asks the owning handler for the device's versions; the GetVersions completion is handled
        /// in InnerControlCommand.
        /// </summary>
        private void CommandActionVersions(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            scanHandler.GetVersions(scanInfoVar);
        }

        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private void CommandActionIdentifyDefault(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            scanHandler.Identify(scanInfoVar, 0);
        }

        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private void CommandActionIdentifyOn(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            scanHandler.Identify(scanInfoVar, 1);
        }

        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private void CommandActionIdentifyOff(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            scanHandler.Identify(scanInfoVar, 2);
        }

        /// <summary>
        /// Works like the boot project download, but creates the connection checker with the "Ttl"
        /// setting when none exists, so a probe can always be started.
        /// </summary>
        private void CommandActionBackup(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            if (this.connectionCheckInProgress)
                return;
            if (scanInfoVar.IsConnectable == false)
            {
                this.connectionCheckInProgress = true;
                this.connectionCheckScanInfo = scanInfoVar;
                if (this.connectionChecker == null)
                    this.connectionChecker = new ConnectionChecker(SystemInstances.Dispatcher, Settings.Get("Ttl").GetIntValue());
                this.connectionChecker.SingleShotResult += BackupOnSingleShotResult;
                this.connectionChecker.SingleShot(scanInfoVar);
            }
            else
                scanHandler.Backup(scanInfoVar, true);
        }

        /// <summary>
        /// Same probe-or-run pattern as Backup, continuing in RestoreOnSingleShotResult.
        /// </summary>
        private void CommandActionRestore(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            if (this.connectionCheckInProgress)
                return;
            if (scanInfoVar.IsConnectable == false)
            {
                this.connectionCheckInProgress = true;
                this.connectionCheckScanInfo = scanInfoVar;
                if (this.connectionChecker == null)
                    this.connectionChecker = new ConnectionChecker(SystemInstances.Dispatcher, Settings.Get("Ttl").GetIntValue());
                this.connectionChecker.SingleShotResult += RestoreOnSingleShotResult;
                this.connectionChecker.SingleShot(scanInfoVar);
            }
            else
                scanHandler.Restore(scanInfoVar, true);
        }

        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private void CommandActionDiagnose(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            var responseList = scanHandler.Diagnose(scanInfoVar);
            if (responseList.Count > 0)
            {
                var diagnoseManager = new DiagnoseManager(scanHandler.ServiceProvider, scanInfoVar, responseList);
                diagnoseManager.ShowDialog();
            }
        }

        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private void CommandActionDiagnoseClear(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            scanHandler.DiagnoseClear(scanInfoVar);
        }

        /// <summary>
        /// The device is rebooted only after the user answers Yes to a translated warning that
        /// names the device as "DeviceName (MAC)"; the icon comes from the device type.
        /// </summary>
        private void CommandActionReboot(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out var scanHandler);
            if (scanInfoVar == null)
                return;
            if (SystemInstances.MessageService.DisplayMessage(this.serviceProvider.TransTable.Translate(
                    "FirmwareDownloadRebootsDevice",
                    $"{scanInfoVar.DeviceName} ({scanInfoVar.MAC})"),
                SystemInstances.ViewInfo.ActiveWindowText,
                MsgBoxButtons.YesNo, scanInfoVar.DeviceTypeAttached.GetRebootMessageIcon()) == DialogViewResult.Yes)
                scanHandler.Reboot(scanInfoVar);
        }

        /// <summary>
        /// Takes one of three paths: a device type parameter opens the download dialog directly; a
        /// list of several devices starts a parallel download capped per device type; a single
        /// device either starts a probe first or opens the dialog.
        /// </summary>
        private void CommandActionFirmwareDownload(Zallevia.EditorSDK.CommandEventArgs args)
        {
            if (args.Parameter is CommandParameterFirmwareDownloadWithDeviceType cmdParamsDt)
            {
                this.ShowFirmwareDownloadDialog(cmdParamsDt);
            }
            else if (args.Parameter is CommandParameterScanInfoVariableList cmdParams)
            {
                if (cmdParams.ScanInformationVariables.Count > 1)
                {
                    // The cap is read from "MaxFWDownloadDeviceCount." plus the first device's
                    // type and defaults to 8. With 12 selected devices and no such setting, the
                    // user is told about the limit and only the first 8 are downloaded.
                    string maxDowndloadCountKey = $"MaxFWDownloadDeviceCount.{cmdParams.ScanInformationVariables[0].DeviceType}";
                    int deviceDownloadLimit = Settings.Contains(maxDowndloadCountKey) ? Settings.Get(maxDowndloadCountKey).GetIntValue() : 8;
                    int tmpDeviceDownloadLimit = cmdParams.ScanInformationVariables.Count > deviceDownloadLimit ? deviceDownloadLimit : cmdParams.ScanInformationVariables.Count;
                    if (tmpDeviceDownloadLimit < cmdParams.ScanInformationVariables.Count)
                        SystemInstances.MessageService.DisplayMessage(this.serviceProvider.TransTable.Translate("ParallelFirmwareDownloadDeviceLimitation", deviceDownloadLimit),
                            this.serviceProvider.TransTable.Translate("Multiple device Firmware downloader"),
                            MsgBoxButtons.OK, MsgBoxIcon.Information);

                    // The checker is suspended for the whole multi-device download and resumed on
                    // every exit path, including the early return when no firmware handler could
                    // be created.
                    if (this.connectionChecker != null)
                        this.connectionChecker.Suspend();
                    // If no firmware handler can be built for the first device (no handler owns
                    // it), nothing is downloaded.
                    using (var firmwareHandler = this.CreateFirmwareHandler(cmdParams.ScanInformationVariables[0]))
                    {
                        if (firmwareHandler == null)
                        {
                            if (this.connectionChecker != null)
                                this.connectionChecker.Resume();
                            return;
                        }
                        ScanInformationVarList scanVarList = new ScanInformationVarList();
                        // The counter is decremented before each add, so exactly
                        // tmpDeviceDownloadLimit devices are taken: with a limit of 8 the ninth
                        // pass makes it -1 and the loop stops.
                        foreach (var scanInfoVar in cmdParams.ScanInformationVariables)
                        {
                            --tmpDeviceDownloadLimit;
                            if (tmpDeviceDownloadLimit < 0)
                                break;
                            scanVarList.Add(scanInfoVar);
                        }

                        this.ShowMultipleDeviceFirmwareDownloadDialog(firmwareHandler, scanVarList);
                    }

                    if (this.connectionChecker != null)
                        this.connectionChecker.Resume();
                }
                else
                {
                    // A probe runs only when the device is not known to be connectable and its
                    // type needs a connection for a firmware download; otherwise the dialog opens
                    // at once.
                    if (this.connectionCheckInProgress)
                        return;
                    var scanInfoVar = cmdParams.ScanInformationVariables[0];
                    if (scanInfoVar.IsConnectable == false && scanInfoVar.DeviceTypeAttached.IsConnectionNecessaryForFirmwareDownload)
                    {
                        this.connectionCheckInProgress = true;
                        this.connectionCheckScanInfo = scanInfoVar;
                        this.connectionChecker!.SingleShotResult += FirmwareDownloadSingleShotResult;
                        this.connectionChecker.SingleShot(scanInfoVar);
                    }
                    else
                    {
                        // Failures are shown to the user instead of propagating back into the
                        // provider's command dispatch.
                        try
                        {
                            ShowFirmwareDownloadDialog(cmdParams);
                        }
                        catch (Exception ex)
                        {
                            SystemInstances.MessageService.DisplayMessage(
                                "An error occurred while downloading a firmware to a device:" + Environment.NewLine + ex.Message,
                                "Firmware Download", MsgBoxButtons.OK, MsgBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same probe-or-run pattern; FirmwareDownloadWithBackupSingleShotResult opens the dialog
        /// with the probe result.
        /// </summary>
        private void CommandActionFirmwareDownloadWithBackup(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out _);
            if (scanInfoVar == null)
                return;
            if (this.connectionCheckInProgress)
                return;
            if (scanInfoVar.IsConnectable == false)
            {
                this.connectionCheckInProgress = true;
                this.connectionCheckScanInfo = scanInfoVar;
                this.connectionChecker!.SingleShotResult += FirmwareDownloadWithBackupSingleShotResult;
                this.connectionChecker.SingleShot(scanInfoVar);
            }
            else
                this.ShowFirmwareDownloadWithBackupDialog(scanInfoVar, null, true);
        }

        /// <summary>
        /// Any parameter other than a device type list is ignored; the types are wrapped read-only
        /// before scanning.
        /// </summary>
        private void CommandActionScan(Zallevia.EditorSDK.CommandEventArgs args)
        {
            if (!(args.Parameter is CommandParameterDeviceTypes cmdParams))
                return;
            this.Scan(new ReadOnlyCollection<IDeviceType>(cmdParams.DeviceTypes));
        }

        /// <summary>
        /// The dialog is created by name through the view factory, shown modally over the active
        /// window and disposed when it closes.
        /// </summary>
        private void CommandActionDeviceProperties(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out _);
            if (scanInfoVar == null)
                return;
            using (var deviceProperties =
                (IDialogView) SystemInstances.ViewFactory.Create("DeviceProperties", new object[] { this.serviceProvider, scanInfoVar, DialogStartPosition.ParentWindowCenter }))
                deviceProperties.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);
        }

        /// <summary>
        /// Opens the network properties dialog; the IP change itself is made by
        /// NetworkPropertiesDialogResultHandler when the dialog returns OK.
        /// </summary>
        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private void CommandActionDeviceNetworkProperties(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out _);
            if (scanInfoVar == null)
                return;
            this.SetIPAddress(scanInfoVar);
        }

        /// <summary>
        /// Same probe-or-run pattern; the result handler gets the address from the probe result.
        /// </summary>
        private void CommandActionStartTelnetSession(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out _);
            if (scanInfoVar == null)
                return;
            if (this.connectionCheckInProgress)
                return;
            if (scanInfoVar.IsConnectable == false)
            {
                this.connectionCheckInProgress = true;
                this.connectionChecker!.SingleShotResult += StartTelnetOnSingleShotResult;
                this.connectionChecker.SingleShot(scanInfoVar);
            }
            else
                this.StartTelnet(scanInfoVar.IPAddress, true);
        }

        /// <summary>
        /// Same probe-or-run pattern as the telnet command, continuing in
        /// LaunchHomepageOnSingleShotResult.
        /// </summary>
        private void CommandActionLaunchHomepage(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out _);
            if (scanInfoVar == null)
                return;
            if (this.connectionCheckInProgress)
                return;
            if (scanInfoVar.IsConnectable == false)
            {
                this.connectionCheckInProgress = true;
                this.connectionChecker!.SingleShotResult += LaunchHomepageOnSingleShotResult;
                this.connectionChecker.SingleShot(scanInfoVar);
            }
            else
                this.LaunchHomepage(scanInfoVar.IPAddress, true);
        }

        /// <summary>
        /// Same probe-or-run pattern; the device name goes to the launcher together with the IP
        /// address.
        /// </summary>
        private void CommandActionStartJALTANIX(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out _);
            if (scanInfoVar == null)
                return;
            if (this.connectionCheckInProgress)
                return;
            if (scanInfoVar.IsConnectable == false)
            {
                this.connectionCheckInProgress = true;
                this.connectionChecker!.SingleShotResult += StartJaltanixOnSingleShotResult;
                this.connectionChecker.SingleShot(scanInfoVar);
            }
            else
                this.StartJALTANIX(scanInfoVar.IPAddress, scanInfoVar.DeviceName, true);
        }

        /// <summary>
        /// Same probe-or-run pattern as StartJALTANIX, continuing in StartFmtOnSingleShotResult.
        /// </summary>
        private void CommandActionStartFMT(Zallevia.EditorSDK.CommandEventArgs args)
        {
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out _);
            if (scanInfoVar == null)
                return;
            if (this.connectionCheckInProgress)
                return;
            if (scanInfoVar.IsConnectable == false)
            {
                this.connectionCheckInProgress = true;
                this.connectionChecker!.SingleShotResult += StartFmtOnSingleShotResult;
                this.connectionChecker.SingleShot(scanInfoVar);
            }
            else
                this.StartFMT(scanInfoVar.IPAddress, scanInfoVar.DeviceName, true);
        }

        /// <summary>
        /// Only flips the device's flag; the device lists' FavoriteStateChanged handling updates
        /// favoriteDevices.
        /// </summary>
        private void CommandActionSetResetFavorite(Zallevia.EditorSDK.CommandEventArgs args)
        {
            IScanHandler? scanHandler;
            var scanInfoVar = this.GetFirstScanInfoVarHandlerFromEventArgs(args, out scanHandler);
            if (scanInfoVar == null)
                return;
            scanInfoVar.IsFavorite = !scanInfoVar.IsFavorite;
        }

        /// <summary>
        /// Joins the selected devices' IP addresses with CR LF and no trailing separator, so three
        /// devices give "a\r\nb\r\nc"; the list must hold at least one device.
        /// </summary>
        private void CommandActionCopyIPAddresses(Zallevia.EditorSDK.CommandEventArgs args)
        {
            if (!(args.Parameter is CommandParameterScanInfoVariableList cmdParams))
                return;
            var accu = new StringBuilder();
            var scannedDevicesList = cmdParams.ScanInformationVariables;
            for (int i = 0; i < scannedDevicesList.Count - 1; i++)
                accu.Append(scannedDevicesList[i].IPAddress).Append("\r\n");
            accu.Append(scannedDevicesList[scannedDevicesList.Count - 1].IPAddress);
            SystemInstances.Clipboard.SetText(accu.ToString());
        }

        /// <summary>
        /// Single handler registered for every command name. It must run on the dispatcher thread,
        /// and an alias name parses to the same value as its target, so it reaches the same case.
        /// </summary>
        private void
            CommandAction(string command, Zallevia.EditorSDK.CommandEventArgs args)
        {
            Debug.Assert(!SystemInstances.Dispatcher.InvokeRequired);
            switch ((ServiceProviderCommand)Enum.Parse(typeof(ServiceProviderCommand), command))
            {
                case ServiceProviderCommand.ActionBootProjectDownload:
                    this.CommandActionBootProjectDownload(args);
                    break;
                case ServiceProviderCommand.ActionVersions:
                    this.CommandActionVersions(args);
                    break;
                case ServiceProviderCommand.ActionIdentifyDefault:
                    this.CommandActionIdentifyDefault(args);
                    break;
                case ServiceProviderCommand.ActionIdentifyOff:
                    this.CommandActionIdentifyOff(args);
                    break;
                case ServiceProviderCommand.ActionIdentifyOn:
                    this.CommandActionIdentifyOn(args);
                    break;
                case ServiceProviderCommand.ActionBackup:
                    this.CommandActionBackup(args);
                    break;
                case ServiceProviderCommand.ActionRestore:
                    this.CommandActionRestore(args);
                    break;
                case ServiceProviderCommand.ActionDiagnose:
                    this.CommandActionDiagnose(args);
                    break;
                case ServiceProviderCommand.ActionDiagnoseClear:
                    this.CommandActionDiagnoseClear(args);
                    break;
                case ServiceProviderCommand.ActionReboot:
                    this.CommandActionReboot(args);
                    break;
                case ServiceProviderCommand.ActionFirmwareDownload:
                    this.CommandActionFirmwareDownload(args);
                    break;
                case ServiceProviderCommand.ActionFirmwareDownloadWithBackup:
                    this.CommandActionFirmwareDownloadWithBackup(args);
                    break;
                case ServiceProviderCommand.ActionScan:
                    this.CommandActionScan(args);
                    break;
                case ServiceProviderCommand.ActionDeviceProperties:
                    this.CommandActionDeviceProperties(args);
                    break;
                case ServiceProviderCommand.ActionDeviceNetworkProperties:
                    this.CommandActionDeviceNetworkProperties(args);
                    break;
                case ServiceProviderCommand.ActionStartTelnetSession:
                    this.CommandActionStartTelnetSession(args);
                    break;
                case ServiceProviderCommand.ActionLaunchHompage:
                    this.CommandActionLaunchHomepage(args);
                    break;
                case ServiceProviderCommand.ActionStartJALTANIX:
                    this.CommandActionStartJALTANIX(args);
                    break;
                case ServiceProviderCommand.ActionStartFMT:
                    this.CommandActionStartFMT(args);
                    break;
                case ServiceProviderCommand.ActionSetResetFavorite:
                    this.CommandActionSetResetFavorite(args);
                    break;
                case ServiceProviderCommand.CopyIPAddresses:
                    this.CommandActionCopyIPAddresses(args);
                    break;
            }
        }

        /// <summary>
        /// Every name, aliases included, is registered with the provider as a command; the numeric
        /// values matter only for the aliases, which share their target's value.
        /// </summary>
        public enum ServiceProviderCommand
        {
            ActionScan,
            ActionDeviceProperties,
            ActionDeviceNetworkProperties,
            ActionFirmwareDownload,
            ActionFirmwareDownloadWithBackup,
            ActionStartTelnetSession,
            ActionLaunchHompage,
            ActionStartJALTANIX,
            ActionStartFMT,
            CopyIPAddresses,
            ActionReboot,
            ActionBootProjectDownload, 
            ActionVersions,
            ActionIdentifyDefault, 
            ActionIdentifyOff, 
            ActionIdentifyOn,
            ActionBackup,
            ActionRestore, 
            ActionDiagnose,
            ActionDiagnoseClear,
            ActionSetResetFavorite,

            // Names the scan views send for the same actions (registered and parsed by name like the others).
            ChangeIpPropertiesOfDevice = ActionDeviceNetworkProperties,
            SettingAddress = ActionDeviceNetworkProperties,
            ViewDeviceInfo = ActionDeviceProperties,
            ViewProperties = ActionDeviceProperties,
            SelectScanTypes = ActionScan,
            ChangeDeviceTypesToScan = ActionScan
        }

        /// <summary>
        /// Re-invokes itself on the dispatcher thread when called from another thread. A device
        /// that is not connectable gets a translated "not reachable" message with its IP instead of
        /// a launch, and launch failures are shown with the exception message.
        /// </summary>
        private void StartFMT(IPAddress ip, string deviceName, bool connectable)
        {
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.StartFMT(ip, deviceName, connectable)));
            }
            else
            {
                if (connectable)
                {
                    try
                    {
                        FMT.Execute(deviceName, ip.ToString());
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = this.ServiceProvider.TransTable.Translate("FMTLaunchFailed")
                                              + "\r\n" + ex.Message;
                        SystemInstances.MessageService.DisplayMessage(errorMessage, this.serviceProvider.TransTable.Translate("Error"),
                            MsgBoxButtons.OK, MsgBoxIcon.Error);
                    }
                }
                else
                {
                    string errorMessage = string.Format("{0}\r\n{1} ({2})", 
                        this.ServiceProvider.TransTable.Translate("FMTLaunchFailed"),
                        this.ServiceProvider.TransTable.Translate("DeviceNotReachable"), ip);
                    SystemInstances.MessageService.DisplayMessage(errorMessage, this.serviceProvider.TransTable.Translate("Error"),
                        MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same dispatcher and error handling as StartFMT, using the JALTANIX launcher and its own
        /// translated failure text.
        /// </summary>
        private void StartJALTANIX(IPAddress ip, string deviceName, bool connectable)
        {
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.StartJALTANIX(ip, deviceName, connectable)));
            }
            else
            {
                if (connectable)
                {
                    try
                    {
                        JALTANIX.Execute(deviceName, ip.ToString());
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = this.ServiceProvider.TransTable.Translate("JALTANIXLaunchFailed")
                                              + "\r\n" + ex.Message;
                        SystemInstances.MessageService.DisplayMessage(errorMessage, this.serviceProvider.TransTable.Translate("Error"),
                            MsgBoxButtons.OK, MsgBoxIcon.Error);
                    }
                }
                else
                {
                    string errorMessage = string.Format("{0}\r\n{1} ({2})",
                        this.ServiceProvider.TransTable.Translate("JALTANIXLaunchFailed"),
                        this.ServiceProvider.TransTable.Translate("DeviceNotReachable"), ip);
                    SystemInstances.MessageService.DisplayMessage(errorMessage, this.serviceProvider.TransTable.Translate("Error"),
                        MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
            }
        }

        private void LaunchHomepage(IPAddress ip, bool connectable)
        {
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.LaunchHomepage(ip, connectable)));
            }
            else
            {
                var webAddress = $"http://{ip}";
                if (connectable)
                {
                    try
                    {
                        Process.Start(webAddress);
                    }
                    catch (Exception e)
                    {
                        if (!(e is System.ComponentModel.Win32Exception))
                        {
                            try
                            {
                                Process.Start(new ProcessStartInfo("IExplore.exe", webAddress));
                            }
                            catch (Exception)
                            {
                                string errorMessage = this.ServiceProvider.TransTable.Translate("BrowserLaunchFailed")
                                                      + "\r\n" + e.Message;
                                SystemInstances.MessageService.DisplayMessage(errorMessage, this.serviceProvider.TransTable.Translate("Error"),
                                    MsgBoxButtons.OK, MsgBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                {
                    string errorMessage = string.Format("{0}\r\n{1} ({2})",
                        this.ServiceProvider.TransTable.Translate("BrowserLaunchFailed"),
                        this.ServiceProvider.TransTable.Translate("DeviceNotReachable"), ip);
                    SystemInstances.MessageService.DisplayMessage(errorMessage, 
                        this.serviceProvider.TransTable.Translate("Error"),
                        MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Starts an external telnet client executable with the IP address as its argument; any
        /// failure to start it shows the translated "TelnetFailed" message.
        /// </summary>
        private void StartTelnet(IPAddress ip, bool connectable)
        {
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.StartTelnet(ip, connectable)));
            }
            else
            {
                if (connectable)
                {
                    try
                    {
                        Process.Start("puttytel.exe", ip.ToString());
                    }
                    catch (Exception)
                    {
                        SystemInstances.MessageService.DisplayMessage(this.serviceProvider.TransTable.Translate("TelnetFailed"),
                            this.serviceProvider.TransTable.Translate("Error"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                    }
                }
                else
                {
                    string errorMessage = string.Format("{0}\r\n{1} ({2})",
                        this.ServiceProvider.TransTable.Translate("TelnetFailed"),
                        this.ServiceProvider.TransTable.Translate("DeviceNotReachable"), ip);
                    SystemInstances.MessageService.DisplayMessage(errorMessage,
                        this.serviceProvider.TransTable.Translate("Error"),
                        MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Subscribes to the five settings that drive the checker's TTL and the diagnose and ping
        /// services; it must stay paired with DetachSettingEventHandlers, which removes exactly
        /// these subscriptions.
        /// </summary>
        private void AttachSettingEventHandlers()
        {
            Settings.Get("Ttl").ValueChanged += this.ttlSetting_ValueChanged;
            Settings.Get("DiagnoseActive").ValueChanged += this.DiagnoseService_ValueChanged;
            Settings.Get("DiagnoseActiveTime").ValueChanged += this.DiagnoseService_ValueChanged;
            Settings.Get("PingActive").ValueChanged += this.PingService_ValueChanged;
            Settings.Get("PingActiveTime").ValueChanged += this.PingService_ValueChanged;
        }

        /// <summary>
        /// Each setting is checked for existence first, because this also runs from Dispose, where
        /// the settings may never have been registered.
        /// </summary>
        private void DetachSettingEventHandlers()
        {
            if (Settings.Contains("Ttl"))
                Settings.Get("Ttl").ValueChanged -= this.ttlSetting_ValueChanged;
            if (Settings.Contains("DiagnoseActive"))
                Settings.Get("DiagnoseActive").ValueChanged -= this.DiagnoseService_ValueChanged;
            if (Settings.Contains("DiagnoseActiveTime"))
                Settings.Get("DiagnoseActiveTime").ValueChanged -= this.DiagnoseService_ValueChanged;
            if (Settings.Contains("PingActive"))
                Settings.Get("PingActive").ValueChanged -= this.PingService_ValueChanged;
            if (Settings.Contains("PingActiveTime"))
                Settings.Get("PingActiveTime").ValueChanged -= this.PingService_ValueChanged;
        }

        /// <summary>
        /// Registers directory, TTL and service settings that need the provider for translations.
        /// Each is added only if absent, so later provider changes keep the first instance; the
        /// firmware repository default comes from a registry value.
        /// </summary>
        private void InitializeLanguageDependendSettings()
        {
            string firmwareRepositoryPath = "";
            LocalMachineRegistryStorageHandler.TryLoadStringValue("",
                "FirmwareRepository", ref firmwareRepositoryPath);

            if (!Settings.Contains("FirmwareRepository"))
                Settings.Add(new OpenDirectorySetting("FirmwareRepository",
                    typeof (string), "General", "Directories", "Firmware repository directory", true,
                    this.serviceProvider, "Choose a new firmware repository directory!", true, Environment.SpecialFolder.MyComputer)
                {
                    DefaultValue = firmwareRepositoryPath
                });

            // Used only when the repository directory is still empty; the directory under common
            // application data is created if needed.
            string datacenterRepository = Path.Combine(CommonApplicationData.CreateApplicationDirectory("Zallevia", "ZalleviaFieldDeviceTool", true), "FirmwareRepository");
            
            if (string.IsNullOrEmpty(FirmwareRepository.Directory))
                FirmwareRepository.Directory = datacenterRepository;

            // A null repository means the directory could not be found or created; the user is
            // told, and the method carries on registering the remaining settings.
            var fwRepository = FirmwareRepository.GetRepository(null);
            if (fwRepository == null)
            {
                string message = serviceProvider.TransTable.Translate("CouldNotFindOrCreateFirmwareRepositoryDirectory", FirmwareRepository.Directory);
                SystemInstances.MessageService.DisplayMessage(message, serviceProvider.TransTable.Translate("Error"), MsgBoxButtons.OK, MsgBoxIcon.Error);
            }

            // DownloadReport.Setting is assigned only when this call creates the setting.
            if (!Settings.Contains("FirmwareDownloadReports"))
            {
                var setting = new OpenDirectorySetting("FirmwareDownloadReports",
                    typeof(string), "General", "Directories", "Firmware download report directory", true,
                    this.serviceProvider, "Choose a new firmware download report directory!", true, Environment.SpecialFolder.MyComputer)
                {
                    DefaultValue = ""
                };
                DownloadReport.Setting = setting;
                Settings.Add(setting);
            }

            if(string.IsNullOrEmpty(DownloadReport.Directory))
                DownloadReport.Directory = Path.Combine(CommonApplicationData.CreateApplicationDirectory("Zallevia", "ZalleviaFieldDeviceTool", true), "FirmwareDownloadReports");

            // The stored registry value is used only if it equals a TimeToLiveEnum member;
            // otherwise the default stays NearDistance (2). A stored 32 gives CompanyWide, while a
            // stored 7 falls back to 2.
            TimeToLiveEnum tTLDefaultValue = TimeToLiveEnum.NearDistance;
            int i = (int) tTLDefaultValue;
            LocalMachineRegistryStorageHandler.TryLoadIntValue("", "Ttl", ref i);
            foreach (int tTLEnumValue in Enum.GetValues(typeof (TimeToLiveEnum)))
            {
                if (i != tTLEnumValue)
                    continue;
                tTLDefaultValue = (TimeToLiveEnum) i;
                break;
            }

            if (!Settings.Contains("Ttl"))
                Settings.Add(new TranslationEnumSetting(this.serviceProvider, "Ttl", typeof (TimeToLiveEnum),
                    "General", "SearchSettings", "The time to live.", true)
                {
                    DefaultValue = tTLDefaultValue
                });

            // A TTL of 0 is replaced by 1 here, before the connection checker reads it.
            if (Settings.Get("Ttl").GetIntValue() == 0)
                Settings.Get("Ttl").SetValue(1, 0);
            // Both services default to Automatic, with an active time of 60 in a range of 1 to
            // 600; in Automatic mode the ping time becomes the checker's life span.
            if (!Settings.Contains("DiagnoseActive"))
                Settings.Add(new TranslationEnumSetting(this.serviceProvider, "DiagnoseActive", typeof (Definitions.EnumAlwaysAutomaticNever),
                    "General", "Services", "Active mode of diagnose service.", true)
                {
                    DefaultValue = Definitions.EnumAlwaysAutomaticNever.Automatic
                });
            if (!Settings.Contains("DiagnoseActiveTime"))
                Settings.Add(new OptionSettings.IntegerLinkedSetting("DiagnoseActiveTime", null,
                    "General", "Services", "Active time of diagnose service.", true)
                {
                    DefaultValue = 60,
                    MinValue = 1,
                    MaxValue = 600
                });
            if (!Settings.Contains("PingActive"))
                Settings.Add(new TranslationEnumSetting(this.serviceProvider, "PingActive", typeof (Definitions.EnumAlwaysAutomaticNever),
                    "General", "Services", "Active mode of ping service.", true)
                {
                    DefaultValue = Definitions.EnumAlwaysAutomaticNever.Automatic
                });
            if (!Settings.Contains("PingActiveTime"))
                Settings.Add(new OptionSettings.IntegerLinkedSetting("PingActiveTime", null,
                    "General", "Services", "Active time of ping service.", true)
                {
                    DefaultValue = 60,
                    MinValue = 1,
                    MaxValue = 600
                });
        }

        /// <summary>
        /// e.Value is unboxed to int, so a boxed value of any other type would throw
        /// InvalidCastException.
        /// </summary>
        private void ttlSetting_ValueChanged(object? sender, Setting.SettingValueChangedEventArgs e)
        {
            if (this.connectionChecker != null)
                this.connectionChecker.Ttl = (int)(object)e.Value;
        }

        /// <summary>
        /// Cyclic diagnose is switched off and then set to the new state, so a change always passes
        /// through off; the service stays enabled unless the mode is AlwaysOff.
        /// </summary>
        private void DiagnoseService_ValueChanged(object? sender, Setting.SettingValueChangedEventArgs e)
        {
            if (this.diagnoseFeature == null)
                return;
            this.EnableCyclicDiagnose = false;
            this.diagnoseFeature.Enabled = Settings.Get("DiagnoseActive").GetIntValue() !=
                                           (int) Definitions.EnumAlwaysAutomaticNever.AlwaysOff;
            this.EnableCyclicDiagnose = this.diagnoseFeature.Enabled;
        }

        /// <summary>
        /// Ping is switched off while the feature state and the checker's life span are recomputed,
        /// then set to the new state; the life span is the active time in Automatic mode and 0
        /// otherwise.
        /// </summary>
        private void PingService_ValueChanged(object? sender, Setting.SettingValueChangedEventArgs e)
        {
            if (this.pingFeature == null)
                return;
            this.EnablePing = false;
            this.pingFeature.Enabled = Settings.Get("PingActive").GetIntValue() !=
                                       (int) Definitions.EnumAlwaysAutomaticNever.AlwaysOff;
            if (this.connectionChecker != null)
                this.connectionChecker.LifeSpan = Settings.Get("PingActive").GetIntValue() ==
                                                  (int) Definitions.EnumAlwaysAutomaticNever.Automatic
                    ? Settings.Get("PingActiveTime").GetIntValue()
                    : 0;
            this.EnablePing = this.pingFeature.Enabled;
        }

        /// <summary>
        /// Registers settings that need no translation. "SearchTime" defaults to the registry value
        /// clamped to 1..5 (default 3, so 9 becomes 5 and 0 becomes 1), and "TimeOut" defaults to
        /// 5000 in 5000..20000. Settings already present, for example from an earlier container,
        /// are relinked to this instance.
        /// </summary>
        private void InitializeSettings()
        {
            if (!Settings.Contains("ProtocolEnableDisableVisible"))
                Settings.Add(new Setting("ProtocolEnableDisableVisible", typeof(bool))
                {
                    DefaultValue = false
                });
            if (Settings.GetCategoryImage("General") == null)
                Settings.AddCategoryImage("General", Properties.Resources.OptionsGeneral);
            int value = 3;
            LocalMachineRegistryStorageHandler.TryLoadIntValue("",
                "SearchTime", ref value);
            if (value < 1)
                value = 1;
            else if (value > 5)
                value = 5;
            if (!Settings.Contains("SearchTime"))
                Settings.Add(
                    new OptionSettings.IntegerLinkedSetting(
                        "SearchTime", this, "General", "SearchSettings", "The search time in [s].")
                    {
                        DefaultValue = value,
                        MinValue = 1,
                        MaxValue = 5
                    });
            else
            {
                OptionSettings.IntegerLinkedSetting s = (OptionSettings.IntegerLinkedSetting) Settings.Get("SearchTime");
                s.LinkedObject = this;
            }

            if (!Settings.Contains("TimeOut"))
                Settings.Add(
                    new OptionSettings.IntegerLinkedSetting(
                        "TimeOut", this, "General", "Services", "A communication timeout for several services.")
                    {
                        DefaultValue = 5000,
                        MinValue = 5000,
                        MaxValue = 20000
                    });
            else
            {
                OptionSettings.IntegerLinkedSetting s = (OptionSettings.IntegerLinkedSetting) Settings.Get("TimeOut");
                s.LinkedObject = this;
            }
        }

        /// <summary>
        /// Creates a provider only when none is set; the ServiceProvider setter then does all the
        /// registration.
        /// </summary>
        private void InitializeServiceProvider()
        {
            if (this.ServiceProvider == null)
                this.ServiceProvider = ScanHandlerContainer.CreateServiceProvider();
        }

        /// <summary>
        /// Prefers a Translation.xml beside the executing assembly; without one, the translation
        /// table is read from the embedded resource together with the assembly's code base URI.
        /// </summary>
        public static IEditorServiceProvider CreateServiceProvider()
        {
            var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var filePath = $"{path}\\Translation.xml";
            return File.Exists(filePath)
                ? new EditorServiceProvider(new VariableCollection(), new Zallevia.EditorSDK.Translation.TranslationTable((filePath)))
                : new EditorServiceProvider(new VariableCollection(), new Zallevia.EditorSDK.Translation.TranslationTable(
                    Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.Scan.EmbeddedResources.Translation.xml"),
                    new Zallevia.Common.Xml.Uri(Assembly.GetExecutingAssembly().CodeBase)));
        }

        /// <summary>
        /// Runs when a network property update finishes. If the dialog is open, it is told the
        /// result on the dispatcher thread and closed on success, and its handler's Progress
        /// subscription is removed; view progress is reset to 0 either way.
        /// </summary>
        private bool UpdateNetWorkPropertiesFinished(CommandEventArgs e)
        {
            if (this.networkProperties != null)
            {
                IScanHandler scanHandler = this.scanHandlers.GetScanHandler(this.networkProperties.Model.ScanInformationVar);
                SystemInstances.Dispatcher.Invoke(new CommandCompletedDelegate(this.networkProperties.OnCommandCompleted), new object[] {e.Succeded}, true);
                if (e.Succeded)
                    SystemInstances.Dispatcher.Invoke(new CloseNetworkPropertiesDelegate(this.CloseNetworkPropertiesDialog), new object[] { scanHandler }, true);


                scanHandler.Progress -= Progress;
            }

            if (this.enableViews)
                this.scanControlViews.SetProgress(0);

            return e.Succeded;
        }

        private void ShowMultipleDeviceFirmwareDownloadDialog(IFirmwareHandler firmwareHandler, ScanInformationVarList scanVarList)
        {
            try
            {
                // All devices are handled in parallel. Each gets its own firmware handler, and
                // every handler is disposed once Execute ends, also when it throws.
                if (connectionChecker != null) connectionChecker.Suspend();
                // Views stay disabled while the parallel download runs; the outer finally turns
                // them back on, resumes the checker and repeats the last scan, even when Execute
                // throws.
                this.EnableViews = false;
                // create for each device a firmware handler
                List<IFirmwareHandler> firmwareHandlers = this.CreateFirmwareHandlers(scanVarList);
                
                MultipleDeviceParallelFirmwareDownloadManager multipleDeviceFirmwareDownloadManager = 
                    new (firmwareHandlers, this.ServiceProvider, this.LateBindingPath); 
                try
                {
                    multipleDeviceFirmwareDownloadManager.Execute();
                }
                finally
                {
                    // dispose all firmware handlers
                    foreach(var tmpFirmware in firmwareHandlers)
                    {
                        tmpFirmware.Dispose();
                    }
                }
            }
            finally
            {
                this.EnableViews = true;
                if (this.connectionChecker != null) this.connectionChecker.Resume();
                this.RepeatLastScan();
            }
        }

        /// <summary>
        /// The device name used in the "not reachable" message is the hardware type name or the
        /// first device's address; any other parameter type throws ArgumentException before any
        /// thread switch.
        /// </summary>
        private void ShowFirmwareDownloadDialog(CommandParametersBase cmdParams, string firmwareFile = null, bool downloadImmediatly = false, bool connectable = true)
        {
           var strDeviceNames = "Unknown Device";
           if(cmdParams is CommandParameterFirmwareDownloadWithDeviceType cmdDevice)
           {
               strDeviceNames = cmdDevice.DeviceType.HardwareTypeName;
           }
           else if(cmdParams is CommandParameterScanInfoVariableList cmdScanVariables)
           {
               strDeviceNames = cmdScanVariables.GetFirstScanInformationVar()!.Address;
           }
           else
           {
               throw new ArgumentException($"The passed {nameof(cmdParams)} is an unknown type!", nameof(cmdParams));
           }
           if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.ShowFirmwareDownloadDialog(cmdParams, firmwareFile, downloadImmediatly)));
            }
            else if (connectable)
            {
                // The inner catches turn a missing firmware assembly, an unimplemented method or
                // any other failure into messages; the outer finally always restores the views,
                // resumes the checker and rescans.
                try
                {
                    try
                    {
                        if (connectionChecker != null) connectionChecker.Suspend();
                        this.EnableViews = false;
                        using (SingleDeviceFirmwareDownloadManager firmwareDownload =
                            new SingleDeviceFirmwareDownloadManager(this.ServiceProvider, this.LateBindingPath, cmdParams, firmwareFile, downloadImmediatly)) firmwareDownload.Execute();
                    }
                    catch (FileNotFoundException e)
                    {
                        SystemInstances.MessageService.DisplayMessage(serviceProvider.TransTable.Translate("FirmwareAssemblyFileNotFound", e.FileName),
                            serviceProvider.TransTable.Translate("Error"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                    }
                    catch (NotImplementedException e)
                    {
                        SystemInstances.MessageService.DisplayMessage("Method not implemented:\r\n" + e,
                            serviceProvider.TransTable.Translate("Error"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                    }
                    catch (Exception e)
                    {
                        SystemInstances.MessageService.DisplayMessage(
                            serviceProvider.TransTable.Translate("FirmwareDllHasWrongFormat") + "\r\n\r\n" + e,
                            serviceProvider.TransTable.Translate("Error"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                    }
                }
                finally
                {
                    this.EnableViews = true;
                    if (connectionChecker != null) connectionChecker.Resume();
                    this.RepeatLastScan();
                }
            }
            else
            {
                string errorMessage = string.Format("{0}\r\n{1} ({2})", this.ServiceProvider.TransTable.Translate("FirmwareDownloadFailed"),
                    this.ServiceProvider.TransTable.Translate("DeviceNotReachable"), strDeviceNames);
                SystemInstances.MessageService.DisplayMessage(errorMessage, this.serviceProvider.TransTable.Translate("Error"),
                    MsgBoxButtons.OK, MsgBoxIcon.Error);
            }
        }

        /// <summary>
        /// Downloads only when a firmware handler exists for the device and its
        /// BeforeDownload(false) returns true; the handler is then set to download immediately and
        /// is disposed after the backup download manager has run.
        /// </summary>
        private void ShowFirmwareDownloadWithBackupDialog(ScanInformationVar? scanInformationVar,
                                                          string? firmwareFile, bool connectable)
        {
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.ShowFirmwareDownloadWithBackupDialog(scanInformationVar, firmwareFile, connectable)));
            }
            else if (connectable)
            {
                try
                {
                    try
                    {
                        if (connectionChecker != null) connectionChecker.Suspend();
                        this.EnableViews = false;
                        using (IFirmwareHandler firmwareHandler = this.CreateFirmwareHandler(scanInformationVar))
                        {
                            if (firmwareHandler != null && firmwareHandler.BeforeDownload(false))
                            {
                                firmwareHandler.DownloadImmediatly = true;
                                SingleDeviceBackupFirmwareDownloadManager firmwareDownloadWithBackup =
                                    new SingleDeviceBackupFirmwareDownloadManager(firmwareHandler, scanInformationVar,
                                        this.ServiceProvider,  this.LateBindingPath, 
                                        firmwareFile, false);
                                firmwareDownloadWithBackup.Execute();
                            }
                        }
                    }
                    catch (FileNotFoundException e)
                    {
                        SystemInstances.MessageService.DisplayMessage(serviceProvider.TransTable.Translate("FirmwareAssemblyFileNotFound", e.FileName),
                            serviceProvider.TransTable.Translate("Error"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                    }
                    catch (Exception)
                    {
                        SystemInstances.MessageService.DisplayMessage(serviceProvider.TransTable.Translate("FirmwareDllHasWrongFormat"),
                            serviceProvider.TransTable.Translate("Error"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                    }
                }
                finally
                {
                    this.EnableViews = true;
                    if (connectionChecker != null) connectionChecker.Resume();
                    this.RepeatLastScan();
                }
            }
            else
            {
                string errorMessage = string.Format("{0}\r\n{1} ({2})", this.ServiceProvider.TransTable.Translate("FirmwareDownloadFailed"),
                    this.ServiceProvider.TransTable.Translate("DeviceNotReachable"), scanInformationVar!.Address);
                SystemInstances.MessageService.DisplayMessage(errorMessage, this.serviceProvider.TransTable.Translate("Error"),
                    MsgBoxButtons.OK, MsgBoxIcon.Error);
            }
        }

        /// <summary>
        /// Detaches the result handler, closes and disposes the dialog and clears the field, so a
        /// second call returns at the null check; the views are then told that the network property
        /// update is finished.
        /// </summary>
        private void CloseNetworkPropertiesDialog(IScanHandler scanHandler)
        {
            if (this.networkProperties == null)
                return;
            this.networkProperties.DialogViewResultHandler = null;
            this.networkProperties.Close();
            this.networkProperties.Dispose();
            this.networkProperties = null;

            this.scanControlViews.AfterCommand(Commands.UpdateNetWorkProperties);
        }

        /// <summary>
        /// One handler per device in list order; an entry is null for a device no handler owns.
        /// </summary>
        private List<IFirmwareHandler> CreateFirmwareHandlers(List<ScanInformationVar> scanInformationVars)
        {
            var firmwareHandlers = new List<IFirmwareHandler>();
            foreach(var scanInfoVar in scanInformationVars)
                firmwareHandlers.Add(this.CreateFirmwareHandler(scanInfoVar));
            return firmwareHandlers;
        }

        /// <summary>
        /// Returns null when no handler owns the device; the owning handler is only checked for
        /// existence, and the firmware handler itself comes from the device type.
        /// </summary>
        private IFirmwareHandler? CreateFirmwareHandler(ScanInformationVar? scanInfoVar)
        {
            IScanHandler? scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            if (scanHandler == null)
                return null;
            var fwHandler = scanInfoVar.DeviceTypeAttached.CreateFirmwareHandler(this.ServiceProvider, this.LateBindingPath, scanInfoVar);
            fwHandler.DisableFirmwareCheckOnDownload = this.DisableFirmwareCheckOnDownload;

            return fwHandler;
        }

        /// <summary>
        /// Creates a handler for a device type with no device attached, as used for downloads by
        /// type name.
        /// </summary>
        private IFirmwareHandler? CreateFirmwareHandler(IDeviceType deviceType)
        {
            var fwHandler = deviceType.CreateFirmwareHandler(this.ServiceProvider, this.LateBindingPath, null);
            fwHandler.DisableFirmwareCheckOnDownload = this.DisableFirmwareCheckOnDownload;
           
            return fwHandler;
        }

        /// <summary>
        /// Prefers the type's list of firmware handlers, falls back to its single handler and
        /// returns an empty array when neither exists; every returned handler gets the firmware
        /// check switch.
        /// </summary>
        private IList<IFirmwareHandler> CreateFirmwareHandlers(IDeviceType deviceType)
        {
            var fwHandlers = deviceType.CreateFirmwareHandlers(this.ServiceProvider, this.LateBindingPath, null);
            if (fwHandlers == null || fwHandlers.Count == 0)
            {
                var fwHandler = deviceType.CreateFirmwareHandler(this.ServiceProvider, this.LateBindingPath, null);
                if (fwHandler == null)
                {
                    return Array.Empty<IFirmwareHandler>();
                }
                fwHandlers = new [] {fwHandler};
            }

            foreach (var fwHandler in fwHandlers)
            {
                fwHandler.DisableFirmwareCheckOnDownload = this.DisableFirmwareCheckOnDownload;
            }

            return fwHandlers;
        }
        
        /// <summary>
        /// Searches each handler's device types in order and builds a handler for the first
        /// hardware type name that matches exactly; null when none matches.
        /// </summary>
        private IFirmwareHandler? CreateFirmwareHandler(string deviceTypeName)
        {
            foreach (var scanHandler in this.scanHandlers)
            {
                foreach (var deviceType in scanHandler.DeviceTypeFactory.GetDeviceTypes())
                {
                    if (deviceType.HardwareTypeName == deviceTypeName)
                        return this.CreateFirmwareHandler(deviceType);
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves the device, then prefixes every file's Uri with the device address, which
        /// changes the caller's objects: "/cfg/a.txt" becomes the address followed by "/cfg/a.txt".
        /// The out list starts as the full file list, so a failure before the handler assigns it
        /// reports every file as not transferred.
        /// </summary>
        private void UpDownloadFiles(string address, string user, string pwd, bool reboot, bool download, List<ServiceFile> files, out List<ServiceFile> notUpDownloadedFiles, string deviceType)
        {
            notUpDownloadedFiles = files;
            this.outputScanResultsToConsole = false;
            this.GetDeviceInfrastructure(address, deviceType, out var deviceTypeInterface, out var scanInformationVar, out var scanHandler);
            foreach (ServiceFile file in files)
                file.Uri = $"{scanInformationVar.Address}{file.Uri}";
            try
            {
                if (download)
                    scanHandler.DownloadFiles(scanInformationVar, user, pwd, (uint)this.TimeOut,
                        reboot, files, out notUpDownloadedFiles);
                else
                    scanHandler.UploadFiles(scanInformationVar, user, pwd, (uint)this.TimeOut,
                        files, out notUpDownloadedFiles);
            }
            catch (Exception)
            {
                // Any failure with files left over becomes SomeFileNotUpDownloaded; with none left
                // over, the original exception is rethrown.
                if (notUpDownloadedFiles != null && notUpDownloadedFiles.Count > 0)
                    throw new ScanHandlerContainerException(
                        ScanHandlerContainerException.Errors.SomeFileNotUpDownloaded,
                        this.ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded"));
                throw;
            }
        }

        /// <summary>
        /// Stops every handler and clears Scanning without waiting for their finished
        /// notifications.
        /// </summary>
        public void Stop()
        {
            this.scanHandlers.Stop();
            this._logger.Debug("Before setting Scanning to false (Stop 1530)");
            this.Scanning = false;
        }

        /// <summary>
        /// Resolves the device by a blocking address scan, which throws if it is not found, checks
        /// that test mode is possible and enabled, then blocks with no timeout until the TestMode
        /// command finishes and throws if it failed.
        /// </summary>
        public void SetTestMode(string address, IDeviceType deviceType, int mode, string parameters)
        {
            var scanInformationVar = this.Scan(address, deviceType, true);
            var scanHandler = this.scanHandlers.GetScanHandler(scanInformationVar);
            scanHandler.ConsoleMode = this.ConsoleMode;
            if (!scanInformationVar.DeviceTypeAttached.IsTestModePossible(scanInformationVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.TestModeSettingNotPossible, ServiceProvider.TransTable.Translate("TestModeSettingNotPossible", address));
            if (!scanInformationVar.DeviceTypeAttached.EnableTestMode)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.TestModeSettingNotEnabled, ServiceProvider.TransTable.Translate("TestModeSettingNotEnabled", address));
            this.success = false;
            this.autoResetEventTestModeSetting = new AutoResetEvent(false);
            scanHandler.SetTestMode(scanInformationVar, mode, parameters);
            this.autoResetEventTestModeSetting.WaitOne();
            if (!success)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.TestModeSettingFailed, ServiceProvider.TransTable.Translate("TestModeSettingFailed", address));
        }

        /// <summary>
        /// The identify modes of <see cref="Identify(ScanInformationVar?, int)"/> (the protocol's identification values).
        /// </summary>
        public enum IdentifyActions
        {
            Default = 0,
            Activate = 1,
            Deactivate = 2
        }

        /// <summary>
        /// Passes the enum value as the protocol mode: 0, 1 or 2.
        /// </summary>
        public void Identify(ScanInformationVar? scanInfoVar, IdentifyActions action)
        {
            this.Identify(scanInfoVar, (int)action);
        }

        /// <summary>
        /// Resolves the device by a blocking address scan first; a device that is not found throws
        /// DeviceCouldNotBeScanned.
        /// </summary>
        public void Identify(string address, IDeviceType deviceType, int mode)
        {
            this.Identify(this.Scan(address, deviceType, true), mode);
        }
        /// <summary>
        /// Checks that identification is possible and enabled, then waits with no timeout for the
        /// Identify command to finish and throws IdentifyFailed when it reports failure.
        /// </summary>
        public void Identify(ScanInformationVar? scanInfoVar, int mode)
        {
            var scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            scanHandler.ConsoleMode = this.ConsoleMode;
            if (!scanInfoVar.DeviceTypeAttached.IsIdentificationPossible(scanInfoVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IdentifyNotPossible, ServiceProvider.TransTable.Translate("IdentifyNotPossible", scanInfoVar.Address));
            if (!scanInfoVar.DeviceTypeAttached.EnableIdentification)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IdentifyNotEnabled, ServiceProvider.TransTable.Translate("IdentifyNotEnabled", scanInfoVar.Address));
            this.success = false;
            this.autoResetEventIdentify = new AutoResetEvent(false);
            scanHandler.Identify(scanInfoVar, mode);
            this.autoResetEventIdentify.WaitOne();
            if (!success)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IdentifyFailed, ServiceProvider.TransTable.Translate("IdentifyFailed", scanInfoVar.Address));
        }

        /// <summary>
        /// Same check-start-wait pattern as Identify, driven by the Reboot command's result.
        /// </summary>
        public void Reboot(ScanInformationVar? scanInfoVar)
        {
            var scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            scanHandler.ConsoleMode = this.ConsoleMode;
            if (!scanInfoVar.DeviceTypeAttached.IsRebootPossible(scanInfoVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.RebootNotPossible, ServiceProvider.TransTable.Translate("RebootNotPossible", scanInfoVar.Address));
            if (!scanInfoVar.DeviceTypeAttached.EnableReboot)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.RebootNotEnabled, ServiceProvider.TransTable.Translate("RebootNotEnabled", scanInfoVar.Address));
            this.success = false;
            this.autoResetEventReboot = new AutoResetEvent(false);
            scanHandler.Reboot(scanInfoVar);
            this.autoResetEventReboot.WaitOne();
            if (!success)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.RebootFailed, ServiceProvider.TransTable.Translate("RebootFailed", scanInfoVar.Address));
        }

        public void Reboot(string address, IDeviceType deviceType)
        {
            this.Reboot(this.Scan(address, deviceType, true));
        }

        /// <summary>
        /// Resolves the device by a blocking address scan, then runs the device overload.
        /// </summary>
        public List<DiagnosisDetailResponse> Diagnose(string address, IDeviceType deviceType, DeviceType.DiagnoseSelection selection = DeviceType.DiagnoseSelection.All, int upTime = 0)
        {
            return this.Diagnose(this.Scan(address, deviceType, true), selection, upTime);
        }

        /// <summary>
        /// Waits at most 5000 ms for the DiagnosisDetail command. If it does not finish in time,
        /// success is still false and DiagnoseFailed is thrown; otherwise the responses returned by
        /// the handler's call are passed on.
        /// </summary>
        public List<DiagnosisDetailResponse> Diagnose(ScanInformationVar? scanInfoVar, DeviceType.DiagnoseSelection selection = DeviceType.DiagnoseSelection.All, int upTime = 0)
        {
            var scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            scanHandler.ConsoleMode = this.ConsoleMode;
            if (!scanInfoVar.DeviceTypeAttached.IsDiagnosePossible(scanInfoVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DiagnoseNotPossible, ServiceProvider.TransTable.Translate("DiagnoseNotPossible", scanInfoVar.Address));
            if (!scanInfoVar.DeviceTypeAttached.EnableDiagnose)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DiagnoseNotEnabled, ServiceProvider.TransTable.Translate("DiagnoseNotEnabled", scanInfoVar.Address));
            this.autoResetEventDiagnoseDetail = new AutoResetEvent(false);
            this.success = false;
            var response = scanHandler.Diagnose(scanInfoVar, selection, upTime);
            this.autoResetEventDiagnoseDetail.WaitOne(5000);
            if (!success)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DiagnoseFailed, ServiceProvider.TransTable.Translate("DiagnoseFailed", scanInfoVar.Address));
            return response;
        }

        /// <summary>
        /// Same checks as Diagnose, but the clear request is only started, not waited for.
        /// </summary>
        public void DiagnoseClear(ScanInformationVar? scanInfoVar)
        {
            var scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            scanHandler.ConsoleMode = this.ConsoleMode;
            if (!scanInfoVar.DeviceTypeAttached.IsDiagnosePossible(scanInfoVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DiagnoseNotPossible, ServiceProvider.TransTable.Translate("DiagnoseNotPossible", scanInfoVar.Address));
            if (!scanInfoVar.DeviceTypeAttached.EnableDiagnose)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DiagnoseNotEnabled, ServiceProvider.TransTable.Translate("DiagnoseNotEnabled", scanInfoVar.Address));
            scanHandler.DiagnoseClear(scanInfoVar);
        }

        /// <summary>
        /// When reboot is requested the device type is ignored, so the device is always scanned. If
        /// the backup service needs a scanned device and no destination id is set, the device is
        /// scanned again; progress fractions become percentages (0.42 gives 42), and missing
        /// credentials take the service defaults.
        /// </summary>
        public void Restore(string address, string? user, string? pwd, string restoreFilePath, bool reboot, 
            out List<ServiceFile>? notRestoredFiles, DeviceType.BackupSelection selection, string? deviceType, Action<int>? progress = null)
        {
            notRestoredFiles = null;
            this.GetDeviceInfrastructure(address, reboot ? null : deviceType, out var deviceTypeInterface, out var scanInformationVar, out var scanHandler);
            if (!deviceTypeInterface.IsBackupPossible(scanInformationVar))
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BackupNotSupported, $"The device type '{deviceTypeInterface.HardwareTypeName}' does not support a backup.");
            scanHandler.ConsoleMode = this.ConsoleMode;
            var backupService = scanInformationVar.DeviceTypeAttached.BackupService(scanInformationVar, this.ServiceProvider, (uint)Settings.Get("TimeOut").GetIntValue());
            if (backupService.NeedsScannedDevice && !scanInformationVar.IsDestinationIdSet)
            {
                this.GetDeviceInfrastructure(address, null, out deviceTypeInterface, out scanInformationVar, out scanHandler);
                backupService = deviceTypeInterface.BackupService(scanInformationVar, this.ServiceProvider, (uint)Settings.Get("TimeOut").GetIntValue());
            }
            if (progress != null)
                backupService.Progress += (sender, args) => { progress((int) (args.OverallProgress * 100)); };
            if (user == null) user = backupService.DefaultUser;
            if (pwd == null) pwd = backupService.DefaultPassword;
            scanHandler.Restore(backupService, scanInformationVar, user, pwd, (uint)this.TimeOut, restoreFilePath, out notRestoredFiles, selection, out _, reboot);
            // Files left over after the restore are reported as a SomeFileNotUpDownloaded
            // exception; their list is still available in notRestoredFiles.
            if (notRestoredFiles != null && notRestoredFiles.Count > 0)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.SomeFileNotUpDownloaded, this.ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded"));
        }

        /// <summary>
        /// Fills in the default backup selection for None and rescans when the service needs a
        /// scanned device. The backup file extension is appended when the path does not already end
        /// with it, and the updated path is returned through the ref parameter.
        /// </summary>
        public void Backup(string address, string? user, string? pwd, ref string backupFilePath, List<ServiceFile>? files, out List<ServiceFile>? unsavedFiles,
                          ref DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, string? deviceType, 
                          Action<int>? progress = null)
        {
            unsavedFiles = null;
            this.GetDeviceInfrastructure(address, deviceType, out var deviceTypeInterface, out var scanInformationVar, out var scanHandler);
            if(!deviceTypeInterface.IsBackupPossible(scanInformationVar))
                throw new ScanHandlerBaseException(ScanHandlerBaseError.BackupNotSupported, $"The device type '{deviceTypeInterface.HardwareTypeName}' does not support a backup.");
            scanHandler.ConsoleMode = this.ConsoleMode;
            if(selectedData == DeviceType.BackupSelection.None)
                selectedData = scanInformationVar.DeviceTypeAttached.DefaultBackupData(scanInformationVar);
            var backupService = deviceTypeInterface.BackupService(scanInformationVar, this.ServiceProvider, (uint)Settings.Get("TimeOut").GetIntValue());
            if (backupService.NeedsScannedDevice && !scanInformationVar.IsDestinationIdSet)
            {
                this.GetDeviceInfrastructure(address, null, out deviceTypeInterface, out scanInformationVar, out scanHandler);
                backupService = deviceTypeInterface.BackupService(scanInformationVar, this.ServiceProvider, (uint)Settings.Get("TimeOut").GetIntValue());
            }
            if (progress != null)
                backupService.Progress += (sender, args) => { progress((int) (args.OverallProgress * 100)); };
            if (user == null) user = backupService.DefaultUser;
            if (pwd == null) pwd = backupService.DefaultPassword;

            if (!backupFilePath.EndsWith(scanInformationVar.DeviceTypeAttached.BackupFileExtension(scanInformationVar)))
                backupFilePath += scanInformationVar.DeviceTypeAttached.BackupFileExtension(scanInformationVar);

            // Creating and deleting the target file first makes an unwritable path fail with an
            // access error before the device is contacted; a path without a directory part is
            // saved in the current directory.
            try
            {
                FileStream fileStream = File.Create(backupFilePath);
                fileStream.Close();
                if (!File.Exists(backupFilePath))
                    throw new IOException();
                File.Delete(backupFilePath);
                scanHandler.Backup(backupService, scanInformationVar, user, pwd, (uint)this.TimeOut, Path.GetFileName(backupFilePath),
                    Path.GetDirectoryName(backupFilePath) == string.Empty ? System.IO.Directory.GetCurrentDirectory() : Path.GetDirectoryName(backupFilePath),
                    files, out unsavedFiles, selectedData, out availableData);
            }
            catch(Exception e)
            {
                // The order of checks matters: timeouts become DeviceConnectionNotPossible, file
                // system errors become AccessViolation, leftover files become
                // SomeFileNotUpDownloaded, and anything else is rethrown as is.
                if (e is TimeoutException)
                    throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DeviceConnectionNotPossible, $"A connection to the device '{address}' could not be established due to a timeout.");
                if (e is UnauthorizedAccessException or IOException or DirectoryNotFoundException or PathTooLongException)
                    throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.AccessViolation, $"Cannot access the given file {backupFilePath}.");
                if (unsavedFiles != null && unsavedFiles.Count > 0)
                    throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.SomeFileNotUpDownloaded, this.ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded"));
                throw;
            }
        }

        public List<IFeature> GetScanhandlerFeatures()
        {
            // Returns a new list, so callers can change it without touching the handlers'
            // features.
            var features = new List<IFeature>(scanHandlers.GetFeatures());
            return features;
        }

        /// <summary>
        /// Builds new diagnose and ping features on every call and replaces the stored ones. Each
        /// feature is enabled unless its mode setting is AlwaysOff, which also turns cyclic
        /// diagnose and ping on or off.
        /// </summary>
        public List<IFeature> GetFeatures()
        {
            List<IFeature> features = new();
            if (this.DisableFirmwareCheckOnDownload)
            {
                features.Add(new Feature(this.ServiceProvider, "DisableFirmwareCheckOnDownload",
                    Image.FromStream(Assembly.GetAssembly(this.GetType())!
                        .GetManifestResourceStream("Zallevia.Scan.EmbeddedResources.DisableFirmwareCheck.png")!), null));
            }

            this.diagnoseFeature = new DiagnoseFeature(this.ServiceProvider, this)
            {
                Enabled = Settings.Get("DiagnoseActive").GetIntValue() !=
                          (int) Definitions.EnumAlwaysAutomaticNever.AlwaysOff
            };
            this.EnableCyclicDiagnose = this.diagnoseFeature.Enabled;
            this.pingFeature = new PingFeature(this.ServiceProvider, this)
            {
                Enabled = Settings.Get("PingActive").GetIntValue() !=
                          (int) Definitions.EnumAlwaysAutomaticNever.AlwaysOff
            };
            this.EnablePing = this.pingFeature.Enabled;
            features.Add(this.diagnoseFeature);
            features.Add(this.pingFeature);

            return features;
        }

        /// <summary>
        /// Resolves the device by a blocking address scan, then opens the network properties dialog
        /// for it.
        /// </summary>
        public void SetIPAddress(string address)
        {
            var scanInfoVar = this.Scan(address, null, true);
            this.SetIPAddress(scanInfoVar);
        }

        /// <summary>
        /// Validates the address and mask, scans for the device unless one is given, checks that IP
        /// setting is possible and enabled, and applies the new values. The non-short-circuit |
        /// evaluates the device type's reboot rule even when reboot is already true; the timeout is
        /// passed in seconds (5000 gives 5).
        /// </summary>
        public void SetIPAddress(string address, string ipAddress, string subnetmask, string gateway, string dns,
            bool dhcp, bool reboot, string pwd, ScanInformationVar? scanInfoVar = null)
        {
            if (!NetworkPropertiesManager.IsIPAddressValid(ipAddress, subnetmask, this.ServiceProvider, out var message))
            {
                Console.WriteLine(message);
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IpAddressNotValid, message!);
            }

            if (scanInfoVar == null) scanInfoVar = this.Scan(address, null, true);
            var scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            scanHandler.ConsoleMode = this.ConsoleMode;
            if (!scanInfoVar!.DeviceTypeAttached.IsIPAddressSettingPossible(scanInfoVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingNotPossible,
                    this.ServiceProvider.TransTable.Translate("IPAddressSettingNotPossible", address));
            if (!scanInfoVar.DeviceTypeAttached.EnableIPAddressSetting)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingNotEnabled,
                    this.ServiceProvider.TransTable.Translate("IPAddressSettingNotEnabled", address));
            scanInfoVar.UpdateIP(ipAddress, subnetmask, gateway, dns, dhcp, pwd);
            this.success = false;
            this.autoResetEventSetIP = new AutoResetEvent(false);
            scanHandler.UpdateNetWorkProperties(scanInfoVar, this.TimeOut / 1000,
                reboot | scanInfoVar.DeviceTypeAttached.NeedsToRebootAfterIPAddressSetting(scanInfoVar));
            // Waits with no timeout; InnerControlCommand sets the event when
            // UpdateNetWorkProperties finishes and sets success only if the update succeeded.
            this.autoResetEventSetIP.WaitOne();
            if (!this.success)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingFailed,
                    ServiceProvider.TransTable.Translate("IPAddressSettingFailed", address));
        }

        /// <summary>
        /// Same as the address overload, for a device that is already known.
        /// </summary>
        public void SetIPAddress(ScanInformationVar scanInfoVar, string ipAddress, string subnetmask, string gateway,
            string dns, bool dhcp, bool reboot, string pwd)
        {
            if (!NetworkPropertiesManager.IsIPAddressValid(ipAddress, subnetmask, this.ServiceProvider, out var message))
            {
                Console.WriteLine(message);
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IpAddressNotValid, message!);
            }

            var scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            scanHandler.ConsoleMode = this.ConsoleMode;
            if (!scanInfoVar.DeviceTypeAttached.IsIPAddressSettingPossible(scanInfoVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingNotPossible,
                    this.ServiceProvider.TransTable.Translate("IPAddressSettingNotPossible", scanInfoVar.Address));
            if (!scanInfoVar.DeviceTypeAttached.EnableIPAddressSetting)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingNotEnabled,
                    this.ServiceProvider.TransTable.Translate("IPAddressSettingNotEnabled", scanInfoVar.Address));
            scanInfoVar.UpdateIP(ipAddress, subnetmask, gateway, dns, dhcp, pwd);
            this.success = false;
            this.autoResetEventSetIP = new AutoResetEvent(false);
            scanHandler.UpdateNetWorkProperties(scanInfoVar, this.TimeOut / 1000,
                reboot | scanInfoVar.DeviceTypeAttached.NeedsToRebootAfterIPAddressSetting(scanInfoVar));
            this.autoResetEventSetIP.WaitOne();
            if (!this.success)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingFailed,
                    ServiceProvider.TransTable.Translate("IPAddressSettingFailed", scanInfoVar.Address));
        }

        /// <summary>
        /// Uses the same IP setting checks, command and wait as SetIPAddress, so failures are
        /// reported with the IP setting error codes.
        /// </summary>
        public void SetDeviceName(ScanInformationVar scanInfoVar, string deviceName, bool reboot)
        {
            if (!NetworkPropertiesManager.IsHostNameValid(deviceName, scanInfoVar, this.ServiceProvider, out var message))
            {
                Console.WriteLine(message);
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.HostNameNotValid, message!);
            }

            var scanHandler = this.scanHandlers.GetScanHandler(scanInfoVar);
            scanHandler.ConsoleMode = this.ConsoleMode;
            if (!scanInfoVar.DeviceTypeAttached.IsIPAddressSettingPossible(scanInfoVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingNotPossible,
                    this.ServiceProvider.TransTable.Translate("IPAddressSettingNotPossible", scanInfoVar.Address));
            if (!scanInfoVar.DeviceTypeAttached.EnableIPAddressSetting)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingNotEnabled,
                    this.ServiceProvider.TransTable.Translate("IPAddressSettingNotEnabled", scanInfoVar.Address));
            scanInfoVar.UpdateDeviceName(deviceName);
            this.success = false;
            this.autoResetEventSetIP = new AutoResetEvent(false);
            scanHandler.UpdateNetWorkProperties(scanInfoVar, this.TimeOut / 1000,
                reboot | scanInfoVar.DeviceTypeAttached.NeedsToRebootAfterIPAddressSetting(scanInfoVar));
            this.autoResetEventSetIP.WaitOne();
            if (!this.success)
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingFailed,
                    ServiceProvider.TransTable.Translate("IPAddressSettingFailed", scanInfoVar.Address));
        }

        /// <summary>
        /// Upload direction: the reboot flag is always false.
        /// </summary>
        public void UploadFiles(string address, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles, string deviceType)
        {
            this.UpDownloadFiles(address, user, pwd, false, false, files, out notUploadedFiles, deviceType);
        }

        public void DownloadFiles(string address, string user, string pwd, bool reboot, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles, string deviceType)
        {
            UpDownloadFiles(address, user, pwd, reboot, true, files, out notDownloadedFiles, deviceType);
        }

        public IScanHandler? GetScanHandler(Type scanHandler)
        {
            return this.scanHandlers.GetScanHandler(scanHandler);
        }

        public IScanHandler? GetScanHandler(string scanHandlerTypeName)
        {
            return this.scanHandlers.GetScanHandler(scanHandlerTypeName);
        }

        /// <summary>
        /// Matches hardware type names without regard to case in the invariant culture, then sorts
        /// by DeviceTypePriorityComparer; GetDeviceInfrastructure takes the first entry.
        /// </summary>
        public List<IDeviceType> GetScanHandlerDevices(string deviceType)
        {
            List<IDeviceType> typeList = new List<IDeviceType>();
            foreach (IDeviceType dt in this.scanHandlers.GetDevices())
            {
                if (dt.HardwareTypeName.ToUpper(CultureInfo.InvariantCulture) == deviceType.ToUpper(CultureInfo.InvariantCulture))
                    typeList.Add(dt);
            }
            typeList.Sort(new DeviceTypePriorityComparer());
            return typeList;
        }

        public List<IDeviceType> GetAllScanableDevices()
        {
            return this.scanHandlers.GetAllScanableDevices();
        }

        public List<IDeviceType> GetScanableDevices()
        {
            return this.scanHandlers.GetScanableDevices();
        }

        public List<IDeviceType> GetRecoverableDevices()
        {
            return this.scanHandlers.GetRecorverableDevices();
        }

        public string[] GetFirmwareDownloaderMenus()
        {
            return this.scanHandlers.GetRecoveryMenus();
        }

        public string[] GetFirmwareWizardMenus()
        {
            return this.scanHandlers.GetFirmwareWizardMenus();
        }

        public ArrayList GetMessages()
        {
            return this.scanHandlers.GetMessages();
        }

        /// <summary>
        /// Hooks the handler's device and command events and passes it the provider and timeout.
        /// With favorites enabled, its stored favorites get DeviceState 8 and are added unless an
        /// entry with the same MAC, or the same address and device type, already exists.
        /// </summary>
        public void AddControl(IScanHandler scanHandler)
        {
            this.scanHandlers.Add(scanHandler);
            if (this.serviceProvider != null)
                scanHandler.ServiceProvider = this.serviceProvider;
            scanHandler.DeviceScanned += this.ScanControlDeviceScanned;
            scanHandler.Command += this.ControlCommand;
            scanHandler.CommunicationTimeout = this.TimeOut;

            if (this.EnableFavorites)
            {
                IList<ScanInformationVar> storedFavorites = favoriteManager.LoadFavorites(scanHandler);
                foreach (ScanInformationVar favorite in storedFavorites)
                {
                    favorite.DeviceState = 8;
                    if (!this.favoriteDevices.Contains(favorite.MAC) && this.favoriteDevices.Get(favorite.Address, favorite.DeviceTypeAttached) == null)
                        this.favoriteDevices.Add(favorite);
                }
            }
        }

        /// <summary>
        /// Does nothing while a scan runs; otherwise re-invokes itself on the dispatcher thread if
        /// needed and scans again for the types of the last scan.
        /// </summary>
        private void RepeatLastScan()
        {
            if (Scanning)
                return;
            if (SystemInstances.Dispatcher.InvokeRequired)
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(this.RepeatLastScan));
            else
                this.Scan(this.GetLastScannedDeviceTypes());
        }

        /// <summary>
        /// A single type becomes a one-element list; when nothing usable is stored, a list with a
        /// new DeviceType is used.
        /// </summary>
        private IList<IDeviceType> GetLastScannedDeviceTypes()
        {
            if(this.lastScanObject is IDeviceType type)
                return new List<IDeviceType>{type};
            return this.lastScanObject is IList<IDeviceType> deviceTypes ? deviceTypes : new List<IDeviceType> { new DeviceType() };
        }

        /// <summary>
        /// Each overload overwrites lastScanObject, so after this call it holds the one-element
        /// list built by Scan(IDeviceType), not null.
        /// </summary>
        public void Scan()
        {
            this.lastScanObject = null;
            this.Scan(new DeviceType());
        }

        public void Scan(IDeviceType? deviceType)
        {
            this.lastScanObject = deviceType;
            var list = new List<IDeviceType>{deviceType};
            this.Scan(new ReadOnlyCollection<IDeviceType>(list));
        }

        /// <summary>
        /// Picks the handlers to run: every enabled handler when the only type has ScanAll,
        /// otherwise each distinct enabled handler owning one of the types. Then it stops all
        /// handlers, clears the merged state and device data, merges the favorites back, clears the
        /// checker and starts the chosen handlers.
        /// </summary>
        public void Scan(IList<IDeviceType> deviceTypes)
        {
            Debug.Assert(this.Scanning == false && !SystemInstances.Dispatcher.InvokeRequired, $"Scanning: {this.Scanning}, InvokeRequired: {SystemInstances.Dispatcher.InvokeRequired}");
            this.lastScanObject = deviceTypes;
            this.scanList = new List<IScanHandler>();
            if (deviceTypes.Count == 1 && deviceTypes[0].ScanAll)
            {
                foreach (IScanHandler scanHandler in this.scanHandlers)
                    if (scanHandler.Enable)
                    {
                        scanHandler.ConsoleMode = this.ConsoleMode;
                        this.scanList.Add(scanHandler);
                    }
            }
            else
            {
                foreach (IDeviceType deviceType in deviceTypes)
                    if (!this.scanList.Contains(deviceType.ScanHandler) && deviceType.ScanHandler.Enable)
                    {
                        deviceType.ScanHandler.ConsoleMode = this.ConsoleMode;
                        this.scanList.Add(deviceType.ScanHandler);
                    }
            }

            this.scanHandlers.Stop();
            lock (this.syncRoot)
            {
                this.scannedDevices.Clear();
            }
            lock (this.scanInfoTypesPerMacLockObject)
            {
                this.scanInfoTypesPerMac.Clear();
            }
            if (this.deviceData != null)
            {
                this.Clearing = true;
                try
                {
                    // Entries are removed one at a time while Clearing is true; favorites are
                    // marked as not scanned before being re-added, so scanned data for them can
                    // replace them later.
                    while (this.deviceData.Count > 0)
                        this.deviceData.Remove(this.deviceData[0]);
                    if (this.EnableFavorites)
                    {
                        // Iterates over a copy because ProcessScanData can remove and add entries
                        // in favoriteDevices.
                        foreach (ScanInformationVar scanInformationVar in favoriteDevices.ToList())
                        {
                            scanInformationVar.IsScanned = false;
                            this.ProcessScanData(scanInformationVar);
                        }
                    }
                }
                finally
                {
                    this.Clearing = false;
                }
            }
            if (this.connectionChecker != null)
                this.connectionChecker.Clear();
            if (this.scanList.Count > 0)
            {
                this._logger.Debug("Before setting Scanning to true (Stop 2241)");
                this.Scanning = true;
                this.scanControlViews.SetBusy(true);
                // The filter is set only for a type-specific scan; a ScanAll scan passes null to
                // every handler.
                IDeviceTypeFilter? deviceTypeListFilter = null;
                if (deviceTypes.Count != 1 || !deviceTypes[0].ScanAll)
                    deviceTypeListFilter = new DeviceTypeListFilter(deviceTypes);
                foreach (IScanHandler scanHandler in this.scanList)
                {
                    // A handler that throws is reported, and a finished Scan command is raised for
                    // it, so the completion count in InnerControlCommand can still reach
                    // scanList.Count.
                    try
                    {
                        scanHandler.EnableDebugConsoleOutput = this.EnableDebugConsoleOutput;
                        scanHandler.DeviceTypeFilter = deviceTypeListFilter;
                        scanHandler.Scan(this.SearchTime);
                    }
                    catch (Exception ex)
                    {
                        SystemInstances.MessageService.DisplayMessage(ex.Message,
                            $"Scan error ({scanHandler.GetType().FullName})", MsgBoxButtons.OK, MsgBoxIcon.Error);
                        this.ControlCommand(scanHandler, new CommandEventArgs(Commands.Scan, false, false));
                    }
                }
            }
            else
            {
                // With no handler to run, a finished Scan command is raised from this instance; it
                // is not counted as a handler, but 0 finished of 0 started already completes the
                // scan and signals any waiting address scan.
                SystemInstances.MessageService.DisplayMessage(this.serviceProvider.TransTable.Translate("No device selected to scan for!"), this.serviceProvider.TransTable.Translate("Devicefilter active"), MsgBoxButtons.OK, MsgBoxIcon.Information);
                this.ControlCommand(this, new CommandEventArgs(Commands.Scan, false, false));
            }
        }
        /// <summary>
        /// Checks the compatibility between the given firmware with the device
        /// </summary>
        /// <param name="address">The address of the device</param>
        /// <param name="firmwareFiles">The full paths of the firmware files</param>
        /// <param name="rebootAllowed">True if the device might be rebooted for the check</param>
        /// <param name="device">The scan information of the device with the given address, if found. Only valid if compatibility != CouldNotConnect</param>
        /// <returns>Compatibility of firmware</returns>
        public List<FirmwareCompatibility>? IsFirmwareCompatibleWithDevice(string address, List<string> firmwareFiles, out ScanInformationVar? device, bool rebootAllowed = false)
        {
            List<FirmwareCompatibility> returnValue = new List<FirmwareCompatibility>();
            // The address scan throws when the device is not found, so the null check after it
            // does not apply to a missing device.
            device = this.Scan(address, null, true);

            if (device == null)
                return null;

            if (!device.DeviceTypeAttached.IsFirmwareDownloadPossible(device))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported,
                    $"The device '{address}' with type '{device.DeviceType}' does not support a firmware download.");

            if (!rebootAllowed && device.DeviceTypeAttached.NeedsToRebootForFirmwareCompatibilityCheck(device))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareCompatibilityCheckNotAllowedDueToReboot,
                    $"It is not allowed to reboot the device '{address}' for a firmware compatibility check.");

            this.outputScanResultsToConsole = false;
            // Connects without rebooting and returns null if that fails; each file is then loaded
            // and only a FirmwareFileMatch load state counts as compatible, any other state as
            // IsInCompatible.
            using (var firmwareHandler = this.CreateFirmwareHandler(device))
            {
                firmwareHandler.ConnectWithoutRebootSync();
                if (firmwareHandler.IsConnected == false)
                    return null;
                foreach(var firmwareFile in firmwareFiles)
                {
                    firmwareHandler.LoadFirmware(new FileDataReader(firmwareFile), true);
                    returnValue.Add(new FirmwareCompatibility()
                    {
                        Device = device,
                        FirmwareFile = firmwareFile,
                        Compatibility = firmwareHandler.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMatch
                            ? FirmwareCompatibilities.IsCompatible
                            : FirmwareCompatibilities.IsInCompatible
                    });
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Downloads the given firmware to the device immediatly without connecting to the device prior.
        /// For a more precise description of immediatly, read the description of the firmware handler interface. 
        /// </summary>
        /// <param name="device">The scan information of the device</param>
        /// <param name="firmwareFile">The full path of the firmware file</param>
        public void DownloadFirmwareImmediatly(ScanInformationVar device, string firmwareFile)
        {
            // Loads the file in a temporary handler first; on a mismatch a warning is shown and
            // nothing is downloaded, otherwise the dialog opens with immediate download.
            this.outputScanResultsToConsole = false;
            if (!device.DeviceTypeAttached.IsFirmwareDownloadPossible(device))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported, String.Format("The device type '{0}' does not support a firmware download.", device.DeviceType));
            using (var firmwareHandler = this.CreateFirmwareHandler(device))
            {
                firmwareHandler.LoadFirmware(new FileDataReader(firmwareFile), true);
                if (firmwareHandler.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMismatch)
                {
                    SystemInstances.MessageService.DisplayMessage(this.ServiceProvider.TransTable.Translate("The passed firmware file ({0}) does not match!", firmwareFile),
                        "Firmware Download", MsgBoxButtons.OK, MsgBoxIcon.Warning);
                    return;
                }
            }

            this.ShowFirmwareDownloadDialog(
                new CommandParameterScanInfoVariableList(new List<ScanInformationVar> { device },
                    this.disableFirmwareCheckOnDownload), firmwareFile, true);
        }

        /// <summary>
        /// Each address is handled on its own, so a failure does not stop the rest. Successes are
        /// recorded by display name, failures by display name or, when the device was never found,
        /// by the address.
        /// </summary>
        public void DownloadFirmware(List<string> addresses, string firmwareFile, bool disableFirmwareCheck, bool silent, List<string> updatedDevices, Dictionary<string, Exception> notUpdatedDevices)
        {
            foreach (var address in addresses) 
            {
                ScanInformationVar? scanInformationVar = null;
                try
                {
                    this.DownloadFirmware(address, null, firmwareFile, disableFirmwareCheck, silent, out scanInformationVar);
                    updatedDevices.Add(scanInformationVar.DisplayName());
                }
                catch (Exception e)
                {
                    notUpdatedDevices.Add(scanInformationVar != null ? scanInformationVar.DisplayName() : address, e);
                }
            }
        }

        /// <summary>
        /// Scans the device at the address and opens the firmware download dialog for it (the
        /// CODESYS firmware download command).
        /// </summary>
        public void DownloadFirmware(string address, bool disableFirmwareCheck)
        {
            // The scan throws when the device is not found; the dialog then starts with the given
            // firmware check switch.
            this.outputScanResultsToConsole = false;
            var scanInformationVar = this.Scan(address, null, true)!;
            if (!scanInformationVar.DeviceTypeAttached.IsFirmwareDownloadPossible(scanInformationVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported, string.Format("The device '{0}' with type '{1}' does not support a firmware download.", address, scanInformationVar.DeviceType));
            this.ShowFirmwareDownloadDialog(new CommandParameterScanInfoVariableList(new List<ScanInformationVar> { scanInformationVar }, disableFirmwareCheck));
        }

        public void DownloadFirmware(string address, string? deviceTypeName, string firmwareFile, bool disableFirmwareCheck, bool silent)
        {
            this.DownloadFirmware(address, deviceTypeName, firmwareFile, disableFirmwareCheck, silent, out _);
        }

        /// <summary>
        /// Tries each firmware handler of the type in order. The first one that accepts
        /// BeforeDownload, loads the file and connects performs the download and ends the method;
        /// if none gets that far, the last load state decides whether the finally block throws
        /// FirmwareFileCouldNotBeLoaded.
        /// </summary>
        public void Recovery(IDeviceType deviceType, string firmwareFile, bool disableFirmwareCheck, bool silent)
        {
            var firmwareHandlers = this.CreateFirmwareHandlers(deviceType);
            if (firmwareHandlers == null || firmwareHandlers.Count == 0)
            {
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported, $"The devicetype '{deviceType}' does not support a firmware download.");
            }

            this.connectionChecker?.Suspend();
            FirmwareLoadState fileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
            try
            {
                foreach (var firmwareHandler in firmwareHandlers)
                {
                    firmwareHandler.Silent = silent;
                    firmwareHandler.ConsoleMode = true;
                    // A handler that rejects BeforeDownload leaves fileLoadState unchanged, so
                    // when every handler rejects it the state stays FirmwareFileNotLoaded and the
                    // finally block throws.
                    if (firmwareHandler.BeforeDownload(true))
                    {
                        firmwareHandler.DisableFirmwareCheckOnDownload = disableFirmwareCheck;
                        Console.WriteLine("\nLoading firmware with " + firmwareHandler.GetType().FullName);
                        firmwareHandler.LoadFirmware(new FileDataReader(firmwareFile), false);
                        fileLoadState = firmwareHandler.FirmwareFileLoadState;
                        if (firmwareHandler.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded ||
                            firmwareHandler.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMatch)
                        {
                            Console.WriteLine(string.Format("Firmware '{0}' successfully loaded ({1})", firmwareFile,
                                firmwareHandler.FirmwareFileLoadState));
                            firmwareHandler.ConnectSync();
                            if (firmwareHandler.IsConnected)
                            {
                                // FirmwareDownloadProgress sets this event on end, error or idle
                                // and records success only for the end action; the progress
                                // subscription is removed again in the inner finally.
                                using (this.autoResetEventFirmwareDownload = new AutoResetEvent(false))
                                {
                                    try
                                    {
                                        firmwareHandler.Progress += this.FirmwareDownloadProgress;
                                        if (firmwareHandler.DownloadFirmware())
                                        {
                                            this.autoResetEventFirmwareDownload.WaitOne();
                                            if (!this.success)
                                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadError,
                                                    String.Format("Firmware download error with Device '{0}'.", deviceType));
                                        }
                                        else
                                        {
                                            throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadError,
                                                String.Format("Firmware download error with Device '{0}'.", deviceType));
                                        }
                                    }
                                    finally
                                    {
                                        firmwareHandler.Progress -= this.FirmwareDownloadProgress;
                                    }
                                }

                                return;
                            }
                            string message = string.Format("Either the connection or a firmware download to the device '{0}' failed.", deviceType);
                            throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DeviceConnectionNotPossible, message);
                        }
                    }
                }
            }
            finally
            {
                // Runs after the successful return too; the event field is cleared, the checker
                // resumed and every handler disposed before the load state check.
                this.autoResetEventFirmwareDownload = null;
                this.connectionChecker?.Resume();

                foreach (var firmwareHandler in firmwareHandlers)
                {
                    firmwareHandler.Dispose();
                }


                if (fileLoadState != FirmwareLoadState.FirmwareFileLoaded && fileLoadState != FirmwareLoadState.FirmwareFileMatch)
                {
                    throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareFileCouldNotBeLoaded,
                        String.Format("The passed firmwarefile '{0}' could not be loaded (Error: {1})", firmwareFile,
                            Enum.GetName(typeof(FirmwareLoadState), fileLoadState)));
                }
            }
        }

        public ScanInformationVar? GetDeviceInformation(string address)
        {
            return GetDeviceInformation(address, CancellationToken.None);
        }

        /// <summary>
        /// Unlike the operations above, a device that is not found yields null instead of an
        /// exception, and cancelling the token ends the wait early.
        /// </summary>
        public ScanInformationVar? GetDeviceInformation(string address, CancellationToken cancellationToken)
        {
            return this.Scan(address, null, false, cancellationToken);
        }

        /// <summary>
        /// A favorite that is already in the current scan only gets its flag set; otherwise it is
        /// stored as an incomplete favorite and shown in the device data at once.
        /// </summary>
        public void AddFavorite(ScanInformationVar favorite)
        {
            if (this.EnableFavorites)
            {
                ScanInformationVar? scannedDevice = this.scannedDevices.Get(favorite.MAC, favorite.DeviceTypeAttached) ??
                                                    this.scannedDevices.Get(favorite.Address, favorite.DeviceTypeAttached);
                if (scannedDevice != null)
                {
                    scannedDevice.IsFavorite = true;
                }
                else
                {
                    favorite.IsIncompleteFavorite = true;
                    this.favoriteDevices.Add(favorite);
                    this.ProcessScanData(favorite);
                }
            }
        }

        public ScanHandlerList GetScanHandlers()
        {
            return this.scanHandlers;
        }

        /// <summary>
        /// With a type name, no scan runs: the first matching device type, by priority, creates the
        /// device object from the address. Without one, the device is scanned and the exception for
        /// a missing device propagates.
        /// </summary>
        private void GetDeviceInfrastructure(string address, string? deviceType, out IDeviceType? deviceTypeInterface, out ScanInformationVar? scanInformationVar, out IScanHandler? scanHandler)
        {
            if (!string.IsNullOrEmpty(deviceType))
            {
                List<IDeviceType> DeviceTypes = this.GetScanHandlerDevices(deviceType);
                if (DeviceTypes == null || DeviceTypes.Count == 0)
                    throw new ScanHandlerBaseException(ScanHandlerBaseError.WrongDeviceType, $"The passed device type '{deviceType}' does not exist.");
                deviceTypeInterface = DeviceTypes[0];
                scanInformationVar = deviceTypeInterface.CreateDevice(address) as ScanInformationVar;
            }
            else
            {
                scanInformationVar = this.Scan(address, null, true);
                deviceTypeInterface = scanInformationVar.DeviceTypeAttached;
            }
            scanHandler = deviceTypeInterface.ScanHandler;
        }

        /// <summary>
        /// Scans only when no type name is given; the firmware handler then comes from the scanned
        /// device or from the type name, and a missing handler throws with a message naming
        /// whichever of the two was used.
        /// </summary>
        private void DownloadFirmware(string address, string? deviceTypeName, string firmwareFile, bool disableFirmwareCheck, bool silent, out ScanInformationVar? scanInformationVar)
        {
            scanInformationVar = null;
            this.outputScanResultsToConsole = false;
            scanInformationVar = string.IsNullOrEmpty(deviceTypeName) ? this.Scan(address, null, true) : null;
            if (scanInformationVar != null && !scanInformationVar.DeviceTypeAttached.IsFirmwareDownloadPossible(scanInformationVar))
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported, string.Format("The device '{0}' with type '{1}' does not support a firmware download.", address, scanInformationVar.DeviceType));

            using (IFirmwareHandler? firmwareHandler = scanInformationVar != null ? this.CreateFirmwareHandler(scanInformationVar) : this.CreateFirmwareHandler(deviceTypeName!))
            {
                if(firmwareHandler == null)
                    if(scanInformationVar == null)
                        throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported, string.Format("The device type '{0}' does not support a firmware download.", deviceTypeName));
                    else
                        throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadNotSupported, string.Format("The device '{0}' with type '{1}' does not support a firmware download.", address, scanInformationVar.DeviceType));

                if (this.connectionChecker != null) this.connectionChecker.Suspend();
                firmwareHandler.Silent = silent;
                firmwareHandler.ConsoleMode = true;

                // For a handler that has a device type but no active interface, the first
                // non-network local interface whose name equals the address becomes the active
                // interface.
                if (firmwareHandler.DeviceType != null && firmwareHandler.ActiveInterface == null)
                {
                    foreach (InterfaceType interfaceType in firmwareHandler.DeviceType.FirmwareDownloadInterfaceTypes)
                    {
                        if (interfaceType.IsNetwork)
                            continue;
                        foreach (Interface localIface in interfaceType.LocalInterfaces)
                        {
                            if (localIface.Name == address)
                            {
                                firmwareHandler.ActiveInterface = localIface;
                                break;
                            }
                        }
                        if (firmwareHandler.ActiveInterface != null)
                            break;
                    }
                }

                // The steps are BeforeDownload, load the file, connect, download and wait; each
                // failed step throws its own error code, and the finally block clears the event
                // and resumes the checker.
                try
                {
                    if (firmwareHandler.BeforeDownload(true))
                    {
                        firmwareHandler.DisableFirmwareCheckOnDownload = disableFirmwareCheck;
                        firmwareHandler.LoadFirmware(new FileDataReader(firmwareFile), true);
                        if (firmwareHandler.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded ||
                            firmwareHandler.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMatch)
                        {
                            firmwareHandler.ConnectSync();
                            if (firmwareHandler.IsConnected)
                            {
                                using (this.autoResetEventFirmwareDownload = new AutoResetEvent(false))
                                {
                                    try
                                    {
                                        firmwareHandler.Progress += this.FirmwareDownloadProgress;
                                        if (firmwareHandler.DownloadFirmware())
                                        {
                                            this.autoResetEventFirmwareDownload.WaitOne();
                                            if (!this.success)
                                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadError,
                                                    "Firmware download error with device: '" + scanInformationVar?.DeviceName + "', '" + scanInformationVar?.MAC + "', '" + deviceTypeName + "'");
                                        }
                                        else
                                        {
                                            if (scanInformationVar == null)
                                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadError,
                                                    string.Format("Firmware download error with device type '{0}'.", deviceTypeName));
                                            throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareDownloadError,
                                                string.Format("Firmware download error with device '{0}'.", scanInformationVar.DisplayName()));
                                        }
                                    }
                                    finally
                                    {
                                        firmwareHandler.Progress -= this.FirmwareDownloadProgress;
                                    }
                                }
                            }
                            else
                            {
                                if (scanInformationVar == null)
                                    throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DeviceConnectionNotPossible,
                                        string.Format("Either the connection or a firmware download to the device '{0}' failed.", deviceTypeName));
                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DeviceConnectionNotPossible,
                                    string.Format("Either the connection or a firmware download to the device '{0}' failed.", scanInformationVar.DisplayName()));
                            }
                        }
                        else
                            throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.FirmwareFileCouldNotBeLoaded,
                                String.Format("The passed firmwarefile '{0}' could not be loaded (Error: {1})", firmwareFile, Enum.GetName(typeof(FirmwareLoadState), firmwareHandler.FirmwareFileLoadState)));
                    }
                    else
                        throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DeviceConnectionNotPossible,
                            string.Format("A connection to the device type '{0}' could not be established.", deviceTypeName));
                }
                finally
                {
                    this.autoResetEventFirmwareDownload = null;
                    if (this.connectionChecker != null) this.connectionChecker.Resume();
                }
            }
        }

        private ScanInformationVar? Scan(string address, IDeviceType? deviceType, bool throwException)
        {
            return this.Scan(address, deviceType, throwException, CancellationToken.None);
        }

        /// <summary>
        /// Sets the search address and a fresh event, starts a full or type-specific scan and
        /// blocks until ProcessScanData finds the device, the scan completes or the token is
        /// cancelled. It then stops all handlers and picks the first merged device whose address
        /// matches exactly or whose MAC matches ignoring case.
        /// </summary>
        private ScanInformationVar? Scan(string address, IDeviceType? deviceType, bool throwException, CancellationToken cancellationToken)
        {
            Debug.Assert(this.Scanning == false && !SystemInstances.Dispatcher.InvokeRequired);
            ScanInformationVar? scanInformationVar = null;
            this.addressToSearchFor = address;
            this.autoResetEventScan = new AutoResetEvent(false);
            
            string strMessage = $"Trying to scan device with the address '{address}'";
            if(this._logger.IsDebugEnabled) this._logger.Debug(strMessage);

            if (deviceType == null)
                this.Scan();
            else
                this.Scan(deviceType);

            WaitHandle.WaitAny(new []{this.autoResetEventScan, cancellationToken.WaitHandle});

            strMessage = "Scan function: scanHandlers.Stop() called.";
            if (this._logger.IsDebugEnabled) this._logger.Debug(strMessage);
            
            this.scanHandlers.Stop();
            this._logger.Debug("Before setting Scanning to false (Scan 2660)");
            this.Scanning = false;
            lock (this.syncRoot)
            {
                foreach (ScanInformationVar scanInfoVar in this.scannedDevices)
                    if (scanInfoVar.Address == address || scanInfoVar.MAC.ToUpperInvariant() == address.ToUpperInvariant())
                    {
                        scanInformationVar = scanInfoVar;
                        break;
                    }
            }

            // Clearing the event and the address ends matching in ProcessScanData for this
            // request.
            this.autoResetEventScan = null;
            this.addressToSearchFor = String.Empty;
            if (scanInformationVar == null && throwException)
            {
                strMessage = string.Format("Device with the address '{0}' not found.", address);
                if (this._logger.IsDebugEnabled) this._logger.Debug(strMessage);
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned, strMessage);
            }
            return scanInformationVar;
        }

        /// <summary>
        /// The dialog is modal; the change itself is made in NetworkPropertiesDialogResultHandler.
        /// A device type without a network properties manager throws.
        /// </summary>
        private void SetIPAddress(ScanInformationVar? scanInfoVar)
        {
            this.networkProperties = scanInfoVar!.DeviceTypeAttached.GetNetworkPropertiesManager(scanInfoVar, this.ServiceProvider);
            if (this.networkProperties != null)
            {
                this.networkProperties.DialogViewResultHandler = NetworkPropertiesDialogResultHandler;
                this.networkProperties.StartPosition = DialogStartPosition.ParentWindowCenter;
                this.networkProperties.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);
            }
            else
                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.NetWorkpropertiesDialogNotAvailable, ServiceProvider.TransTable.Translate("NetworkpropertiesDialogNotAvailable", scanInfoVar.Address));
        }

        /// <summary>
        /// Detaches settings and unlinks the two linked settings from this instance before saving
        /// favorites, then unhooks and disposes every handler, the views and the checker, clearing
        /// each field.
        /// </summary>
        public void Dispose()
        {
            this.DetachSettingEventHandlers();
            ((OptionSettings.IntegerLinkedSetting) Settings.Get("SearchTime")).LinkedObject = null;
            ((OptionSettings.IntegerLinkedSetting) Settings.Get("TimeOut")).LinkedObject = null;
            if (this.EnableFavorites)
                this.favoriteManager.SaveFavorites(this.favoriteDevices.ToList());
            if (this.scanHandlers != null)
            {
                foreach (IScanHandler scanHandler in this.scanHandlers)
                {
                    scanHandler.DeviceScanned -= this.ScanControlDeviceScanned;
                    scanHandler.Command -= this.ControlCommand;
                    scanHandler.Dispose();
                }
                this.scanHandlers.Dispose();
                this.scanHandlers = null;
            }
            if (this.scanControlViews != null)
            {
                this.scanControlViews.Dispose();
                this.scanControlViews = null;
            }
            if (this.connectionChecker != null)
            {
                this.connectionChecker.Clear();
                this.connectionChecker = null;
            }
        }

        /// <summary>
        /// Each probe result handler first unsubscribes itself so it runs only once, treats a
        /// DeviceState.Idle result as connectable and then clears connectionCheckInProgress.
        /// </summary>
        private void StartTelnetOnSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            ((ConnectionChecker) sender!).SingleShotResult -= this.StartTelnetOnSingleShotResult;
            this.StartTelnet(e.ConnectionCheckerInfo.IPAddress, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }
        private void LaunchHomepageOnSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            ((ConnectionChecker) sender!).SingleShotResult -= this.LaunchHomepageOnSingleShotResult;
            this.LaunchHomepage(e.ConnectionCheckerInfo.IPAddress, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }

        private void StartFmtOnSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            ((ConnectionChecker) sender!).SingleShotResult -= this.StartFmtOnSingleShotResult;
            this.StartFMT(e.ConnectionCheckerInfo.IPAddress, e.ConnectionCheckerInfo.DeviceName, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }

        private void StartJaltanixOnSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            ((ConnectionChecker) sender!).SingleShotResult -= this.StartJaltanixOnSingleShotResult;
            this.StartJALTANIX(e.ConnectionCheckerInfo.IPAddress, e.ConnectionCheckerInfo.DeviceName, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }

        /// <summary>
        /// Reuses the device stored when the probe started, since the probe result only carries the
        /// address and name.
        /// </summary>
        private void RestoreOnSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            ((ConnectionChecker) sender!).SingleShotResult -= this.RestoreOnSingleShotResult;
            var scanHandler = this.scanHandlers.GetScanHandler(this.connectionCheckScanInfo);
            scanHandler!.Restore(this.connectionCheckScanInfo!, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }

        private void BackupOnSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            ((ConnectionChecker) sender!).SingleShotResult -= this.BackupOnSingleShotResult;
            var scanHandler = this.scanHandlers.GetScanHandler(this.connectionCheckScanInfo);
            scanHandler!.Backup(this.connectionCheckScanInfo!, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }

        private void BootProjectDownloadSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            ((ConnectionChecker) sender!).SingleShotResult -= this.BootProjectDownloadSingleShotResult;
            var scanHandler = this.scanHandlers.GetScanHandler(this.connectionCheckScanInfo);
            scanHandler!.BootProjectDownload(this.connectionCheckScanInfo!, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }

        private void FirmwareDownloadWithBackupSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            // Re-invokes itself on the dispatcher thread first, so unsubscribing and opening the
            // dialog happen there.
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() =>
                {
                    this.FirmwareDownloadWithBackupSingleShotResult(sender, e);
                }));
                return;
            }

            ((ConnectionChecker)sender!).SingleShotResult -= this.FirmwareDownloadWithBackupSingleShotResult;
            this.ShowFirmwareDownloadWithBackupDialog(this.connectionCheckScanInfo!, null, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }

        /// <summary>
        /// Like the backup variant, this runs on the dispatcher and opens the single-device dialog
        /// with the stored device and the current firmware check switch.
        /// </summary>
        private void FirmwareDownloadSingleShotResult(object? sender, ConnectionEventArgs e)
        {
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() =>
                {
                    this.FirmwareDownloadSingleShotResult(sender, e);
                }));
                return;
            }

            ((ConnectionChecker)sender!).SingleShotResult -= this.FirmwareDownloadSingleShotResult;
            this.ShowFirmwareDownloadDialog(new CommandParameterScanInfoVariableList(new List<ScanInformationVar> { this.connectionCheckScanInfo }, this.disableFirmwareCheckOnDownload), null, false, e.Connected == ConnectionChecker.DeviceState.Idle);
            this.connectionCheckInProgress = false;
        }

        /// <summary>
        /// Only the end, error and idle actions finish a download; success is true for the end
        /// action only, and the event is set only while a download is waiting.
        /// </summary>
        private void FirmwareDownloadProgress(object? sender, FirmwareHandlerProgressEventArgs e)
        {
            if (e.Action == DeviceActions.EndFirmwareDownload || e.Action == DeviceActions.ErrorDownloading ||
                e.Action == DeviceActions.Idle)
            {
                this.success = e.Action == DeviceActions.EndFirmwareDownload;
                this.autoResetEventFirmwareDownload?.Set();
            }
        }

        /// <summary>
        /// On OK, the timeout is read from stored settings (default 5000) rather than from TimeOut,
        /// progress is hooked and the update starts; the finished command closes the dialog through
        /// UpdateNetWorkPropertiesFinished. Any other result closes the dialog on the dispatcher
        /// thread.
        /// </summary>
        private void NetworkPropertiesDialogResultHandler(DialogViewResult dialogResult)
        {
            var scanInfoVar = this.networkProperties.Model.ScanInformationVar;
            var updater = this.scanHandlers.GetScanHandler(scanInfoVar);
            if (dialogResult == DialogViewResult.OK)
            {
                Setting setting = new Setting("TimeOut", typeof (int), true)
                {
                    DefaultValue = 5000
                };
                StorageManager.LoadValue(setting);
                if (updater != null)
                {
                    updater.Progress += this.Progress;
                    updater.UpdateNetWorkProperties(this.networkProperties.Model.ScanInformationVar, setting.GetIntValue() / 1000, 
                        scanInfoVar!.DeviceTypeAttached.NeedsToRebootAfterIPAddressSetting(scanInfoVar));
                }
            }
            else
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.CloseNetworkPropertiesDialog(updater)), true);
        }

        /// <summary>
        /// Progress reaches the views only while they are enabled.
        /// </summary>
        private void Progress(object? sender, ProgressEventArgs e)
        {
            if (this.enableViews)
                this.scanControlViews.SetProgress(e.CurrentProgressValue);
        }

        /// <summary>
        /// Marshals handler notifications onto the dispatcher thread, passing InvokeRequired as the
        /// second argument.
        /// </summary>
        private void ControlCommand(object? sender, CommandEventArgs e)
        {
            SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.InnerControlCommand(sender, e)),
                SystemInstances.Dispatcher.InvokeRequired);
        }

        /// <summary>
        /// Handles both finished and started notifications under syncRoot, and ignores all of them
        /// while no device data variable exists.
        /// </summary>
        private void InnerControlCommand(object? sender, CommandEventArgs e)
        {
            if (this.deviceData == null)
                return;
            lock (this.syncRoot)
            {
                if (e.Finished)
                {
                    switch (e.Command)
                    {
                        case Commands.Scan:
                            if (sender is IScanHandler scanHandler && !this.scanFinshedList.Contains(scanHandler))
                                this.scanFinshedList.Add(scanHandler);
                            if(sender is IScanHandler sh)
                                this._logger.Debug($"Commands.Scan STOP  - ScanHandler '{sh.GetType()}'.");
                            // Counts finished handlers for the current scan: with 3 started, the
                            // first two finish notifications return here, without raising Command
                            // or updating views, and only the third completes the scan.
                            if (this.scanFinshedList.Count < this.scanList.Count)
                                return;
                            this.scanFinshedList.Clear();
                            this.scanControlViews.SetBusy(false);
                            this._logger.Debug("Commands.Scan FINISHED.");
                            this.Scanning = false;
                            if (this.autoResetEventScan != null)
                            {
                                string strMessage = "Scan finished";
                                if (this._logger.IsDebugEnabled)
                                    this._logger.Debug(strMessage);
                                this.autoResetEventScan.Set();
                            }

                            break;
                        case Commands.UpdateNetWorkProperties:
                            // success is only ever set to true here; the caller has already reset
                            // it to false before starting.
                            if (this.UpdateNetWorkPropertiesFinished(e))
                                this.success = true;
                            if (this.autoResetEventSetIP != null)
                                this.autoResetEventSetIP.Set();
                            break;
                        case Commands.DiagnosisDetail:
                            this.success = e.Succeded;
                            if (this.autoResetEventDiagnoseDetail != null)
                                this.autoResetEventDiagnoseDetail.Set();
                            ((IScanHandler)sender)!.Progress -= Progress;
                            break;
                        case Commands.GetVersions:
                            if (this.autoResetEventDiagnoseDetail != null)
                                this.autoResetEventDiagnoseDetail.Set();
                            ((IScanHandler)sender)!.Progress -= Progress;
                            break;
                        case Commands.TestMode:
                            this.success = e.Succeded;
                            if (this.autoResetEventTestModeSetting != null)
                                this.autoResetEventTestModeSetting.Set();
                            break;
                        case Commands.Identify:
                            this.success = e.Succeded;
                            if (this.autoResetEventIdentify != null)
                                this.autoResetEventIdentify.Set();
                            break;
                        case Commands.Reboot:
                            this.success = e.Succeded;
                            if (this.autoResetEventReboot != null)
                                this.autoResetEventReboot.Set();
                            break;
                        case Commands.DiagnosisOverview:
                            if (e.LifeSpanExpired)
                                this.DiagnoseLifeSpanExpired?.Invoke(this, new EventArgs());
                            break;
                    }

                    // Subscriber exceptions are swallowed so the view updates below still run.
                    try
                    {
                        this.Command?.Invoke(this, e);
                    }
                    catch (Exception)
                    {
                    }

                    switch (e.Command)
                    {
                        case Commands.Scan:
                        case Commands.UpdateNetWorkProperties:
                        case Commands.GetVersions:
                        case Commands.DiagnosisDetail:
                            if (this.enableViews)
                            {
                                this.scanControlViews.AfterCommand(e.Command);
                            }
                            break;
                    }
                }
                else
                {
                    // A started scan clears the connection checker before views are told the
                    // command began.
                    if (e.Command == Commands.Scan && e.Started && this.connectionChecker != null)
                        this.connectionChecker.Clear();
                    switch (e.Command)
                    {
                        case Commands.Scan:
                            if (sender is IScanHandler sh)
                                this._logger.Debug($"Commands.Scan START - ScanHandler: '{sh.GetType()}'.");
                            if (this.enableViews)
                                this.scanControlViews.BeforeCommand(e.Command);
                            break;
                        case Commands.UpdateNetWorkProperties:
                        case Commands.GetVersions:
                        case Commands.DiagnosisDetail:
                            if (this.enableViews)
                                this.scanControlViews.BeforeCommand(e.Command);
                            break;
                    }

                    // Progress is hooked at the start of these two commands and unhooked when they
                    // finish.
                    switch (e.Command)
                    {
                        case Commands.GetVersions:
                        case Commands.DiagnosisDetail:
                            ((IScanHandler)sender)!.Progress += this.Progress;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The old entry is found by reference and removed; the new device is appended at the end,
        /// so its position in the list changes.
        /// </summary>
        private void ReplaceScannedDevice(ScanInformationVar oldDevice, ScanInformationVar newDevice)
        {
            for (int i = 0; i < this.deviceData.Count; i++)
            {
                if (this.deviceData[i] == oldDevice)
                {
                    this.deviceData.RemoveAt(i);
                    break;
                }
            }

            this.deviceData.Add(newDevice);
        }

        /// <summary>
        /// The device is marked as scanned before merging, which distinguishes it from re-added
        /// favorites.
        /// </summary>
        private void ScanControlDeviceScanned(object? sender, ScannedDeviceEventArgs args)
        {
            args.Device.IsScanned = true;
            SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => this.ProcessScanData(args.Device)),SystemInstances.Dispatcher.InvokeRequired);
        }

        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private void ProcessScanData(ScanInformationVar device)
        {
            if (!device.DeviceTypeAttached.ScanHandler.Enable)
            {
                return;
            }

            bool allFound = true;
            lock(this.syncRoot)
            {
               
                ScanInformationVar? foundDevice = scannedDevices.Get(device.MAC, device.DeviceTypeAttached) ??
                                                  scannedDevices.Get(device.Address, device.DeviceTypeAttached);
                // The same instance arriving again, for example a re-added favorite, changes
                // nothing.
                if (device == foundDevice)
                    return;
                
                if (foundDevice == null || foundDevice.MAC != device.MAC && foundDevice.IPAddress.ToString() == device.IPAddress.ToString() && foundDevice.IsScanned)
                {
                    if (device is NetInformationVar multiCastInfoVar)
                    {
                        if (multiCastInfoVar.SupportedCommands == null)
                        {
                            multiCastInfoVar.SupportedCommandsChanged += DeviceOnSupportedCommandsChanged;
                        }
                    }
                    scannedDevices.Add(device);
                    deviceData!.Add(device);
                    if (this.connectionChecker != null && device.IsScanned)
                    {
                        connectionChecker.Start(device, this.SearchTime * 1000);
                    }
                }
                else
                {
                    // On replacement the favorite flag and the favorites list move to the new
                    // object, the old data is attached to it, and connection checking is restarted
                    // for it.
                    if (device.DeviceTypeAttached.ScanHandler.Priority < foundDevice.DeviceTypeAttached.ScanHandler.Priority || !foundDevice.IsScanned)
                    {
                        device.IsFavorite = foundDevice.IsFavorite;
                        if (foundDevice.IsFavorite)
                        {
                            ScanInformationVar? favorite = this.favoriteDevices.Get(device.MAC, device.DeviceTypeAttached);
                            if (favorite != null)
                                this.favoriteDevices.Remove(favorite);
                            this.favoriteDevices.Remove(foundDevice);
                            this.favoriteDevices.Add(device);
                        }

                        scannedDevices.Remove(foundDevice);
                        scannedDevices.Add(device);
                        this.ReplaceScannedDevice(foundDevice, device);
                        device.Attach(foundDevice);

                        if (this.connectionChecker != null && device.IsScanned)
                        {
                            connectionChecker.Stop(foundDevice);
                            connectionChecker.Start(device, searchTime * 1000);
                        }
                    }
                    else
                    {
                        foundDevice.Attach(device);
                        DeviceRefreshed?.Invoke(this, new ScannedDeviceEventArgs(foundDevice));
                    }
                }

                // Favorites never count towards completing an address scan.
                if (device.IsFavorite)
                    return;
                List<Type> typeList = this.scanHandlers.GetScanInformationTypes(device.DeviceTypeAttached.Guid);
                lock (this.scanInfoTypesPerMacLockObject)
                {
                    List<Type>? receivedTypes;
                    if (!this.scanInfoTypesPerMac.TryGetValue(device.MAC, out receivedTypes))
                    {
                        receivedTypes = new List<Type>();
                        this.scanInfoTypesPerMac.Add(device.MAC, receivedTypes);
                    }
                    if (!receivedTypes.Contains(device.GetType()))
                        receivedTypes.Add(device.GetType());
                    // The device is complete once every type the handlers expect for its device
                    // type has arrived for this MAC.
                    allFound = typeList.All(type => receivedTypes.Contains(type));
                }
                

                // The non-short-circuit & still computes both sides; an IP match compares both
                // addresses after parsing, so differently written forms of the same address still
                // match.
                if (this.addressToSearchFor != String.Empty & allFound)
                {
                    if (this.addressToSearchFor.ToUpperInvariant() == device.MAC.ToUpperInvariant() &&
                        this.autoResetEventScan != null)
                    {
                        string strMessage = "Device with MAC " + device.MAC + " scanned.";
                        if (this._logger.IsDebugEnabled) this._logger.Debug(strMessage);
                        this.autoResetEventScan.Set();
                    }
                    else
                    {
                        IPAddress adr;
                        if (IPAddress.TryParse(this.addressToSearchFor, out adr))
                        {
                            if (adr.ToString() == IPAddress.Parse(device.Address).ToString() &&
                                this.autoResetEventScan != null)
                            {
                                string strMessage = string.Format("Device with IP {0} scanned.", adr);
                                if (this._logger.IsDebugEnabled) this._logger.Debug(strMessage);
                                this.autoResetEventScan.Set();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes after the first change, then raises DeviceRefreshed so views can show the
        /// newly known commands.
        /// </summary>
        private void DeviceOnSupportedCommandsChanged(object? sender, EventArgs e)
        {
            var foundDevice = (ScanInformationVar) sender;
            foundDevice.SupportedCommandsChanged -= DeviceOnSupportedCommandsChanged;
            DeviceRefreshed?.Invoke(this, new ScannedDeviceEventArgs(foundDevice));
        }

        /// <summary>
        /// DeviceList for storing ScanInformationVar objects.
        /// </summary>
        private class DeviceList : ICollection<ScanInformationVar>
        {
            /// <summary>
            /// Forwards every held device's FavoriteStateChanged; subscriptions are added on Add
            /// and removed on Remove and Clear.
            /// </summary>
            public event EventHandler<EventArgs>? FavoriteStateChanged;

            public IEnumerator<ScanInformationVar> GetEnumerator()
            {
                return list.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public IList<ScanInformationVar> ToList()
            {
                List<ScanInformationVar> returnList = new List<ScanInformationVar>();
                foreach (ScanInformationVar var in this.list)
                    returnList.Add(var);
                return returnList;
            }

            /// <summary>
            /// A second entry with the same MAC and device type is only caught by the debug
            /// assertion; release builds add it anyway.
            /// </summary>
            public void Add(ScanInformationVar item)
            {
                var var = this.Get(item.MAC, item.DeviceTypeAttached);
                Debug.Assert(var == null, $"Device with same MAC ({var?.MAC})already in list!");

                item.FavoriteStateChanged += this.OnFavoriteStateChanged;
                this.list.Add(item);
            }

            public bool Remove(ScanInformationVar item)
            {
                item.FavoriteStateChanged -= this.OnFavoriteStateChanged;
                return this.list.Remove(item);
            }

            public bool Remove(string address)
            {
                var scanInfoVar = this.Get(address);
                if (scanInfoVar != null)
                {
                    Remove(scanInfoVar);
                    return true;
                }

                return false;
            }

            public void Clear()
            {
                foreach (ScanInformationVar var in list)
                    var.FavoriteStateChanged -= this.OnFavoriteStateChanged;
                this.list.Clear();
            }

            private void OnFavoriteStateChanged(object? sender, EventArgs eventArgs)
            {
                this.FavoriteStateChanged?.Invoke(sender, eventArgs);
            }

            public bool Contains(ScanInformationVar item)
            {
                return this.list.Contains(item);
            }

            public bool Contains(string address)
            {
                return this.Get(address) != null;
            }

            public ScanInformationVar? Get(string? address, IDeviceType? deviceType = null)
            {
                return this.Get(address, false, deviceType);
            }

            /// <summary>
            /// The address is matched as a MAC, ignoring case, when IsValidMAC returns a non-empty
            /// string, or as an IP by exact string equality with the item's Address; a device type
            /// narrows the search by Guid. The first match wins, and a null or empty address
            /// returns null.
            /// </summary>
            private ScanInformationVar? Get(string? address, bool favoriteOnly, IDeviceType? deviceType = null)
            {
                if (string.IsNullOrEmpty(address))
                    return null;
                string macAddress = AddressValidation.IsValidMAC(address);
                bool ipAddress = AddressValidation.IsValidIPAddress(address);
                foreach (ScanInformationVar listItem in this.list)
                {
                    if ((listItem.IsFavorite || !favoriteOnly) &&
                        (deviceType == null || listItem.DeviceTypeAttached.Guid == deviceType.Guid))
                    {
                        if (!string.IsNullOrEmpty(macAddress) &&
                            string.Equals(listItem.MAC, macAddress, StringComparison.InvariantCultureIgnoreCase))
                            return listItem;
                        if (ipAddress && address == listItem.Address)
                            return listItem;
                    }
                }

                return null;
            }

            public void CopyTo(ScanInformationVar[] array, int arrayIndex)
            {
                this.list.CopyTo(array, arrayIndex);
            }

            private readonly List<ScanInformationVar> list = new List<ScanInformationVar>();

            public int Count => this.list.Count;

            public bool IsReadOnly => false;
        }

        /// <summary>
        /// Setters are internal, so only this assembly fills in the results.
        /// </summary>
        public class FirmwareCompatibility
        {
            public ScanInformationVar? Device { get; internal set; }
            public string? FirmwareFile { get; internal set; }
            public FirmwareCompatibilities Compatibility { get; internal set; }
        }

        /// <summary>
        /// IsFirmwareCompatibleWithDevice produces only IsCompatible and IsInCompatible; a failed
        /// connection returns null instead of an entry.
        /// </summary>
        public enum FirmwareCompatibilities
        {
            CouldNotConnectToDevice = 0,
            IsCompatible = 1,
            IsInCompatible = 2,
            UnknownCompatibility = 3
        }

        public enum StartupState
        {
            Operational,
            None,
            FirmwareUpdate,
            Starting,
            Initializing,
            Finished
        }

        /// <summary>
        /// These are the integers stored in the "Ttl" setting and passed to the connection checker;
        /// a stored value that matches no member falls back to NearDistance (2).
        /// </summary>
        public enum TimeToLiveEnum
        {
            Local = 1,
            NearDistance = Local + 1,
            CompanyWide = 32,
            CountryWide = 64,
            Worldwide = 255
        }
    }
}
