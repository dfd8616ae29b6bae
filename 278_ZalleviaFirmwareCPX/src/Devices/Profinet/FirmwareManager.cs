/*
 * Runs a firmware update of a Profinet CPX device through a native wrapper and answers device and
 * firmware queries for the interfaces it implements. The expected order is LoadFirmware (handed to
 * FirmwareFileManager), then Connect, which opens a wrapper session and reads the revision and
 * serial number through CI commands. CheckFirmware can be called next, then BeginDownload, which
 * writes the raw image into a per-instance temp folder and starts a background Worker thread.
 * Worker polls the wrapper's download state, raises Progress events and disconnects the device at
 * the end, so another download needs a new Connect. Dispose stops the worker, disconnects and
 * removes the temp file and folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;
using Zallevia.FirmwareInterfaces;
using Zallevia.FirmwareInterfaces.CPX;
using Zallevia.FirmwareInterfaces.Profinet;

namespace Zallevia.Firmware.CPX.Devices.Profinet
{
    /// <summary>
    /// Manages the firmware of a profinet CPX device
    /// </summary>
    public class FirmwareManager : ICPXDeviceInformation, IDeviceVersion, IEditorService,
        Zallevia.FirmwareInterfaces.Profinet.IFirmwareManager, Zallevia.FirmwareInterfaces.CPX.IFirmwareManager, IDisposable
    {
        /// <summary>
        /// The logger is named after the full name of this class.
        /// </summary>
        private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        private string _ipAddress;
        private readonly FirmwareFileManager _fwFileManager;
        /// <summary>
        /// Path of the .bin written by BeginDownload; it stays empty until the first download and
        /// is deleted before the next download and on Dispose.
        /// </summary>
        private string _nativeFirmwareFile;
        /// <summary>
        /// Set only by a successful LoadFirmware; BeginDownload reads its Name, so a firmware must
        /// be loaded before a download starts.
        /// </summary>
        private DataReader _firmwareFile;
        private IEditorServiceProvider _sp;
        /// <summary>
        /// Session id from the wrapper's Connect; a negative value means failure, and every later
        /// wrapper call passes it.
        /// </summary>
        private int _deviceId;
        private readonly CPXProfinetFirmwareWrapper _firmwareWrapper;
        private bool _isDisposed;
        /// <summary>
        /// Non-null while a download runs; BeginDownload refuses to start a second one, and
        /// StopWorker and the finishing OnProgress clear it.
        /// </summary>
        private Thread _worker;

        public FirmwareManager(CPXProfinetFirmwareWrapper profinetFirmwareWrapper, FirmwareFileManager firmwareFileManager)
        {
            State = FmtCPXDllWrapperState.Idle;
            DeviceIsConnected = false;
            _fwFileManager = firmwareFileManager;
            _nativeFirmwareFile = string.Empty;
            _firmwareWrapper = profinetFirmwareWrapper;
            Debug.WriteLine("FirmwareManager(" + TempPath + ") created");
        }

        /// <summary>
        /// The wrapper's connection string is the literal "TCPIP " followed by the address given to
        /// Connect.
        /// </summary>
        private string CommunicationParameter => string.Format("TCPIP {0}", _ipAddress);

        /// <summary>
        /// A new GUID per instance gives every manager its own folder; BeginDownload creates the
        /// folder only when it is first needed.
        /// </summary>
        private string TempPath { get; } = Path.Combine(Path.GetTempPath(), string.Format("PN{0}", Guid.NewGuid()));

        public FmtCPXDllWrapperState State { get; private set; }

        #region IEditorService Members

        public IEditorServiceProvider ServiceProvider
        {
            get => _sp;
            set
            {
                // Copies this assembly's translation entries into the provider's table, adding
                // only ids it lacks, so entries the provider already has are kept; null just
                // clears the reference.
                _sp = value;
                if (_sp == null) return;
                var myTable = _sp.TransTable;
                foreach (string id in Zallevia.Firmware.CPX.ServiceProvider.Singleton.TransTable.Keys)
                    if (!myTable.Contains(id)) myTable.Add(Zallevia.Firmware.CPX.ServiceProvider.Singleton.TransTable[id]);
            }
        }

        #endregion

        #region IFirmwareManager Members

        /// <summary>
        ///     Gets or sets language of release informations.
        /// </summary>
        /// <value>The language.</value>
        public string Language
        {
            // Reads and writes the shared singleton table, so a change here affects every user of
            // that table.
            get => Zallevia.Firmware.CPX.ServiceProvider.Singleton.TransTable.CurrentLanguageName;
            set
            {
                var transTable = Zallevia.Firmware.CPX.ServiceProvider.Singleton.TransTable;
                foreach (var lang in transTable.Languages)
                {
                    // Matches case-insensitively and stores the table's own spelling; if no
                    // language matches, the table falls back to language index 0.
                    if (string.Compare(lang, value, StringComparison.OrdinalIgnoreCase) != 0) continue;
                    transTable.CurrentLanguageName = lang;
                    return;
                }

                transTable.CurrentLanguage = 0;
            }
        }

        public string LastError { get; protected set; }

        /// <summary>
        ///     Gets a value indicating whether device is connected.
        /// </summary>
        /// <value>
        ///     <c>true</c> if device is connected; otherwise, <c>false</c>.
        /// </value>
        public bool DeviceIsConnected { get; private set; }

        /// <summary>
        ///     Loads the firmware.
        /// </summary>
        public bool LoadFirmware(DataReader fwData, bool headerOnly)
        {
            // A missing or nonexistent source returns false without touching LastError or
            // FirmwareIsLoaded.
            if (fwData == null || !fwData.DataSourceExists) return false;


            try
            {
                // Cleared before loading so a failed load reports not loaded, even after an
                // earlier success.
                FirmwareIsLoaded = false;
                LastError = string.Empty;
                if (headerOnly)
                    _fwFileManager.LoadContainerFileHeader(fwData);
                else
                    _fwFileManager.LoadContainerFile(fwData);

                _firmwareFile = fwData;
                FirmwareIsLoaded = true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Gets a value indicating whether firmware is loaded.
        /// </summary>
        /// <value><c>true</c> if firmware is loaded; otherwise, <c>false</c>.</value>
        public bool FirmwareIsLoaded { get; private set; }

        /// <summary>
        ///     Gets the release description of the firmware.
        /// </summary>
        /// <returns>Release description.</returns>
        public string GetReleaseDescription()
        {
            // Falls back to "EN" when the current language has no note, and returns an empty
            // string while nothing is loaded.
            return FirmwareIsLoaded ? _fwFileManager.GetReleaseNote(Language, "EN") : "";
        }

        /// <summary>
        ///     Gets the release date of the firmware.
        /// </summary>
        /// <returns></returns>
        public DateTime GetReleaseDate()
        {
            return FirmwareIsLoaded ? _fwFileManager.ReleaseDate : DateTime.MinValue;
        }

        /// <summary>
        /// A disconnected device reports placeholders: empty strings, 0 codes, "?" revision and
        /// int.MinValue hardware revision.
        /// </summary>
        public virtual Dictionary<string, object> GetDeviceInformation()
        {
            var deviceInformation = new Dictionary<string, object>
            {
                {"DeviceType", DeviceIsConnected ? DeviceType : string.Empty},
                {"ModuleCode", DeviceIsConnected ? ModuleCode : 0U},
                {"SubModuleCode", DeviceIsConnected ? SubModuleCode : 0U},
                {"SWRevision", DeviceIsConnected ? SWRevision : "?"},
                {"HWRevision", DeviceIsConnected ? HWRevision : int.MinValue},
                {"Serialnumber", DeviceIsConnected ? DisplaySerialNumber : string.Empty},
                {"ProtocolName", DeviceIsConnected ? ProtocolName : string.Empty}
            };
            return deviceInformation;
        }

        public ICPXDeviceInformation GetCPXDeviceInformation()
        {
            return this;
        }

        public virtual void GetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate,
            out string shortReleaseInformation, out string longReleaseInformation, string language)
        {
            // An empty savedLanguage means no switch is needed; for example, current "DE" and
            // request "en" save "DE", switch to "en" for the reads, then restore "DE".
            var savedLanguage = Language.ToUpperInvariant() == language.ToUpperInvariant() ? string.Empty : Language;

            if (savedLanguage != string.Empty)
                Language = language;

            releaseDate = GetReleaseDate();
            // The short and the long release information both receive the same release note.
            shortReleaseInformation = GetReleaseDescription();
            longReleaseInformation = GetReleaseDescription();

            // Dictionary.Add throws ArgumentException if a key already exists, so the caller must
            // pass a dictionary without these five keys.
            informations.Add("SupportedDeviceTypes", _fwFileManager.DeviceType);
            informations.Add("SWRevision", _fwFileManager.SoftwareRevision);
            informations.Add("SupportedHWRevisions", _fwFileManager.HardwareRevisions);
            informations.Add("ProtocolName", _fwFileManager.ProtocolName);

            var modulecodes = _fwFileManager.GetModuleCodeInformations();
            informations.Add("SupportedModuleCodes", modulecodes);

            if (savedLanguage != string.Empty)
                Language = savedLanguage;
        }

        public string GetReleaseSWRevision()
        {
            return FirmwareIsLoaded ? _fwFileManager.GetReleaseSWRevision() : "?";
        }

        /// <summary>
        ///     Begins the download of the firmware.
        /// </summary>
        /// <returns></returns>
        public bool BeginDownload()
        {
            // A disconnected device returns false quietly, while a running download throws
            // InvalidOperationException.
            if (!DeviceIsConnected)
            {
                return false;
            }
            if (_worker != null)
            {
                throw new InvalidOperationException("Download already running");
            }
            // The previous .bin is deleted first; if deletion still fails after all retries, the
            // last exception is rethrown.
            if (!string.IsNullOrEmpty(_nativeFirmwareFile))
            {
                Exception exception;
                if (!TryDeleteFile(_nativeFirmwareFile, out exception))
                {
                    throw exception;
                }
            }
            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }
            // Takes the container's file name (a nameless one: "firmware") with a .bin extension
            // inside the per-instance temp folder.
            _nativeFirmwareFile = Path.Combine(TempPath, string.IsNullOrEmpty(_firmwareFile.Name) ? "firmware" : _firmwareFile.Name);
            _nativeFirmwareFile = Path.ChangeExtension(_nativeFirmwareFile, ".bin");
            _fwFileManager.WriteNativeFirmwareData(_nativeFirmwareFile);

            // A background thread does not keep the process alive if the application exits
            // mid-download.
            _worker = new Thread(Worker)
            {
                IsBackground = true
            };
            _worker.Start();

            return true;
        }

        /// <summary>
        /// Raised on the worker thread, so handlers must marshal to their own thread themselves.
        /// </summary>
        public event EventHandler<FirmwareManagerProgressEventArgs> Progress;

        /// <summary>
        ///     Ends the download by free all used resources.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if running download have to be
        /// </returns>
        public bool EndDownload()
        {
            return StopWorker();
        }

        /// <summary>
        ///     Tries to stop the running worker.
        /// </summary>
        /// <returns><c>true</c> if running download have to be</returns>
        private bool StopWorker()
        {
            // Waits one second for the worker; if it is still running, it is aborted and true is
            // returned. The finally clears _worker in every case, even when no worker existed.
            try
            {
                var worker = _worker;
                if (worker != null)
                {
                    if (!worker.Join(1000))
                    {
                        try
                        {
                            worker.Abort();
                        }
                        catch (ThreadAbortException)
                        {
                        }
                        return true;
                    }
                }
                return false;
            }
            finally
            {
                _worker = null;
            }
        }

        /// <summary>
        ///     Gets the log messages.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        ///     Profinet firmware do not provide an debug interface
        /// </remarks>
        public string[] GetLogMessages()
        {
            // Returns null, not an empty array.
            return null;
        }

        /// <summary>
        /// Checks the firmware against the connected device.
        /// </summary>
        /// <returns>
        ///   <c>True</c> if firmware can be flashed to connected device, otherwise false.
        /// </returns>
        public bool CheckFirmware()
        {
            // Three checks run in order: the protocol name (ignoring case), then whether the
            // device's HWRevision appears in the firmware's list, then the module code pair. For
            // example, device revision 3 passes against the list {1, 3}.
            if (!string.Equals(ProtocolName, _fwFileManager.ProtocolName,
                StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            var hwRevisionOk = false;
            foreach (var hwRevision in _fwFileManager.GetHardwareRevisions())
            {
                if (HWRevision == hwRevision)
                {
                    hwRevisionOk = true;
                    break;
                }
            }
            if (!hwRevisionOk) return false;

            // The module code check applies only when a derived class has set
            // IsModuleCodeSupported; otherwise passing the first two checks is enough.
            if (!IsModuleCodeSupported) return true;

            var moduleCodeOk = _fwFileManager.ContainsModuleCode(ModuleCode, SubModuleCode);

            return moduleCodeOk;
        }

        /// <summary>
        ///     Connects to device with specified IP address and returns information
        ///     of connected device.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="disableFirmwareCheck"> </param>
        /// <param name="icpxDeviceInfo">
        ///   Will implement the ICPXDeviceInformation interface
        /// </param>
        /// <returns>
        ///   Zero or positive value indicating successful completion
        ///   else negative number a error code will be returned
        /// </returns>
        public virtual int Connect(string ipAddress, bool disableFirmwareCheck, out ICPXDeviceInformation icpxDeviceInfo)
        {
            // The out value is this object even when the connection fails.
            icpxDeviceInfo = this;

            _ipAddress = ipAddress;
            var log = new StringBuilder(100);
            uint revision = 0, moduleCode = 0, subModuleCode = 0;

            _deviceId = _firmwareWrapper.Connect(CommunicationParameter, log, ref revision, ref moduleCode, ref subModuleCode);
            Debug.WriteLine(string.Format("FirmwareManager({0}).Connect to {1} - returned:{2}", TempPath, ipAddress, _deviceId));
            // A negative wrapper result is returned unchanged and leaves DeviceIsConnected and
            // State as they were.
            if (_deviceId < 0) return _deviceId;

            DeviceIsConnected = true;
            State = DeviceIsConnected ? FmtCPXDllWrapperState.Idle : FmtCPXDllWrapperState.Invalid;

            ModuleCode = moduleCode;
            SubModuleCode = subModuleCode;

            if (DeviceIsConnected)
            {
                try
                {
                    // Each step reports failure through LastError, which is checked after every
                    // call. LastError is cleared first so earlier values do not affect these checks.
                    LastError = string.Empty;
                    // On any failed step Connect returns int.MinValue, but the device stays
                    // flagged connected, so Dispose will still disconnect it.
                    GetRevisionInfoFromDevice();
                    if (!string.IsNullOrEmpty(LastError))
                        return int.MinValue;

                    GetSerialNumberFromDevice();
                    if (!string.IsNullOrEmpty(LastError))
                        return int.MinValue;

                    UpdateModuleCode();
                    if (!string.IsNullOrEmpty(LastError))
                        return int.MinValue;
                }
                catch (Exception ex)
                {
                    // If a step throws, placeholders are stored and the exception text goes into
                    // ProtocolName, so a later CheckFirmware fails its protocol comparison.
                    SWRevision = "?";
                    HWRevision = -1;
                    ProtocolName = ex.Message;
                    return int.MinValue;
                }
            }

            return 0;
        }

        /// <summary>
        ///     End all operations by free used resources
        /// </summary>
        public void Dispose()
        {
            // The _isDisposed flag makes repeated Dispose calls do nothing.
            if (!_isDisposed)
            {
                Debug.WriteLine(string.Format("FirmwareManager({0}), DeviceIsConnected = {1} disposing", TempPath, DeviceIsConnected));
                // The worker is stopped before disconnecting, so the session is not closed under a
                // running download loop.
                StopWorker();

                if (DeviceIsConnected)
                {
                    _firmwareWrapper.Disconnect(_deviceId);
                    DeviceIsConnected = false;
                }
                if (!string.IsNullOrEmpty(_nativeFirmwareFile))
                {
                    Exception exception;
                    // The temp folder is removed recursively only after the .bin deletion
                    // succeeds; if no download ever ran, nothing is deleted.
                    if (TryDeleteFile(_nativeFirmwareFile, out exception))
                    {
                        if (Directory.Exists(TempPath))
                        {
                            Directory.Delete(TempPath, true);
                        }
                    }
                }
                _isDisposed = true;

            }
        }

        /// <summary>
        /// A missing file counts as success. Each failure is logged, and the first five failures
        /// sleep 500 ms before retrying, so at most six attempts run. On final failure ex holds the
        /// last exception; on success it is null.
        /// </summary>
        private static bool TryDeleteFile(string path, out Exception ex)
        {
            var retryCounter = 5;
            bool result;
            while (true)
            {
                try
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }

                    ex = null;
                    result = true;
                    break;
                }
                catch (Exception e)
                {
                    ex = e;

                    Console.WriteLine(
                        string.Format(
                            "Deleting file '{0}' failed ('{1}') - retry {2}", path, e.Message, retryCounter));
                    if (retryCounter-- > 0)
                    {
                        Thread.Sleep(500);
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        #endregion

        #region Driver functions

        /// <summary>
        /// Only derived classes can set this; shown code never assigns it, so it stays false unless
        /// a subclass sets it.
        /// </summary>
        public bool IsModuleCodeSupported { get; protected set; }

        /// <summary>
        /// Empty hook for derived classes to fill ModuleCode and SubModuleCode; Connect treats a
        /// non-empty LastError afterwards as failure.
        /// </summary>
        protected virtual void UpdateModuleCode()
        {
        }

        /// <summary>
        /// Gets the serial number from the device.
        /// </summary>
        protected virtual void GetSerialNumberFromDevice()
        {
            // The first character of the response is dropped and the rest is parsed as the slot
            // number; a non-numeric reply throws up to Connect's catch.
            var response = ExcecuteCICommand("do6");
            var slotId = Convert.ToInt32(response.Substring(1));

            SerialNumber = string.Empty;
            uint serialNumber = 0;
            // Four DO reads are combined with the first as the most significant byte. For slot 2,
            // DO792 to DO795 returning 18, 52, 86, 120 give 0x12345678, shown as "12345678". The
            // "X" format does not pad, so a leading zero byte shortens the text.
            for (var cnt = 0; cnt < 4; cnt++)
            {
                response = ExcecuteCICommand(string.Format("DO{0}", 784 + 4 * slotId + cnt));

                try
                {
                    int value = int.Parse(response.Substring(1));
                    if (value >= 0 && value < 256)
                    {
                        serialNumber <<= 8;
                        serialNumber |= (uint)value;
                    }
                    else
                    {
                        // On an out-of-range or unparsable byte, SerialNumber stays empty and only
                        // LastError reports the problem.
                        LastError = "Inavlid response to 'DO" + (784 + 4 * slotId + cnt).ToString() + "' command: " + response;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    return;
                }
            }

            SerialNumber = serialNumber.ToString("X");
        }

        /// <summary>
        /// Gets the revision information from the device.
        /// </summary>
        private void GetRevisionInfoFromDevice()
        {
            // If the reply cannot be parsed, the defaults "-1" and -1 and the current ProtocolName
            // are stored.
            var response = ExcecuteCICommand("DV");

            var swRevision = "-1";
            var hwRevision = -1;
            var protocol = ProtocolName;
            ExtractFromDVResponse(response, ref swRevision, ref hwRevision, ref protocol);
            SWRevision = swRevision;
            HWRevision = hwRevision;
            ProtocolName = protocol;
        }

        /// <summary>
        /// A non-zero wrapper code is turned into LastError text, but the buffer is still returned;
        /// the second log entry records the return code, not the reply text.
        /// </summary>
        protected string ExcecuteCICommand(string command)
        {
            logger.Info($"ExcecuteCICommand: {_firmwareFile?.Name}");
            var sb = new StringBuilder(1000);
            var error = _firmwareWrapper.ExecuteCICommand(_deviceId, command, sb);
            if (error != 0)
                LastError = CPX_FBx.GetError((int)error);
            logger.Info($"ExcecuteCICommand: {_firmwareFile?.Name}, command: {command}, response: {error}");

            return sb.ToString();
        }

        /// <summary>
        /// Extracts the information from response of the "DV" CI command
        /// </summary>
        protected virtual void ExtractFromDVResponse(string response, ref string swRevision, ref int hwRevision, ref string protocol)
        {
         
            // Empty replies and replies without exactly four comma-separated fields leave all
            // three values unchanged.
            if (string.IsNullOrEmpty(response))
                return;
        
            var split = response.Split(new[] { ',' });
            if (split.Length != 4)
                return;
        
            // Each value is the text after the first ':' (or ' ' for the protocol); if the
            // separator is missing, IndexOf gives -1 and the whole field is used. A field "HW:3"
            // yields 3, and a non-numeric one throws.
            swRevision = split[1].Substring(split[1].IndexOf(':') + 1);
            hwRevision = Convert.ToInt32(split[2].Substring(split[2].IndexOf(':') + 1));
            protocol = split[3].Substring(split[3].IndexOf(' ') + 1);
        }

        /// <summary>
        /// Worker thread function that does the download
        /// </summary>
        private void Worker()
        {
            var error = 0;
            uint state = 0;
            uint lastState = 0;
            uint percentage = 0;
            uint lastPercentage = 0;
            var statusMessage = new StringBuilder(1024);

            logger.Info($"Worker: {_firmwareFile?.Name}, native file: {_nativeFirmwareFile}");

            // A zero return means the native download started; any other value skips polling and
            // only fetches the error.
            var retValue = _firmwareWrapper.DownloadFirmware(_deviceId, _nativeFirmwareFile, false);
            Debug.WriteLine("FirmwareManager.Worker deviceId:{0} - returned:{1}", _deviceId, retValue);
            if (retValue == 0)
            {
                State = FmtCPXDllWrapperState.Downloading;
                OnProgress(error, 0, 0);

                // Polls while the wrapper reports activity. A state change sends 100% for the old
                // state and 0% for the new one, so state 1 at 40% turning into state 2 gives (1,
                // 100) then (2, 0). Otherwise an event is sent only when the percentage moves.
                while (_firmwareWrapper.DownloadState(_deviceId, ref error, ref state, statusMessage, ref percentage))
                {
                    if (lastState != state)
                    {
                        OnProgress(error, lastState, 100);
                        OnProgress(error, state, 0);

                        lastState = state;
                        lastPercentage = 0;
                    }
                    else if (lastPercentage != percentage)
                    {
                        lastPercentage = percentage;
                        OnProgress(error, state, percentage);
                    }

                    // The 1 ms sleep keeps the polling loop from spinning a core at full load.
                    Thread.Sleep(1);
                }

                // error == 0 -> Successful completion
                if (error == 0)
                {
                    OnProgress(error, lastState, 100);
                    OnProgress(error, state, 0);
                }
                else
                {
                    logger.Info($"Worker: {_firmwareFile?.Name}, state: {statusMessage}, error: {error}");
                    LastError = CPX_FBx.GetError(error);
                }
            }
            else
            {
                // A failed start still queries the state once to fill error and statusMessage for
                // the log and LastError.
                _firmwareWrapper.DownloadState(_deviceId, ref error, ref state, statusMessage, ref percentage);
            }

            logger.Info($"Worker: {_firmwareFile?.Name}, state: {statusMessage}, error: {error}");
            if (error != 0)
                LastError = CPX_FBx.GetError(error);

            // The device is disconnected after every download, and DeviceIsConnected is cleared.
            _firmwareWrapper.Disconnect(_deviceId);
            DeviceIsConnected = false;

            // State is set to Idle before the final event, so handlers already see Idle; the
            // two-argument overload marks the event finished.
            State = FmtCPXDllWrapperState.Idle;
            OnProgress(error, state);
        }

        private void OnProgress(int error, uint state)
        {
            OnProgress(error, state, 100, true);
        }

        private void OnProgress(int error, uint state, uint percentage)
        {
            OnProgress(error, state, percentage, error != 0);
        }

        /// <summary>
        /// A finished event, which is any event with a non-zero error, clears _worker so
        /// BeginDownload can start again. Handler exceptions are caught into LastError so the
        /// worker loop keeps going.
        /// </summary>
        private void OnProgress(int error, uint state, uint percentage, bool finished)
        {
            if (finished)
            {
                _worker = null;
            }
            if (Progress != null)
            {
                try
                {
                    Progress(this, finished ? 
                        new FirmwareManagerEventArgs(error, state) : 
                        new FirmwareManagerEventArgs(error, state, percentage));
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                }
            }
        }

        #endregion

        #region IDeviceVersion Members

        public string ProtocolVersion => "unknown";

        /// <summary>
        /// Set by GetRevisionInfoFromDevice, or to "?" by Connect's catch.
        /// </summary>
        public string SWRevision { get; private set; }

        public int HWRevision { get; private set; }

        public string OSVersion => "unknown";

        public string ProtocolName { get; private set; }

        #endregion

        #region ICPXDeviceInformation Members

        public virtual string DeviceType => "Profinet CPX module";

        public uint ModuleCode { get; protected set; }

        public uint SubModuleCode { get; protected set; }

        public string SerialNumber { get; protected set; }

        /// <summary>
        /// Virtual so derived classes can reformat the serial number for display without changing
        /// the stored value.
        /// </summary>
        public virtual string DisplaySerialNumber => SerialNumber;

        #endregion
    }
}
