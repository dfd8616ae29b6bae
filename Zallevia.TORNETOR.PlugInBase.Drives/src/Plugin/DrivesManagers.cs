// The comm, GUI and data managers of the drive plug-ins of tornetor_a/b/c derive from them; the members are the ones
// they override or call through base.
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Password;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>
    /// The communication of a drive plug-in: uploads, downloads and synchronisations run the methods of the adapters
    /// they are given; a failed method ends the transfer and is shown through ShowCommunicationError.
    /// </summary>
    public abstract partial class DrivesCommManager : CommManager
    {
        public new DrivesPlugin Plugin
        {
            get { return (DrivesPlugin)base.Plugin; }
        }

        /// <summary>Name of the variable holding the communication settings.</summary>
        public virtual string ComSettingsVariableName
        {
            get { return "ComSettings"; }
        }

        /// <summary>Whether the plug-in's channel uses the generic (multi-parameter FEDP) methods.</summary>
        protected bool P_Generic { get; set; }

        protected virtual bool AllowDownloadCancel { get { return false; } }
        protected virtual bool AllowUploadCancel { get { return false; } }
        protected virtual bool UseNewProgressDialog { get { return false; } }
        protected virtual int HistoryQueueSize { get { return 100; } }
        protected virtual int ReadTORNETORControlCycleTime { get { return 1000; } }
        protected virtual string InvalidNoPasswordNoDownloadText { get { return "No password: no download."; } }
        protected virtual string InvalidPasswordNoDownloadText { get { return "Wrong password: no download."; } }

        public virtual IPassword CreatePasswordAlgorithm()
        {
            return null;
        }

        private IDrivesVarsT DrivesVars
        {
            get { return ServiceProvider != null ? ServiceProvider.GlobalVariables as IDrivesVarsT : null; }
        }

        /// <summary>
        /// The PC's communication interfaces of a kind ("Ethernet": "ETH" when the PC has a network interface that is up).
        /// Throws NoComInterfaceException when there is none.
        /// </summary>
        public virtual string[] GetListOfPorts(string interfaceType)
        {
            if (string.Equals(interfaceType, "Ethernet", StringComparison.OrdinalIgnoreCase) &&
                NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up ||
                                                                    n.NetworkInterfaceType == NetworkInterfaceType.Loopback))
            {
                return new[] { "ETH" };
            }
            if ((string.Equals(interfaceType, "RS232", StringComparison.OrdinalIgnoreCase) || string.Equals(interfaceType, "Serial", StringComparison.OrdinalIgnoreCase))
                && System.IO.Ports.SerialPort.GetPortNames().Length > 0)
            {
                return System.IO.Ports.SerialPort.GetPortNames();
            }
            throw new NoComInterfaceException("No " + interfaceType + " interface");
        }

        /// <summary>
        /// Opens the channel to the device: over Ethernet to the IP address and port of the communication settings
        /// (ComSettingsVariableName .IP and .Port). A device that does not answer throws OpenCommException.
        /// </summary>
        protected override void OpenInterface()
        {
            if (Channel != null) return;
            VariableCollection globals = ServiceProvider.GlobalVariables;
            uint ip = globals[ComSettingsVariableName + ".IP"].Value.UIntValue;
            int port = globals[ComSettingsVariableName + ".Port"].Value.IntValue;
            var address = new IPAddress(new[] { (byte)(ip >> 24), (byte)(ip >> 16), (byte)(ip >> 8), (byte)ip });
            try
            {
                Channel = CommunicationChannel.ConnectTcp(address.ToString(), port);
                CommunicationInterfaceManager.Singleton.Register(DeviceDescriptor, Channel);
            }
            catch (SocketException e)
            {
                throw new OpenCommException("No device at " + address + ":" + port + ": " + e.Message, DriverErrorClassification.Recoverable);
            }
        }

        /// <summary>
        /// Goes online: opens the channel, checks the device (IsValidDeviceConnected, IsDeviceConfigurationValid,
        /// IsDeviceConnected: the device plug-ins read the device's information there, IsPluginVersionCompatible) and sets
        /// the device status variables; a device that fails a check is left. A plug-in on the standard password
        /// (UsesStandardPassword) has it checked (CheckPassword) once the device is found, before its configuration.
        /// </summary>
        public override bool GoOnline()
        {
            if (!base.GoOnline()) return false;
            bool valid = IsValidDeviceConnected();
            if (valid && DrivesVars != null && DrivesVars.Drives.Plugin.Configuration.UsesStandardPassword.Value) CheckPassword();
            if (!valid || !IsDeviceConfigurationValid() || !IsDeviceConnected() || !IsPluginVersionCompatible())
            {
                if (Online) base.GoOffline();
                SetOnlineStatus(false);
                return false;
            }
            SetOnlineStatus(true);
            return true;
        }

        /// <summary>Goes offline; a device still online first gets its TORNETOR control back (DisableTornetorControl).</summary>
        public override void GoOffline()
        {
            if (Online) DisableTornetorControl();
            base.GoOffline();
            SetOnlineStatus(false);
        }

        protected override void CloseInterface()
        {
            CommunicationInterfaceManager.Singleton.Unregister(DeviceDescriptor);
            base.CloseInterface();
        }

        private void SetOnlineStatus(bool online)
        {
            IDrivesVarsT vars = DrivesVars;
            if (vars == null) return;
            vars.Drives.Device.Status.Offline.Value = !online;
            vars.Drives.Device.Status.Online.Value = online;
            vars.Drives.Plugin.Status.WriteAccess.Value = online;
        }

        protected override void OnMethodFailed(string methodName, SyncMethodCallResult result)
        {
            ProcessCommunicationError(result.Timeout ? CommStatus.TimeOut : CommStatus.Error, new CallErrorEventArgs(result.ErrorDescription),
                                      result.ErrorDescription.Description);
        }

        /// <summary>Reports a failed call (through ShowCommunicationError).</summary>
        protected void ProcessCommunicationError(CommStatus commStatus, CallErrorEventArgs callErrorEventArgs, string message)
        {
            ShowCommunicationError(commStatus, message, callErrorEventArgs);
        }

        private readonly CommunicationMethodList cloneMethods = new CommunicationMethodList();

        /// <summary>The methods on the variable clone (the uploads of uploads and synchronisations fill the clone).</summary>
        public CommunicationMethodList CloneMethodList
        {
            get { return cloneMethods; }
        }

        /// <summary>
        /// Loads the plug-in's communication methods: for each assembly of the plug-in's class and its bases, the
        /// channel file &lt;assembly&gt;.Channel.xml and the communication objects &lt;assembly&gt;.&lt;protocol&gt;Objects.xml
        /// (with &lt;assembly&gt;.&lt;protocol&gt;ObjectTypes.xml) beside it, if there are any: FEDP objects (Fedp), PNU objects
        /// (Pnu, the parameters of a module behind a CPX terminal, a plain parameter list) and CI objects (CI, the terminal's own commands). A
        /// method takes the objects of its protocol: the CI method (GenericCICommunicationMethod) the PNU objects, the
        /// CPX-routed method (GenericCPXPARCommunicationMethod) the CI objects, the others the FEDP objects. Methods of a
        /// derived plug-in replace those of the same name of its base.
        /// </summary>
        protected override void AfterInit()
        {
            base.AfterInit();
            var assemblies = new System.Collections.Generic.List<System.Reflection.Assembly>();
            for (Type t = base.Plugin.GetType(); t != null; t = t.BaseType)
            {
                if (!assemblies.Contains(t.Assembly)) assemblies.Insert(0, t.Assembly);
            }
            var objects = new FedpCommunicationObjects();
            bool anyObjects = false;
            ICommunicationObjects pnuObjects = null, ciObjects = null;
            var files = new System.Collections.Generic.List<CommunicationChannelFile>();
            foreach (System.Reflection.Assembly assembly in assemblies)
            {
                string baseName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assembly.Location), assembly.GetName().Name);
                if (System.IO.File.Exists(baseName + ".FedpObjects.xml"))
                {
                    objects.Load(baseName + ".FedpObjects.xml", baseName + ".FedpObjectTypes.xml");
                    anyObjects = true;
                }
                if (System.IO.File.Exists(baseName + ".PnuObjects.xml"))
                {
                    // a plain parameter list of PNU objects (PNU, Index, Type, r/w: what the CMAX rules read)
                    pnuObjects = new FedpCommunicationObjects();
                    pnuObjects.Load(baseName + ".PnuObjects.xml", baseName + ".PnuObjectTypes.xml");
                }
                if (System.IO.File.Exists(baseName + ".CIObjects.xml"))
                {
                    ciObjects = new CICommunicationObjects();
                    ciObjects.Load(baseName + ".CIObjects.xml", baseName + ".CIObjectTypes.xml");
                }
                if (System.IO.File.Exists(baseName + ".Channel.xml")) files.Add(CommunicationChannelFile.Load(baseName + ".Channel.xml"));
            }
            foreach (CommunicationMethodList methods in new[] { MethodList, cloneMethods })
            {
                if (anyObjects) methods.SetCommunicationObjects("Fedp", objects);
                if (pnuObjects != null) methods.SetCommunicationObjects("Pnu", pnuObjects);
                if (ciObjects != null) methods.SetCommunicationObjects("CI", ciObjects);
            }
            CalculatorFactory calcFactory = ServiceProvider.CalcFactory;
            DrivesDataManager data = base.Plugin.DataManager as DrivesDataManager;
            foreach (CommunicationChannelFile file in files)
            {
                foreach (InternalCommunicationMethod method in file.Methods ?? new InternalCommunicationMethod[0])
                {
                    ICommunicationObjects methodObjects = objects;
                    if (method.MethodClass == typeof(GenericCICommunicationMethod).Name) methodObjects = pnuObjects ?? objects;
                    else if (method.MethodClass == typeof(GenericCPXPARCommunicationMethod).Name) methodObjects = ciObjects ?? objects;
                    MethodList.Add(method.Id, CommunicationChannelFile.CreateMethod(method, ServiceProvider.GlobalVariables, methodObjects, calcFactory));
                    if (data != null && data.GlobalVariablesClone != null)
                    {
                        cloneMethods.Add(method.Id, CommunicationChannelFile.CreateMethod(method, data.GlobalVariablesClone, methodObjects, calcFactory));
                    }
                }
            }
        }

        private IDrivesVarsT Vars
        {
            get { return ServiceProvider != null ? ServiceProvider.GlobalVariables as IDrivesVarsT : null; }
        }

        private void SetSucceeded(bool succeeded)
        {
            if (Vars != null) Vars.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = succeeded;
        }

        /// <summary>
        /// Moves the device's data of the adapters into the plug-in: their upload methods run on the variable clone,
        /// the plug-in adjusts the clone (Plugin.AfterUploadToVariableCollectionClone), then the clone's values are taken.
        /// </summary>
        public bool Upload(CommunicationAdapter[] adapters)
        {
            bool done = BeforeUpload() && UploadToClone(adapters);
            if (done && cloneMethods.Count > 0)
            {
                Plugin.OnUploadedToClone();
                DrivesDataManager data = (DrivesDataManager)base.Plugin.DataManager;
                data.TakeCloneValues();
            }
            if (done) AfterUpload();
            SetSucceeded(done);
            return done;
        }

        public bool Download(CommunicationAdapter[] adapters)
        {
            if (!BeforeDownload() || !IsDeviceConnected())
            {
                SetSucceeded(false);
                return false;
            }
            bool done = Run(adapters, false, MethodList);
            if (done) AfterDownload();
            SetSucceeded(done);
            return done;
        }

        /// <summary>
        /// Synchronises plug-in and device: the device's data are uploaded into the clone; the variables the
        /// synchronisation units take from the device (AlwaysRefreshFromDevice) are taken, then the adapters whose units
        /// still differ are downloaded.
        /// </summary>
        public bool Sync(CommunicationAdapter[] adapters)
        {
            if (!BeforeSync() || !UploadToClone(adapters))
            {
                SetSucceeded(false);
                return false;
            }
            DrivesDataManager data = (DrivesDataManager)base.Plugin.DataManager;
            var differing = new System.Collections.Generic.List<CommunicationAdapter>();
            foreach (CommunicationAdapter adapter in adapters ?? new CommunicationAdapter[0])
            {
                bool differs = adapter.SynchronisationUnits.Length == 0;
                foreach (SynchronisationUnit unit in adapter.SynchronisationUnits)
                {
                    foreach (SynchronizedVariable variable in unit.GetSynchronizedVariables())
                    {
                        if (variable.SyncAction == SyncAction.AlwaysRefreshFromDevice)
                        {
                            data.TakeCloneValue(variable.VariableName);
                        }
                    }
                    if (unit.IsDifferent(Plugin)) differs = true;
                }
                if (differs) differing.Add(adapter);
            }
            bool done = Run(differing.ToArray(), false, MethodList);
            if (done) AfterSync();
            SetSucceeded(done);
            return done;
        }

        private bool UploadToClone(CommunicationAdapter[] adapters)
        {
            // the clone starts as the project: what the upload does not read stays as it is in the project
            DrivesDataManager data = base.Plugin.DataManager as DrivesDataManager;
            if (data != null && cloneMethods.Count > 0) data.CopyValuesToClone();
            return Run(adapters, true, cloneMethods.Count > 0 ? cloneMethods : MethodList);
        }

        private bool Run(CommunicationAdapter[] adapters, bool upload, CommunicationMethodList methods)
        {
            foreach (CommunicationAdapter adapter in adapters ?? new CommunicationAdapter[0])
            {
                foreach (string name in upload ? adapter.UploadMethods : adapter.DownloadMethods)
                {
                    CommunicationMethod method = methods[name];
                    if (method == null)
                    {
                        method = GetCommunicationMethod(name);
                    }
                    else if (methods != MethodList && MethodList[name] != null)
                    {
                        TakeSettings(method, MethodList[name]);
                    }
                    BeforeDynamicMethodProcessed(method, upload);
                    SyncMethodCallResult result = ExecuteSyncCustomMethod(method);
                    if (!result.Success)
                    {
                        ShowCommunicationError(result.Timeout ? CommStatus.TimeOut : CommStatus.Error, result.ErrorDescription.Description,
                                               new CallErrorEventArgs(result.ErrorDescription));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A method on the variable clone runs as its twin in MethodList is set up by the plug-in (end signs, timeouts, the
        /// CI methods' prefix and send/receive mode).
        /// </summary>
        private static void TakeSettings(CommunicationMethod method, CommunicationMethod twin)
        {
            method.SendEndSign = twin.SendEndSign;
            method.RecvEndSign = twin.RecvEndSign;
            method.SentTimeout = twin.SentTimeout;
            method.ReceivedTimeout = twin.ReceivedTimeout;
            method.StreamReceiveTimeout = twin.StreamReceiveTimeout;
            var ci = method as GenericCICommunicationMethod;
            var ciTwin = twin as GenericCICommunicationMethod;
            if (ci != null && ciTwin != null)
            {
                ci.Prefix = ciTwin.Prefix;
                ci.SendReceiveMode = ciTwin.SendReceiveMode;
            }
            var cpx = method as GenericCPXPARCommunicationMethod;
            var cpxTwin = twin as GenericCPXPARCommunicationMethod;
            if (cpx != null && cpxTwin != null)
            {
                cpx.Prefix = cpxTwin.Prefix;
                cpx.SendReceiveMode = cpxTwin.SendReceiveMode;
            }
        }

        protected virtual void BeforeDynamicMethodProcessed(CommunicationMethod method, bool upload) { }
        protected virtual bool BeforeUpload() { return Online; }
        protected virtual bool BeforeDownload() { return Online; }
        protected virtual bool BeforeSync() { return Online; }
        protected virtual void AfterDownload() { }

        /// <summary>After the device's data are in the plug-in (the device plug-ins read what depends on them).</summary>
        protected virtual void AfterUpload() { }
        protected virtual void AfterSync() { }
        protected virtual bool IsDeviceConnected() { return Online; }
        protected virtual bool IsValidDeviceConnected() { return IsDeviceConnected(); }
        protected virtual bool IsDeviceConfigurationValid() { return true; }
        protected virtual bool IsPluginVersionCompatible() { return true; }
        protected virtual void EnableChecksum() { }
        protected virtual void DisableChecksum() { }
        protected internal virtual void EnableOperationInDevice() { }
        protected internal virtual void DisableOperationInDevice() { }
        /// <summary>Gives up TORNETOR control of the device (the channel file's WriteTORNETORControlDisable, where it has one).</summary>
        protected virtual void DisableTornetorControl()
        {
            if (MethodList["WriteTORNETORControlDisable"] != null) ExecuteSyncMethod("WriteTORNETORControlDisable");
            if (DrivesVars != null) DrivesVars.Drives.Device.Status.TORNETORControl.Value = false;
        }
        protected internal virtual void StoreDataInDevice() { }

        protected virtual HistoryLogList GetFormattedHistory(object[] historyItems)
        {
            var history = new HistoryLogList();
            foreach (object item in historyItems ?? new object[0])
            {
                var call = item as MethodSendReceiveEventArgs;
                history.Add(call != null ? new HistoryLog(call.Command, call.ReceivedData) : new HistoryLog(Convert.ToString(item), string.Empty));
            }
            return history;
        }

        protected virtual void OnComportError(object sender, InterfaceErrorEventArgs args)
        {
            ShowCommunicationError(CommStatus.CommunicationError, args.Message, null);
        }

        /// <summary>Reports a failed call in the output window.</summary>
        protected virtual void ShowCommunicationError(CommStatus commStatus, string message, CallErrorEventArgs callErrorEventArgs)
        {
            if (base.Plugin != null) base.Plugin.WriteToOutputWindow(OutputMessageType.Error, commStatus + ": " + message);
        }
    }

    /// <summary>The GUI of a drive plug-in: its main control, the host form, the transfer adapters and the help texts.</summary>
    public abstract partial class DrivesGuiManager : GUIManager
    {
        public new DrivesPlugin Plugin
        {
            get { return (DrivesPlugin)base.Plugin; }
        }

        /// <summary>The host's window, owner of the plug-in's dialogs (the host sets it).</summary>
        public Form FrameworkForm { get; set; }

        public MainControl MainControl { get; private set; }

        /// <summary>The plug-in's main control; a plug-in may give its own.</summary>
        protected virtual MainControl CreateMainControl()
        {
            return new MainControl();
        }

        protected override void AfterFirstOpen()
        {
            EnsureMainControl();
        }

        private bool followsOnlineState;

        /// <summary>OnStatusOnlineChanged runs whenever Drives.Device.Status.Online changes.</summary>
        protected override void OpenManager()
        {
            base.OpenManager();
            var vars = ServiceProvider != null ? ServiceProvider.GlobalVariables as IDrivesVarsT : null;
            if (vars == null || followsOnlineState) return;
            followsOnlineState = true;
            vars.Drives.Device.Status.Online.ValueChanged += (sender, e) => OnStatusOnlineChanged();
        }

        protected virtual bool CITerminalVisible { get { return false; } }
        protected virtual bool OfferPasswordDialog { get { return false; } }
        protected virtual bool ShowTornetorInterfaceNextToOnlineOfflineButton { get { return false; } }
        protected virtual bool UseNewInterfaceSettingsDialog { get { return false; } }

        /// <summary>Whether the host's standard menu commands (and those of the developer mode) are put into the plug-in's menu.</summary>
        protected bool InsertMenuCommands { get; set; } = true;
        protected bool InsertDeveloperMenuCommands { get; set; } = true;


        protected virtual string GetInterfaceInformation()
        {
            return base.Plugin != null && base.Plugin.CommManager != null && base.Plugin.CommManager.Online ? "online" : "offline";
        }

        protected virtual void OnStatusOnlineChanged() { OnStatusOnlineChanged(Plugin.CommManager != null && Plugin.CommManager.IsOnline()); }

        /// <summary>The command buttons follow the online state: the transfers only online.</summary>
        protected void OnStatusOnlineChanged(bool online)
        {
            if (MainControl == null) return;
            if (MainControl.InvokeRequired)
            {
                MainControl.BeginInvoke(new Action<bool>(OnStatusOnlineChanged), online);
                return;
            }
            var commands = MainControl.CommandUserControl;
            commands.UploadButtonEnabled = online;
            commands.DownloadButtonEnabled = online;
            commands.SyncButtonEnabled = online;
            commands.StoreButtonEnabled = online;
            SetTextOnlineOfflineButton();
        }

        protected virtual void SetTextOnlineOfflineButton() { SetTextOnlineOfflineButton(Plugin.CommManager != null && Plugin.CommManager.IsOnline()); }

        /// <summary>The online button offers the opposite of the state: going offline while online.</summary>
        protected void SetTextOnlineOfflineButton(bool online)
        {
            if (MainControl == null) return;
            string buttonText = online ? "Offline" : "Online";
            if (ShowTornetorInterfaceNextToOnlineOfflineButton) buttonText += " (" + GetInterfaceInformation() + ")";
            MainControl.CommandUserControl.OnlineButtonText = buttonText;
        }

        protected virtual void OnShowCommunicationSettings() { }
        protected virtual void OnScanEthernet(IWin32Window sender, EthernetInterfaceSettingsControl.ScanEthernetEventArgs e) { }

        /// <summary>Shows the communication settings dialog (the online menu's settings command).</summary>
        public void ShowCommunicationSettings()
        {
            OnShowCommunicationSettings();
        }

        /// <summary>
        /// The Ethernet settings of the communication settings dialog, showing the address and port of the plug-in's
        /// communication settings; its scan button runs OnScanEthernet. Throws NoComInterfaceException when the machine
        /// has no Ethernet interface.
        /// </summary>
        /// <summary>The serial interface settings (the PC's serial ports); NoComInterfaceException where the PC has none.</summary>
        protected SerialInterfaceSettingsControl CreateSerialSettingsControl()
        {
            string[] ports = Plugin.DrivesCommManager.GetListOfPorts("RS232");
            var control = new SerialInterfaceSettingsControl(ports);
            var vars = ServiceProvider.GlobalVariables as IDrivesVarsT;
            if (vars != null)
            {
                control.SelectedComPort = vars.Drives.Plugin.Configuration.ActiveComport.Value;
                control.SelectedBitrate = vars.Drives.Plugin.Configuration.Baudrate.Value;
            }
            return control;
        }

        protected EthernetInterfaceSettingsControl CreateEthernetSettingsControl()
        {
            Plugin.DrivesCommManager.GetListOfPorts("Ethernet");
            string settings = Plugin.DrivesCommManager.ComSettingsVariableName;
            var control = new EthernetInterfaceSettingsControl();
            Variable ip = ServiceProvider.GlobalVariables.TryGetVariable(settings + ".IP");
            Variable port = ServiceProvider.GlobalVariables.TryGetVariable(settings + ".Port");
            if (ip != null) control.IPVariable.Value = (uint)ip.Value;
            if (port != null) control.PortVariable.Value = (int)port.Value;
            control.ScanEthernet += (sender, e) => OnScanEthernet((IWin32Window)sender, e);
            return control;
        }

        public virtual void ShowMessageBoxEnableTornetorControlFailed()
        {
            MessageBox.Show(FrameworkForm, "TORNETOR control could not be enabled.");
        }

        /// <summary>Writes the help texts of the main control's controls (not of those skipped).</summary>
        protected virtual void WriteHelpForControls()
        {
            if (MainControl != null) WriteHelpForControl(MainControl);
        }

        protected void WriteHelpForControl(Control control)
        {
            if (SkipHelpGenerationForControl(control)) return;
            if (SkipHelpGenerationForChildsOfControl(control)) return;
            foreach (Control child in control.Controls) WriteHelpForControl(child);
        }

        protected virtual bool SkipHelpGenerationForControl(Control control) { return false; }
        protected virtual bool SkipHelpGenerationForChildsOfControl(Control control) { return false; }
    }

    /// <summary>The data of a drive plug-in: variables, status of the device and storing.</summary>
    public abstract partial class DrivesDataManager : DataManager
    {
        public new DrivesPlugin Plugin
        {
            get { return (DrivesPlugin)base.Plugin; }
        }

        /// <summary>Whether the device's last motion is complete.</summary>
        public virtual bool MotionComplete { get { return true; } set { } }

        /// <summary>The copy of the variables that uploads fill before they are compared with the originals.</summary>
        public VariableCollection GlobalVariablesClone { get; protected set; }

        protected override void Init()
        {
            base.Init();
            Variable createVersion = GlobalVariables.TryGetVariable("PlugInCreateVersion");
            if (createVersion != null && string.IsNullOrEmpty(createVersion.Value.StringValue))
            {
                createVersion.Value = Plugin.GetType().Assembly.GetName().Version.ToString();
            }
            GlobalVariablesClone = CreateGlobalVariableClone(GlobalVariables);
        }

        /// <summary>A copy of the variables for uploads (compared with the originals before they are taken).</summary>
        protected virtual VariableCollection CreateGlobalVariableClone(VariableCollection originalVariables)
        {
            return originalVariables.Clone(true, false);
        }

        protected virtual bool VerifyPassword(string password)
        {
            var algorithm = Plugin != null && Plugin.DrivesCommManager != null ? Plugin.DrivesCommManager.CreatePasswordAlgorithm() : null;
            return algorithm == null || algorithm.VerifyPassword(password);
        }

        protected virtual DeviceError MapErrorCode() { return null; }
        protected virtual DrivesConstants.Enums.ModeOfOperationIndex MapModeOfOperationCode() { return DrivesConstants.Enums.ModeOfOperationIndex.None; }
        protected virtual DeviceError MapWarningCode() { return null; }
        protected virtual bool BeforeDownload() { return true; }
        protected virtual bool BeforeSync() { return true; }
        protected virtual void AfterDownload() { }
        protected virtual void AfterSync() { }
        protected virtual void AfterUpload() { RecalculateVariablesAfterUpload(); }
        protected virtual void RecalculateVariablesAfterUpload() { }
        protected virtual void OnOnlineChanged() { UpdateStatusLEDs(); }
        protected virtual void UpdateStatusLEDs() { TORNETORControlStatusLEDs(); IOControlStatusLEDs(); }
        protected virtual void TORNETORControlStatusLEDs() { }
        protected virtual void IOControlStatusLEDs() { }
        protected virtual void OnIOControlChanged() { }
        protected virtual void OnIOControlChanged(int multiIndex) { OnIOControlChanged(); }
        public virtual void UpdateCloneRecalculations() { }

        /// <summary>Takes the values of the clone (the uploaded device values) into the plug-in's variables.</summary>
        public void TakeCloneValues()
        {
            if (GlobalVariablesClone == null) return;
            foreach (Variable variable in GlobalVariablesClone)
            {
                Variable target = GlobalVariables.TryGetVariable(variable.Name);
                if (target != null && target != variable) target.GetValueFrom(variable, false);
            }
            AfterUpload();
        }

        /// <summary>Takes the clone's value of one variable (full name).</summary>
        public void TakeCloneValue(string fullName)
        {
            Variable source = GlobalVariablesClone != null ? GlobalVariablesClone.TryGetVariable(fullName) : null;
            Variable target = GlobalVariables.TryGetVariable(fullName);
            if (source != null && target != null) target.GetValueFrom(source, false);
        }
    }
}
