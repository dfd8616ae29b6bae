// Written for this build from their callers (the comm, GUI and data managers of the drive plug-ins of tornetor_a/b/c
// derive from them; the members are the ones they override or call through base): the first commit holds no declaration.
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Password;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>
    /// The communication of a drive plug-in: uploads, downloads and synchronisations run the methods of the adapters
    /// they are given; a failed method ends the transfer and is shown through ShowCommunicationError.
    /// </summary>
    public abstract class DrivesCommManager : CommManager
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

        public bool Upload(CommunicationAdapter[] adapters)
        {
            return BeforeUpload() && Run(adapters, true);
        }

        public bool Download(CommunicationAdapter[] adapters)
        {
            if (!BeforeDownload() || !IsValidDeviceConnected()) return false;
            bool done = Run(adapters, false);
            if (done) AfterDownload();
            return done;
        }

        public bool Sync(CommunicationAdapter[] adapters)
        {
            if (!BeforeSync()) return false;
            bool done = Run(adapters, true);
            if (done) AfterSync();
            return done;
        }

        private bool Run(CommunicationAdapter[] adapters, bool upload)
        {
            foreach (CommunicationAdapter adapter in adapters ?? new CommunicationAdapter[0])
            {
                CommunicationMethod method = GetCommunicationMethod(adapter.Name);
                BeforeDynamicMethodProcessed(method, upload);
                SyncMethodCallResult result = ExecuteSyncCustomMethod(method);
                if (!result.Success)
                {
                    ShowCommunicationError(result.Timeout ? CommStatus.TimeOut : CommStatus.Error, result.ErrorDescription.Description,
                                           new CallErrorEventArgs(result.ErrorDescription));
                    return false;
                }
            }
            return true;
        }

        protected virtual void BeforeDynamicMethodProcessed(CommunicationMethod method, bool upload) { }
        protected virtual bool BeforeUpload() { return Online; }
        protected virtual bool BeforeDownload() { return Online; }
        protected virtual bool BeforeSync() { return Online; }
        protected virtual void AfterDownload() { }
        protected virtual void AfterSync() { }
        protected virtual bool IsDeviceConnected() { return Online; }
        protected virtual bool IsValidDeviceConnected() { return IsDeviceConnected() && IsDeviceConfigurationValid() && IsPluginVersionCompatible(); }
        protected virtual bool IsDeviceConfigurationValid() { return true; }
        protected virtual bool IsPluginVersionCompatible() { return true; }
        protected virtual void EnableChecksum() { }
        protected virtual void DisableChecksum() { }
        protected virtual void EnableOperationInDevice() { }
        protected virtual void DisableOperationInDevice() { }
        protected virtual void DisableTornetorControl() { }
        protected virtual void StoreDataInDevice() { }

        protected virtual HistoryLogList GetFormattedHistory(object[] historyItems)
        {
            var list = new HistoryLogList();
            foreach (object item in historyItems ?? new object[0]) list.Add(Convert.ToString(item));
            return list;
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
    public abstract class DrivesGuiManager : GUIManager
    {
        public new DrivesPlugin Plugin
        {
            get { return (DrivesPlugin)base.Plugin; }
        }

        /// <summary>The host's window, owner of the plug-in's dialogs.</summary>
        public IWin32Window FrameworkForm { get; set; }

        public MainControl MainControl { get; private set; }

        protected abstract MainControl CreateMainControl();

        protected override void AfterFirstOpen()
        {
            MainControl = CreateMainControl();
            WriteHelpForControls();
        }

        protected virtual bool CITerminalVisible { get { return false; } }
        protected virtual bool OfferPasswordDialog { get { return false; } }
        protected virtual bool ShowTornetorInterfaceNextToOnlineOfflineButton { get { return false; } }
        protected virtual bool UseNewInterfaceSettingsDialog { get { return false; } }

        /// <summary>The transfer steps of an upload or download; the base has none.</summary>
        public virtual CommunicationAdapter[] GetCommunicationAdapters()
        {
            return new CommunicationAdapter[0];
        }

        protected virtual string GetInterfaceInformation()
        {
            return base.Plugin != null && base.Plugin.CommManager != null && base.Plugin.CommManager.Online ? "online" : "offline";
        }

        protected virtual void OnStatusOnlineChanged() { SetTextOnlineOfflineButton(); }
        protected virtual void SetTextOnlineOfflineButton() { }
        protected virtual void OnShowCommunicationSettings() { }
        protected virtual void OnScanEthernet(IWin32Window sender, EthernetInterfaceSettingsControl.ScanEthernetEventArgs e) { }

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
    public abstract class DrivesDataManager : DataManager
    {
        public new DrivesPlugin Plugin
        {
            get { return (DrivesPlugin)base.Plugin; }
        }

        /// <summary>Whether the device's last motion is complete.</summary>
        public virtual bool MotionComplete { get { return true; } }

        protected virtual Zallevia.EditorSDK.Translation.TranslationTable CreateTransTable() { return null; }

        /// <summary>A copy of the variables for uploads (compared with the originals before they are taken).</summary>
        protected virtual VariableCollection CreateGlobalVariableClone(VariableCollection originalVariables)
        {
            return originalVariables.Clone(true, false);
        }

        protected virtual bool VerifyPassword(string password)
        {
            var algorithm = Plugin != null && Plugin.DrivesCommManager != null ? Plugin.DrivesCommManager.CreatePasswordAlgorithm() : null;
            return algorithm == null || algorithm.Verify(password);
        }

        protected virtual DeviceError MapErrorCode() { return DeviceError.Nothing; }
        protected virtual DeviceError MapWarningCode() { return DeviceError.Nothing; }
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
        public virtual void SetTORNETORControlInDevice(bool enable, bool userInitiated) { }
        public virtual void UpdateCloneRecalculations() { }
    }
}
