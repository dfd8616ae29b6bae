using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Zallevia.Data;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Managers;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS
{
    /// <summary>
    /// Firmware handler of the CMMT-AS, CMMT-ST and HEPP drives (single protocol, .pck files with a FWPCK header). Like the
    /// CMMT-AS-MP handler, it runs the update through the CMMT_AS managers on the EngP port 7507:
    /// load reads the FWPCK header (CmmtCompatibilityManager.ParseFirmwareFile); connect reads NOC code and compatibility index from
    /// the controller (CmmtMessageManager.GatherControllerInfo); the compatibility check compares both (CheckCompatibility); the
    /// download connects, checks the EngP format, takes the controller's buffer size, logs in, writes the file into slot 1 and
    /// starts the update, reporting the progress of each step.
    /// </summary>
    public class FirmwareHandler : FirmwareHandlerBase
    {
        private const int DefaultPortNumber = 7507;
        private const ushort DefaultFileSlot = 1;
        private const string SupportedEngPFormat = "BIN";
        private const string SupportedEngPVersion = "1.0";
        // Same account as the CMMT-AS-MP handler logs in with (role Operator).
        private const string UserName = "Operator";
        private const string UserPassword = "ZALLEVIA";

        private readonly LogHelper _logHelper;
        private readonly CmmtCommunicationManager _communicationManager;
        private readonly CmmtMessageManager _messageManager;
        private readonly Managers.CmmtCompatibilityManager _compatibilityManager;

        private IFirmwareFileInfo _firmwareFileInfo;
        private byte[] _firmwareData;
        private string _controllerNocCode;
        private string _controllerPartNumber;
        private ushort _controllerCompatibilityIndex;
        private Thread _connectionThread;
        private Thread _firmwareDownloadWorkerThread;

        public FirmwareHandler(string firmwareFileExtension)
            : base(firmwareFileExtension)
        {
            _logHelper = new LogHelper(false);
            _communicationManager = new CmmtCommunicationManager(_logHelper, portNumber: DefaultPortNumber);
            _messageManager = new CmmtMessageManager(_logHelper, _communicationManager, SupportedEngPFormat, SupportedEngPVersion, UserName, UserPassword);
            _compatibilityManager = new Managers.CmmtCompatibilityManager(_logHelper);
            _messageManager.WriteProgressEvent += HandleWriteProgress;
        }

        /// <summary>
        /// Port of the controller's EngP service; 7507 unless set otherwise (e.g. towards a stand-in).
        /// </summary>
        public int ControllerPortNumber
        {
            get { return _communicationManager.ControllerPortNumber; }
            set { _communicationManager.ControllerPortNumber = value; }
        }

        /// <summary>
        /// Result of the last compatibility check (file, controller and verdict), null before the first check.
        /// </summary>
        public ICompatibilityResult CompatibilityResult { get; private set; }

        public override bool CanLoadHeaderOnly
        {
            get { return true; }
        }

        public override string Version
        {
            get { return IsFirmwareLoaded && _firmwareFileInfo != null ? _firmwareFileInfo.FirmwareVersion : NoFirmwareLoaded; }
        }

        public override Dictionary<string, object> GetDeviceInformation(string language)
        {
            Dictionary<string, object> deviceInformation = new Dictionary<string, object>
            {
                { "Devicename", Device?.DisplayName() ?? "unknown DeviceName" },
                { "MAC", Device?.MAC?.ToUpperInvariant() ?? "unknown MAC" },
                { "DeviceType", Device?.DeviceType ?? "unknown DeviceType" },
                { "Firmware", Device?.AppVersion ?? "unknown Firmware Version" },
                { "NOC", _controllerNocCode ?? Device?.NOC ?? "unknown NOC" },
                { "Partnumber", _controllerPartNumber ?? Device?.PartNumber ?? "unknown PartNumber" }
            };
            return GetTranslatedDeviceInformation(deviceInformation, language);
        }

        public override bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate,
            out string shortReleaseInformation, out string longReleaseInformation, string language)
        {
            bool loaded = base.TryGetFirmwareInformation(informations, out releaseDate, out shortReleaseInformation, out longReleaseInformation, language);
            if (loaded && informations != null && _firmwareFileInfo != null)
            {
                informations["NOC"] = _firmwareFileInfo.NocCode;
                informations["Minimum compatibility index"] = _firmwareFileInfo.MinimumCompatibilityIndex;
                informations["Maximum compatibility index"] = _firmwareFileInfo.MaximumCompatibilityIndex;
            }
            return loaded;
        }

        /// <summary>
        /// Reads the FWPCK header of the file (and the whole file unless only the header is asked for).
        /// </summary>
        protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
        {
            _firmwareFileInfo = null;
            _firmwareData = null;

            if (fwData == null || !fwData.DataSourceExists)
            {
                FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotFound;
                return;
            }

            IFirmwareFileInfo firmwareFileInfo = _compatibilityManager.ParseFirmwareFile(fwData, DeviceType?.HardwareTypeName ?? string.Empty);
            if (firmwareFileInfo == null || !firmwareFileInfo.IsFileIdentifierValid)
            {
                LastError = Translate("ErrorFirmwareFileLoaded", fwData.Name, "The file is no CMMT firmware file (FWPCK header missing).");
                FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
                return;
            }

            _firmwareFileInfo = firmwareFileInfo;
            if (!headerOnly)
                _firmwareData = fwData.ReadAll();
            // The header names the device family the file is for (e.g. "CMMT-AS-EC"); a file for the handler's device type matches.
            FirmwareFileLoadState = firmwareFileInfo.IsDeviceTypeCompatible ? FirmwareLoadState.FirmwareFileMatch : FirmwareLoadState.FirmwareFileLoaded;
        }

        public override void Connect()
        {
            _connectionThread = new Thread(ConnectionFunction) { IsBackground = true };
            _connectionThread.Start();
        }

        public override void ConnectSync()
        {
            ConnectionFunction();
        }

        public override void ConnectWithoutRebootSync()
        {
            ConnectSync();
        }

        public override void Disconnect()
        {
            // A running download owns the connection: wait for its end (it closes the connection itself).
            Thread worker = _firmwareDownloadWorkerThread;
            if (worker != null && worker != Thread.CurrentThread && worker.IsAlive)
                worker.Join();
            _communicationManager.Disconnect();
            base.Disconnect();
        }

        /// <summary>
        /// Reads NOC code, part number and compatibility index from the controller (it logs in for that and disconnects again).
        /// </summary>
        private void ConnectionFunction()
        {
            _controllerNocCode = null;
            _controllerPartNumber = null;
            bool succeeded = false;
            try
            {
                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 0, 0, Translate("ConnectingToDevice"), DeviceActions.BeginConnection));

                _communicationManager.Disconnect();
                _communicationManager.ControllerIpAddress = Device?.IPAddress;

                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 0.5, 0.5, Translate("ConnectingToDevice"), DeviceActions.Connecting));

                if (_communicationManager.ControllerIpAddress == null)
                {
                    LastError = "The device has no IP address.";
                }
                else if (_messageManager.GatherControllerInfo(out string nocCode, out string partNumber, out ushort compIndex, out ControllerRoleType _, out uint _))
                {
                    _controllerNocCode = nocCode;
                    _controllerPartNumber = partNumber;
                    _controllerCompatibilityIndex = compIndex;
                    succeeded = !string.IsNullOrEmpty(nocCode);
                    if (!succeeded)
                        LastError = "The controller reported no NOC code.";
                }
                else
                {
                    LastError = "Unable to read the controller information (connection or login failed).";
                }
            }
            catch (Exception e)
            {
                LastError = e.Message;
            }
            finally
            {
                if (!succeeded)
                    _communicationManager.Disconnect();
            }

            if (succeeded)
            {
                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1, Translate("ConnectedWithDevice"), DeviceActions.Connected));
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, Translate("ConnectedWithDevice"), DeviceActions.CheckOK));
            }
            else
            {
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, Translate("ConnectionError"), DeviceActions.NotConnected));
            }
        }

        /// <summary>
        /// The loaded file fits the connected controller: same motor type and bus/control type by NOC code, and the controller's
        /// compatibility index within the file's range.
        /// </summary>
        public override bool IsFirmwareCompatible()
        {
            if (_firmwareFileInfo == null || Data == null || !Data.DataSourceExists)
            {
                LastError = "Firmware File not loaded.";
                return false;
            }

            if (!IsConnected || string.IsNullOrEmpty(_controllerNocCode))
            {
                LastError = "Not connected to device.";
                return false;
            }

            CompatibilityResult = _compatibilityManager.CheckCompatibility(_controllerNocCode, _controllerCompatibilityIndex, Data);
            if (CompatibilityResult == null)
            {
                LastError = "NOC code of the controller or the firmware file could not be read.";
                return false;
            }

            if (!CompatibilityResult.IsCompatible)
            {
                LastError = $"The firmware file ({_firmwareFileInfo.NocCode}, compatibility index {_firmwareFileInfo.MinimumCompatibilityIndex}-" +
                            $"{_firmwareFileInfo.MaximumCompatibilityIndex}) does not fit the controller ({_controllerNocCode}, compatibility index {_controllerCompatibilityIndex}).";
            }
            return CompatibilityResult.IsCompatible;
        }

        public override bool BeforeDownload(bool showDownloadWarning)
        {
            return !showDownloadWarning || Device == null || DisplayBeforeDownloadMessage();
        }

        /// <summary>
        /// Checks the file (unless switched off), reads it fully if only the header was loaded, and starts the download worker;
        /// true when the worker runs (its outcome comes with the progress: EndFirmwareDownload or ErrorDownloading).
        /// </summary>
        protected override bool InnerDownloadFirmware()
        {
            if (!DisableFirmwareCheckOnDownload && !IsFirmwareCompatible())
                return false;

            if (_firmwareData == null)
                ReloadFirmware(false);
            if (_firmwareData == null || _firmwareData.Length == 0)
            {
                LastError = LastError ?? NoFirmwareLoaded;
                return false;
            }

            OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 0, 0, Translate("StartingFirmwareDownload"), DeviceActions.StartFirmwareDownload));
            _firmwareDownloadWorkerThread = new Thread(FirmwareDownloadWorker) { IsBackground = true };
            _firmwareDownloadWorkerThread.Start();
            return true;
        }

        /// <summary>
        /// Blocks until a started download worker has finished (for callers that need the end synchronously).
        /// </summary>
        public bool WaitForDownload(int millisecondsTimeout)
        {
            Thread worker = _firmwareDownloadWorkerThread;
            return worker == null || worker.Join(millisecondsTimeout);
        }

        private void FirmwareDownloadWorker()
        {
            UpdateManagerReturnCode result = RunFirmwareUpdate();
            _communicationManager.Disconnect();

            if (result == UpdateManagerReturnCode.UpdateStepOk)
            {
                string message = Translate("DownloadSuccessfulWithParamReboot", Device?.DisplayName());
                if (ConsoleMode)
                    Console.WriteLine(message);
                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1, message, DeviceActions.EndFirmwareDownload));
            }
            else
            {
                string message = Translate("DownloadFailedWithParam", Device?.DisplayName()) + " (" + result + ")";
                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1, message, DeviceActions.ErrorDownloading));
            }
        }

        /// <summary>
        /// The update sequence; the first step that fails ends it with its code.
        /// </summary>
        private UpdateManagerReturnCode RunFirmwareUpdate()
        {
            try
            {
                _communicationManager.Disconnect();
                _communicationManager.ControllerIpAddress = Device?.IPAddress;
                if (_communicationManager.ControllerIpAddress == null)
                    return UpdateManagerReturnCode.MissingIpAddress;

                UpdateManagerReturnCode result = _communicationManager.Connect();
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                    return result;

                result = _messageManager.GetEngPInfo(out List<KeyValuePair<string, string>> engPInfoList);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                    return result;
                if (!engPInfoList.Exists(e => e.Key == SupportedEngPFormat && e.Value == SupportedEngPVersion))
                    return UpdateManagerReturnCode.EngPVersionNotSupported;

                result = _messageManager.GetBufferSize(out int bufferSize);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                    return result;
                // 42 bytes of each packet are headers; a smaller buffer leaves no room for data.
                if (bufferSize <= 42)
                    return UpdateManagerReturnCode.InvalidBufferSize;
                _communicationManager.ControllerBufferSize = bufferSize;

                result = _messageManager.Login(out ushort _, out ControllerRoleType _, out uint _);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                    return result;

                FirmwareDownloadProgress(0.05, 0, Translate("DownloadStatus"));

                result = _messageManager.WriteFileStart(DefaultFileSlot, (uint)_firmwareData.Length);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                    return result;

                result = _messageManager.WriteFile(_firmwareData, DefaultFileSlot);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                    return result;

                result = _messageManager.WriteFileEnd(DefaultFileSlot);
                if (result != UpdateManagerReturnCode.UpdateStepOk)
                    return result;

                return _messageManager.ExecuteFirmwareUpdate(DefaultFileSlot);
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return UpdateManagerReturnCode.UpdateProcessFailed;
            }
        }

        /// <summary>
        /// Progress of the file transfer (0..1), shown as 5..95 percent of the whole download.
        /// </summary>
        private void HandleWriteProgress(double writeProgress)
        {
            FirmwareDownloadProgress(0.05 + writeProgress * 0.9, writeProgress,
                $"Transferring firmware file data ({writeProgress * 100:0.00} percent) ...");
        }

        private void FirmwareDownloadProgress(double overallProgress, double subProgress, string text)
        {
            WriteProgressToConsole(overallProgress, subProgress, false);
            OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, overallProgress, subProgress, text, DeviceActions.FirmwareDownload));
        }

        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _messageManager.WriteProgressEvent -= HandleWriteProgress;
                _communicationManager.Disconnect();
            }
            base.Dispose(disposing);
        }
    }
}
