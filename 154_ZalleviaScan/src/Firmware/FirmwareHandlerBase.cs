using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Communication;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Common part of the device specific firmware handlers: holds device, device type, firmware data and load state,
    /// tracks the download state from the progress the handler reports (OnProgress) and runs load and download
    /// around the handler's InnerLoadFirmware / InnerDownloadFirmware.
    /// </summary>
    public abstract partial class FirmwareHandlerBase : IFirmwareHandler, IFirmwareInformation
    {
        protected const string NoFirmwareLoaded = "No firmware loaded";

        /// <summary>
        /// Progress of a write to the device, from 0 to 1.
        /// </summary>
        public delegate void ProgressDelegate(double progress);

        /// <summary>
        /// An error of a write to the device, as text.
        /// </summary>
        public delegate void ErrorDelegate(string error);

        private readonly List<string> userLogMessages = new List<string>();
        private readonly ScanInformationVarList failedDevices = new ScanInformationVarList();
        private ScanInformationVar device;
        private IDeviceType deviceType;
        private IMessageHandler messageHandler;

        protected FirmwareHandlerBase(string firmwareFileExtension)
        {
            FirmwareFileExtension = firmwareFileExtension;
            FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
            State = DeviceActions.Idle;
        }

        public event EventHandler<FirmwareHandlerProgressEventArgs> Progress;

        #region Properties

        public virtual Guid ID
        {
            get { return GetType().GUID; }
        }

        public virtual IEditorServiceProvider ServiceProvider { get; set; }

        public virtual IScanHandler ScanHandler { get; set; }

        public string FirmwareFileExtension { get; private set; }

        public DeviceActions State { get; protected set; }

        public ScanInformationVarList FailedDevices
        {
            get { return failedDevices; }
        }

        public bool LastDevice { get; protected set; }

        public bool StopMultipleDeviceFirmwareDownload { get; set; }

        public string LateBindingPath { get; set; }

        public bool Silent { get; set; }

        public bool DownloadImmediatly { get; set; }

        public bool ConsoleMode { get; set; }

        public bool DisableFirmwareCheckOnDownload { get; set; }

        /// <summary>
        /// A firmware counts as loaded when the file was loaded (and, if checked, matched the device).
        /// </summary>
        public virtual bool IsFirmwareLoaded
        {
            get
            {
                return FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded ||
                       FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMatch;
            }
        }

        public virtual bool IsConnected
        {
            get
            {
                switch (State)
                {
                    case DeviceActions.Connected:
                    case DeviceActions.CheckOK:
                    case DeviceActions.CheckNotOK:
                    case DeviceActions.StartFirmwareDownload:
                    case DeviceActions.FirmwareDownload:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public virtual bool IsConnecting
        {
            get { return State == DeviceActions.BeginConnection || State == DeviceActions.Connecting; }
        }

        public virtual bool IsDownloading
        {
            get { return State == DeviceActions.StartFirmwareDownload || State == DeviceActions.FirmwareDownload; }
        }

        public virtual bool AbortConnectingAllowed
        {
            get { return false; }
        }

        public virtual bool CanLoadHeaderOnly
        {
            get { return false; }
        }

        public FirmwareLoadState FirmwareFileLoadState { get; protected set; }

        public FirmwareLoadStatus FirmwareFileLoadStatus
        {
            get
            {
                switch (FirmwareFileLoadState)
                {
                    case FirmwareLoadState.FirmwareFileLoaded:
                    case FirmwareLoadState.FirmwareFileMatch:
                        return FirmwareLoadStatus.FirmwareLoaded;
                    case FirmwareLoadState.FirmwareFileNotLoaded:
                        return FirmwareLoadStatus.NoFirmwareFileLoaded;
                    case FirmwareLoadState.FirmwareFileNotFound:
                        return FirmwareLoadStatus.FirmwareFileNotFound;
                    case FirmwareLoadState.FirmwareFileMismatch:
                        return FirmwareLoadStatus.FirmwareMismatch;
                    default:
                        return FirmwareLoadStatus.OtherLoadingError;
                }
            }
        }

        public string FirmwareFile
        {
            get { return Data != null && Data.Path != null ? Data.Path : string.Empty; }
        }

        public System.Windows.Forms.IWin32Window ParentWindow { get; set; }

        public string LastError { get; protected set; }

        public DataReader Data { get; protected set; }

        public virtual string BeforeConnectMessage
        {
            get { return string.Empty; }
        }

        public virtual string Version
        {
            get { return NoFirmwareLoaded; }
        }

        public virtual DateTime ReleaseDate
        {
            get { return DateTime.MinValue; }
        }

        public virtual string ShortReleaseDescription
        {
            get { return string.Empty; }
        }

        public virtual string LongReleaseDescription
        {
            get { return string.Empty; }
        }

        public ScanInformationVar Device
        {
            get { return device; }
            set
            {
                device = value;
                // A scanned device brings the device type it was recognised as.
                if (device != null && device.DeviceTypeAttached != null && deviceType != device.DeviceTypeAttached)
                    DeviceType = device.DeviceTypeAttached;
                OnDeviceSet();
            }
        }

        public IDeviceType DeviceType
        {
            get { return deviceType; }
            set
            {
                deviceType = value;
                OnDeviceTypeSet();
            }
        }

        public InterfaceType ActiveInterfaceType { get; set; }

        public Interface ActiveInterface { get; set; }

        protected IMessageHandler MessageHandler
        {
            get { return messageHandler; }
        }

        #endregion

        #region Methods

        public void SetMessageHandler(IMessageHandler handler)
        {
            messageHandler = handler;
        }

        public List<string> GetUserLogMessages()
        {
            return new List<string>(userLogMessages);
        }

        protected void AddUserLogMessage(string message)
        {
            userLogMessages.Add(message);
        }

        /// <summary>
        /// Loads the file (header only when the handler can) and describes it; false (with the error) when it is no firmware for the device.
        /// </summary>
        public virtual bool IsValidFirmwareFile(string firmwareFile, out IFirmwareInformation firmwareInformation, out string error)
        {
            error = null;
            LoadFirmware(new FileDataReader(firmwareFile), CanLoadHeaderOnly);
            firmwareInformation = new FirmwareInformation(firmwareFile, Version, ReleaseDate, ShortReleaseDescription, LongReleaseDescription,
                DeviceType, FirmwareFileLoadState, LastError);
            if (!IsFirmwareLoaded)
                error = LastError;
            return IsFirmwareLoaded;
        }

        public virtual List<string> GetFirmwareFileExtensions()
        {
            return new List<string> { FirmwareFileExtension };
        }

        /// <summary>
        /// Gives the release date and descriptions of the loaded firmware; false when none is loaded.
        /// </summary>
        public virtual bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate,
            out string shortReleaseInformation, out string longReleaseInformation, string language)
        {
            releaseDate = ReleaseDate;
            shortReleaseInformation = ShortReleaseDescription;
            longReleaseInformation = LongReleaseDescription;
            if (informations != null && IsFirmwareLoaded)
                informations["Version"] = Version;
            return IsFirmwareLoaded;
        }

        public virtual Dictionary<string, object> GetDeviceInformation(string language)
        {
            return new Dictionary<string, object>();
        }

        public virtual bool IsFirmwareCompatible()
        {
            return IsFirmwareLoaded;
        }

        /// <summary>
        /// Takes the firmware data, resets the last error and lets the handler read it.
        /// </summary>
        public void LoadFirmware(DataReader fwData, bool headerOnly)
        {
            if (Data != null && !ReferenceEquals(Data, fwData))
                Data.Dispose();
            Data = fwData;
            HeaderOnlyLoaded = headerOnly;
            LastError = null;
            releaseDateSet = null;
            FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
            try
            {
                InnerLoadFirmware(fwData, headerOnly);
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
            }
        }

        public FirmwareLoadStatus LoadFirmware(string firmwareFile)
        {
            LoadFirmware(new FileDataReader(firmwareFile), false);
            return FirmwareFileLoadStatus;
        }

        public string BrowseFirmware(out FirmwareLoadStatus status)
        {
            string filter = string.Empty;
            foreach (string extension in GetFirmwareFileExtensions())
            {
                if (!string.IsNullOrEmpty(filter))
                    filter += "|";
                filter += string.Format("{0}|*.{1}", extension.ToUpperInvariant(), extension);
            }
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog { Filter = filter, RestoreDirectory = true })
            {
                if (dialog.ShowDialog(ParentWindow) != System.Windows.Forms.DialogResult.OK)
                {
                    status = FirmwareFileLoadStatus;
                    return FirmwareFile;
                }
                status = LoadFirmware(dialog.FileName);
                return dialog.FileName;
            }
        }

        protected virtual void InnerLoadFirmware(DataReader fwData, bool headerOnly)
        {
            FirmwareFileLoadState = fwData != null && fwData.DataSourceExists
                ? FirmwareLoadState.FirmwareFileLoaded
                : FirmwareLoadState.FirmwareFileNotFound;
        }

        /// <summary>
        /// Downloads the loaded firmware to the device; false (with LastError) when it fails.
        /// </summary>
        public virtual bool DownloadFirmware()
        {
            if (!IsFirmwareLoaded)
            {
                LastError = LastError ?? NoFirmwareLoaded;
                return false;
            }
            try
            {
                return InnerDownloadFirmware();
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, exception.Message, DeviceActions.ErrorDownloading));
                return false;
            }
        }

        protected virtual bool InnerDownloadFirmware()
        {
            return false;
        }

        /// <summary>
        /// Downloads the firmware to each device in turn; devices that fail are kept in FailedDevices and named in errors.
        /// </summary>
        public virtual bool DownloadFirmwareSerial(ScanInformationVarList devices, out string errors)
        {
            errors = string.Empty;
            failedDevices.Clear();
            // A started download runs until the handler reports its end (as the container's console download waits for it),
            // so the next device is taken only after the previous one has finished.
            bool succeeded = false;
            var ended = new System.Threading.ManualResetEvent(false);
            EventHandler<FirmwareHandlerProgressEventArgs> end = (sender, e) =>
            {
                if (e.Action == DeviceActions.EndFirmwareDownload || e.Action == DeviceActions.ErrorDownloading || e.Action == DeviceActions.Idle)
                {
                    succeeded = e.Action == DeviceActions.EndFirmwareDownload;
                    ended.Set();
                }
            };
            try
            {
                for (int i = 0; i < devices.Count; i++)
                {
                    if (StopMultipleDeviceFirmwareDownload)
                        break;
                    LastDevice = i == devices.Count - 1;
                    Device = devices[i];
                    ConnectSync();
                    bool started = false;
                    if (IsConnected)
                    {
                        ended.Reset();
                        Progress += end;
                        started = DownloadFirmware();
                        if (started)
                            ended.WaitOne();
                        Progress -= end;
                    }
                    if (!started || !succeeded)
                    {
                        failedDevices.Add(devices[i]);
                        errors += devices[i].DeviceName + ": " + LastError + Environment.NewLine;
                    }
                    Disconnect();
                }
            }
            finally
            {
                Progress -= end;
                ended.Close();
            }
            return failedDevices.Count == 0;
        }

        public virtual void Connect()
        {
        }

        public virtual void ConnectSync()
        {
            Connect();
        }

        public virtual void ConnectWithoutRebootSync()
        {
            ConnectSync();
        }

        public virtual void Disconnect()
        {
            State = DeviceActions.Idle;
        }

        public virtual bool BeforeDownload(bool showDownloadWarning)
        {
            return true;
        }

        protected virtual void OnDeviceSet()
        {
        }

        protected virtual void OnDeviceTypeSet()
        {
        }

        /// <summary>
        /// Records the action as the handler's state and passes the progress on.
        /// </summary>
        protected virtual void OnProgress(FirmwareHandlerProgressEventArgs e)
        {
            State = e.Action;
            if (e.Action == DeviceActions.ErrorDownloading && !string.IsNullOrEmpty(e.ActionMessage))
                LastError = e.ActionMessage;
            EventHandler<FirmwareHandlerProgressEventArgs> handler = Progress;
            if (handler != null)
                handler(this, e);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposing)
        {
            if (disposing && Data != null)
            {
                Data.Dispose();
                Data = null;
            }
        }

        #endregion

        #region The handler as the information on the firmware it has loaded (the download manager hands it on so)

        private FileLocation fileLocation = FileLocation.Local;
        private DateTime? releaseDateSet;

        /// <summary>
        /// The information on the loaded firmware file as it is now.
        /// </summary>
        private FirmwareInformation LoadedFirmware
        {
            get
            {
                return new FirmwareInformation(FirmwareFile, Version, ((IFileInformationBase)this).ReleaseDate, ShortReleaseDescription,
                    LongReleaseDescription, DeviceType, FirmwareFileLoadState, LastError) { FileLocation = fileLocation };
            }
        }

        string IFileInformationBase.File
        {
            get { return FirmwareFile; }
            set { LoadFirmware(value); }
        }

        DateTime IFileInformationBase.ReleaseDate
        {
            get { return releaseDateSet ?? ReleaseDate; }
        }

        string IFileInformationBase.Size
        {
            get { return LoadedFirmware.Size; }
        }

        string IFileInformationBase.MD5
        {
            get { return LoadedFirmware.MD5; }
        }

        string[] IFileInformationBase.Languages
        {
            get { return LoadedFirmware.Languages; }
        }

        FileLocation IFileInformationBase.FileLocation
        {
            get { return fileLocation; }
            set { fileLocation = value; }
        }

        string IFirmwareInformation.LongReleaseNotes
        {
            get { return LongReleaseDescription; }
        }

        string IFirmwareInformation.ShortReleaseNotes
        {
            get { return ShortReleaseDescription; }
        }

        void IFirmwareInformation.SetReleaseDate(DateTime date)
        {
            releaseDateSet = date;
        }

        string IFileInformationBase.GetShortReleaseDescription(string language)
        {
            return ShortReleaseDescription;
        }

        string IFileInformationBase.GetLongReleaseDescription(string language)
        {
            return LongReleaseDescription;
        }

        IFileInformationBase IFileInformationBase.Clone()
        {
            return LoadedFirmware;
        }

        #endregion
    }
}
