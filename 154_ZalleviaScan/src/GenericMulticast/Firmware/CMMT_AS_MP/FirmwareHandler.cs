/*
 * Drives a firmware update of a networked controller: a PCKFirmwareLoader loads the package, a
 * background thread connects and logs in through a CommunicationManager, and IsFirmwareCompatible
 * checks the package against controller info read live. A second background thread transfers the
 * file bytes, starts the update and waits up to UpdateTimeOutMs for an UpdateProgressListener to
 * report the controller back in Idle, while a timer thread advances progress until real states
 * arrive. Transfer maps to overall progress 0–0.5, the update phase to 0.5–1. The worker, timer
 * thread and listener callback share the progress flags, byte and state trackers and the reset
 * event.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;
using Zallevia.Scan.Interfaces;

using Microsoft.Extensions.Caching.Memory;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers;
using Zallevia.Firmware.Adapter.Reader;

using UpdateProgress = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers.UpdateProgress;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP
{
  public class FirmwareHandler : FirmwareHandlerBase
  {
    private PCKFirmwareLoader _firmwareLoader;

    /// <summary>
    /// get the communication manger
    /// </summary>
    protected CommunicationManager CommunicationManager { get; private set; }

    /// <summary>
    /// Gets a value that indicates if firmware update is compatible with controller.
    /// </summary>
    protected ICompatibilityResult CompatibilityResult { get; private set; }

    private ScanLogger _scanLogger;

    /// <summary>
    /// Shared by both constructors; the one logger goes to the compatibility manager, to the static
    /// ControllerInfoFactory.Logger (so the handler constructed last sets it there) and to the
    /// loader.
    /// </summary>
    private void Initialize(ICompatibilityManager compatibilityManager)
    {
      this.Data = null;

      _scanLogger = new ScanLogger("CMMT-AS-MP", false);
      compatibilityManager.Logger = _scanLogger;
      ControllerInfoFactory.Logger = _scanLogger;
      _firmwareLoader = new PCKFirmwareLoader(compatibilityManager) { Logger = _scanLogger };

      // Created without a controller address; ConnectionFunction sets the controller IP before
      // connecting.
      CommunicationManager = new CommunicationManager(null, ControllerUserRoleType.Undefined, "", 30, 7507, false, 10000, 10000);
    }


    /// <summary>
    /// These hold defaults until InnerLoadFirmware fills them; the public properties expose them
    /// only while IsFirmwareLoaded is true.
    /// </summary>
    private string _shortReleaseDescription = NoDescriptionAvailable;
    private string _longReleaseDescription = NoDescriptionAvailable;
    private DateTime _releaseDate = DateTime.MinValue;
    private string _version = "unknown version";

    private bool _isLoggingEnabled;
    private const string NoDescriptionAvailable = "No description available.";
    private const string NoFirmwareLoaded = "No firmware loaded, field not available";
    private Thread _connectionThread;
    private Thread _firmwareDownloadWorkerThread;

    /// <summary>
    /// Set to true together with _isX18 by the listener when the controller returns to Idle; the
    /// worker reads both after its wait to choose the final message.
    /// </summary>
    private bool _updateSuccessfull;
    private bool _isX18;

    /// <summary>
    /// 420000 ms is 7 minutes; it bounds both the worker's wait for the update and the simulated
    /// progress loop.
    /// </summary>
    private const int UpdateTimeOutMs = 420000;

    /// <summary>
    /// A manual-reset event stays signaled after Set until Reset, which is why the worker resets it
    /// before each update wait.
    /// </summary>
    private readonly ManualResetEvent autoResetEventUpdate = new ManualResetEvent(false);

    /// <summary>
    /// Keeps HandleStupidProgress looping; cleared by the listener on its first meaningful state or
    /// by the loop itself once the timeout has passed.
    /// </summary>
    private bool _stupidProgressRun;
    /// <summary>
    /// Last byte count seen by the listener, used to drop repeated progress reports.
    /// </summary>
    private int _lastActualBytes;

    /// <summary>
    /// Last state seen by the listener; a change from a non-Idle value into Idle marks the update
    /// as finished.
    /// </summary>
    private ProgressResponseType _lastState = ProgressResponseType.UnknownState;
    private Thread _firmwareDownloadProgressWorkerThread;

    /// <summary>
    /// Initializes a new instance of the <see cref="FirmwareHandler"/> class.
    /// </summary>
    /// <param name="firmwareFileExtension">The firmware file extension.</param>
    public FirmwareHandler(string firmwareFileExtension)
      : base(firmwareFileExtension)
    {
      Initialize(new CompatibilityManager());
    }

    internal FirmwareHandler(ICompatibilityManager compatibilityManager, string firmwareFileExtension)
      : base(firmwareFileExtension)
    {
      Initialize(compatibilityManager);
    }

    /// <summary>
    /// Gets a value indicating whether firmware header is only needed for getting information.
    /// </summary>
    /// <value>
    ///   <c>true</c> if firmware header is only needed for getting information; otherwise, <c>false</c>.
    /// </value>
    public override bool CanLoadHeaderOnly
    {
      get { return true; }
    }

    /// <summary>
    /// Gets a value that describes the short release notes.
    /// </summary>
    /// <value>The short release description.</value>
    public override string ShortReleaseDescription
    {
      // A placeholder text is returned instead of stale values while no firmware is loaded.
      get { return IsFirmwareLoaded ? _shortReleaseDescription : NoFirmwareLoaded; }
    }

    /// <summary>
    /// Gets a value that describes the long release notes.
    /// </summary>
    /// <value>The long release description.</value>
    public override string LongReleaseDescription
    {
      get { return IsFirmwareLoaded ? _longReleaseDescription : NoFirmwareLoaded; }
    }

    /// <summary>
    /// Gets a value that describes the release date of the firmware file.
    /// </summary>
    /// <value>The release date.</value>
    public override DateTime ReleaseDate
    {
      get { return IsFirmwareLoaded ? _releaseDate : DateTime.MinValue; }
    }

    /// <summary>
    /// Gets a value that describes the version of the firmware file.
    /// </summary>
    /// <value>The version.</value>
    public override string Version
    {
      get { return IsFirmwareLoaded ? _version : NoFirmwareLoaded; }
    }

    /// <summary>
    /// Gets the device information.
    /// </summary>
    /// <returns></returns>
    public override Dictionary<string, object> GetDeviceInformation(string language)
    {
      // Each entry falls back to an "unknown" text when Device is null, and each key is translated
      // into the requested language.
      string MacToUpper = Device?.MAC.ToUpperInvariant();
      Dictionary<string, object> deviceInformation = new Dictionary<string, object>
                                                     {
                                                       { Translate(language, "Devicename"), Device?.DisplayName() ?? "unknown DeviceName" },
                                                       { Translate(language, "MAC"), MacToUpper ?? "unknown MAC"},
                                                       { Translate(language, "DeviceType"), Device?.DeviceType ?? "unknown DeviceType" },
                                                       { Translate(language, "Firmware"), Device?.AppVersion ?? "unknown App- FirmwareHeaderOnly- Version" },
                                                       { Translate(language, "Partnumber"), Device?.PartNumber ?? "unknown PartNumber" },
                                                       { Translate(language, "ProductKey"), Device?.ProductKey ?? "unknown ProductKey" },
                                                       { Translate(language, "NOC"), Device?.NOC ?? "unknown NOC" }
                                                     };
      return deviceInformation;
    }

    /// <summary>
    /// Called by LoadFirmware() method after firmware file data is available to read.  Any exceptions raised in
    /// this method are captured and sets the InternalLoadingState to OtherLoadingError.
    /// </summary>
    /// <param name="fwData">Firmware data to process.</param>
    /// <param name="headerOnly">True if header only is to be read.</param>
    protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
    {
      // Reset first so that a missing or failed load leaves default release info rather than
      // values from an earlier file.
      _shortReleaseDescription = NoDescriptionAvailable;
      _longReleaseDescription = NoDescriptionAvailable;
      _releaseDate = DateTime.MinValue;
      _version = "unknown version";

      if (fwData == null || !fwData.DataSourceExists)
      {
        FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotFound;
        return;
      }

      // The state is set to loaded before parsing and is downgraded below if the loader returns
      // false or throws.
      FirmwareFileLoadState = FirmwareLoadState.FirmwareFileLoaded;

      try
      {
        Data = fwData;

        var success = _firmwareLoader.Load(Data, headerOnly);

        // On a false result the loader's own LastError becomes this handler's error.
        if(!success)
        {
          this.Data.Dispose();
          this.FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
          this.LastError = _firmwareLoader.LastError;
        }
      }
      catch (Exception ex)
      {
        LastError = ex.Message;
        string err = "Error occured while trying to load the firmware file."
          + Environment.NewLine + LastError;
        // Without a ServiceProvider the untranslated message is kept.
        LastError = ServiceProvider == null
                      ? err
                      : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", Data.Name, err);
        FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
        // Data is cleared only on the exception path, which makes the check below skip reading
        // release info.
        Data.Dispose();
        Data = null;
      }

      if (Data == null)
        return;

      // The short and long descriptions both come from the same release-notes call, so they hold
      // identical text.
      _shortReleaseDescription = _firmwareLoader.GetReleaseNotes(CurrentLanguage);
      _longReleaseDescription = _firmwareLoader.GetReleaseNotes(CurrentLanguage);
      _releaseDate = _firmwareLoader.GetReleaseDate();
      _version = _firmwareLoader.GetVersion();
    }

    /// <summary>
    /// Always returns true; entries are added with Add, so a key already present in informations,
    /// such as "Firmware Version" or an "Env-" key, makes Dictionary.Add throw ArgumentException.
    /// </summary>
    public override bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language)
    {
      //reading release date and notes
      releaseDate = ReleaseDate;
      shortReleaseInformation = _firmwareLoader.GetReleaseNotes(language);
      longReleaseInformation = _firmwareLoader.GetReleaseNotes(language);

      informations.Add("Firmware Version", Version);
      informations.Add("Creation Date", ReleaseDate.ToString(CultureInfo.InvariantCulture));

      // Each environment entry of the loaded package is added with an "Env-" prefix.
      foreach (var env in _firmwareLoader.GetEnvironment())
      {
        informations.Add("Env-" + env.Key, env.Value);
      }

      return true;
    }

    /// <summary>
    /// Connects to controller device without reboot.
    /// </summary>
    public override void ConnectWithoutRebootSync()
    {
      ConnectSync();
    }

    /// <summary>
    /// Connects to controller device and reboot.
    /// </summary>
    public override void Connect()
    {
      // Returns right after starting the thread; the connection outcome is reported only through
      // OnProgress events and a message.
      base.Connect();

      _connectionThread = new Thread(ConnectionFunction) { IsBackground = true };
      _connectionThread.Start();

      if (ConsoleMode)
        Console.Write(ServiceProvider.TransTable.Translate("ConnectingToDevice") + $" {Device.DeviceName} ({Device.IPAddress}) ");
    }

    /// <summary>
    /// Disconnects from connected controller device
    /// </summary>
    public override void Disconnect()
    {
      // The controller session is closed before the base disconnect runs.
      CommunicationManager.Disconnect();
      base.Disconnect();
    }

    /// <summary>
    /// Function called by the _connectionThread
    /// </summary>
    private void ConnectionFunction()
    {
      bool succeeded;
      try
      {
        var controllerIp = Device.IPAddress;

        // The three steps run in order even when an earlier one fails; progress is reported as 0,
        // 0.33, 0.66 and finally 1.
        OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 0, 0,
          ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.BeginConnection));

        var returnCode1 =
          CommunicationManager.SetControllerIpAddress(controllerIp.ToString(), 7507);

        OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 0.33, 0.33,
          ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.Connecting));

        var returnCode2 = CommunicationManager.Connect();

        OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 0.66, 0.66,
          ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.Connecting));

        var returnCode3 = CommunicationManager.Login(ControllerUserRoleType.Operator, "ZALLEVIA");

        // The connection counts as made only when all three return codes are Success.
        succeeded = returnCode1 == CommunicationManagerReturnCode.Success && returnCode2 == CommunicationManagerReturnCode.Success &&
                    returnCode3 == CommunicationManagerReturnCode.Success;

        if (succeeded)
        {
          OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1,
            ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.Connected));
        }
        else
        {
          OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1,
            ServiceProvider.TransTable.Translate("ConnectionError"), DeviceActions.CheckNotOK));
        }
      }
      catch (Exception e)
      {
        LastError = e.Message;
        succeeded = false;

        OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1, ServiceProvider.TransTable.Translate("ConnectionError"),
          DeviceActions.CheckNotOK));
      }

      if (succeeded)
      {
        string message = ServiceProvider.TransTable.Translate("SuccessfullyConnected", Device.DisplayName());

        // The silent argument is Silent or DownloadImmediatly, so either flag suppresses this
        // success dialog, while the error dialog below uses Silent alone.
        SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly, message, SystemInstances.ViewInfo.ActiveWindowText,
          MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.OK);

        OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0,
          ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.CheckOK));
      }
      else
      {
        string message = ServiceProvider.TransTable.Translate("ConnectionError", "ERROR");

        OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message,
          DeviceActions.CheckNotOK));

        SystemInstances.MessageService.DisplayMessage(Silent, message, SystemInstances.ViewInfo.ActiveWindowText,
          MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.OK);
      }
    }

    public override bool IsFirmwareCompatible()
    {
      if (Data == null || !Data.DataSourceExists)
      {
        LastError = "Firmware File not loaded.";
        _scanLogger?.LogDebug("Firmware File not loaded.");
        return false;
      }
      
      if (IsConnected)
      {
        // Controller info is read from the device on each call, not cached.
        var controllerInfo = CommunicationManager?.GetControllerInfoFromDevice();

        if (controllerInfo == null)
        {
          LastError = "Unable to gather device info.";
          _scanLogger?.LogDebug(LastError, CommunicationManager?.LastError);
          return false;
        }

        // With no loader, the CompatibilityResult from an earlier call is reused.
        if(_firmwareLoader != null)
        {
          _firmwareLoader.CheckCompatibilityWithLoadedFirmware(controllerInfo, out var compatibilityResult);
          CompatibilityResult = compatibilityResult; 
        }

        if (CompatibilityResult == null)
          return false;

        return CompatibilityResult.IsCompatible;
      }
      else
      {
        LastError = "Not connected to device.";
        _scanLogger?.LogDebug("Not connected to device.");
        return false;
      }
    }

    /// <summary>
    /// Confirms the download with the user, shows the reboot message if required.
    /// </summary>
    /// <returns>True if download is confirmed</returns>
    public override bool BeforeDownload(bool showDownloadWarning)
    {
      // With no Device, or when no warning is wanted, the download is confirmed without asking.
      if (Device != null)
      {
        if (!showDownloadWarning) return true;

        // No is the default button; the last argument presets Yes in console mode and No
        // otherwise.
        var result = SystemInstances.MessageService.DisplayMessage(
            Silent,
            ServiceProvider.TransTable.Translate(DownloadImmediatly ? "FirmwareDownloadImmediatlyRebootsDevice" : "FirmwareDownloadRebootsDevice",
                                                 Device.DeviceName + " (" + Device.MAC + ")"),
            SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.YesNo, MsgBoxIcon.Warning, MsgBoxDefaultButton.Button2,
            ConsoleMode ? DialogViewResult.Yes : DialogViewResult.No);
        return result == DialogViewResult.Yes;
      }
      return true;
    }

    protected override bool InnerDownloadFirmware()
    {
      // Compatibility is checked again here, which reads controller info over the connection once
      // more.
      if (!IsFirmwareCompatible())
      {
        NotifyFirmwareIsNotCompatible();
        return false;
      }

      if (!DisplayBeforeDownloadMessage())
        return false;

      try
      {
        // True is returned once the worker has started; the outcome of the update itself is
        // reported later through progress events.
        _firmwareDownloadWorkerThread = new Thread(FirmwareDownloadWorker) { IsBackground = true };
        _firmwareDownloadWorkerThread.Start();
      }
      catch (Exception)
      {
        if (_firmwareDownloadWorkerThread != null && _firmwareDownloadWorkerThread.IsAlive)
        {
          _firmwareDownloadWorkerThread.Join();
          _firmwareDownloadWorkerThread = null;
        }
      }

      return true;
    }

    /// <summary>
    /// Called when <see cref="IsFirmwareCompatible"/> determines that the firmware file cannot be updated to the device.<br/>
    /// It can be overridden to notify the user.
    /// </summary>
    protected virtual Task NotifyFirmwareIsNotCompatible()
    {
      return Task.CompletedTask;
    }

    /// <summary>
    /// Calls thread function to download firmware.
    /// </summary>
    private void FirmwareDownloadWorker()
    {
      FirmwareDownloadWorkerProgressEvent(DeviceActions.StartFirmwareDownload, 0, 0, "Starting firmware download ...");

      var failed = ServiceProvider.TransTable.Translate("DownloadFailedWithParam", Device.DisplayName());

      // Without file bytes from the loader there is nothing to transfer, so the download fails at
      // once.
      if (_firmwareLoader.FirmwareFileData == null)
      {
        FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, failed);
        return;
      }

      var success = true;

      // success serves as the loop flag: it is cleared after a good transfer to leave the loop,
      // and after a failed one it takes the answer of AskForRetryOfFileTransfer, which is false by
      // default and aborts.
      while (success)
      {
        // The handler is attached only for one transfer, so retries do not stack subscriptions.
        CommunicationManager.CopyProgressEvent += HandleCopyProgressEvent;
        var returnCode1 = CommunicationManager.TransferFirmwareFileByteArray(_firmwareLoader.FirmwareFileData, 1);
        CommunicationManager.CopyProgressEvent -= HandleCopyProgressEvent;

        if (returnCode1 == CommunicationManagerReturnCode.Success)
        {
          // Wait() blocks this worker thread until the overridable async hook finishes.
          Task.Run(async () => await NotifyTransferOfFileSuccessful()).Wait();
          FirmwareDownloadWorkerProgressEvent(DeviceActions.CheckOK, 0.5, 1, "Firmware download finished");
          success = false;
        }
        else
        {
          success = Task.Run(async () => await AskForRetryOfFileTransfer()).Result;

          if (!success)
          {
            FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, "Firmware download aborted ...");
            return;
          }
        }
      }

      // Any failure or exception while starting the update is reported as a failed download and
      // ends the worker.
      if (ExecuteFirmwareUpdate() != CommunicationManagerReturnCode.Success)
      {
        FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, failed);
        return;
      }

      var isDown = ServiceProvider.TransTable.Translate("DownloadStatus");
      FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.5, 0, isDown);

      // Flags and event are cleared before the listener starts, so a signal left from an earlier
      // update cannot end this wait.
      _isX18 = false;
      _updateSuccessfull = false;
      autoResetEventUpdate.Reset();

      UpdateProgressListener controllerInfoProgressListener = null;
      try
      {
        // If the listener cannot be created or started, the error is only logged and the wait
        // below runs until the timeout.
        controllerInfoProgressListener = new UpdateProgressListener(CommunicationManager.ControllerIpAddress,
                                                                   _scanLogger, 10004, 1000, "GETUPDATEINFO");
        controllerInfoProgressListener.ReceiveEvent += UpdateProgressListenerOnReceiveEvent;
        controllerInfoProgressListener.StartListener();
      }
      catch (Exception e)
      {
        _scanLogger?.LogDebug(e.Message);
      }

      //esp run timer.
      try
      {
        // The timer thread advances the bar from 0.5 while no real progress arrives from the
        // listener.
        _stupidProgressRun = true;
        _firmwareDownloadProgressWorkerThread = new Thread(HandleStupidProgress) { IsBackground = true };
        _firmwareDownloadProgressWorkerThread.Start();
      }
      catch (Exception)
      {
        //ignore all error.
        if (_firmwareDownloadProgressWorkerThread != null && _firmwareDownloadProgressWorkerThread.IsAlive)
        {
          _firmwareDownloadProgressWorkerThread.Join();
          _firmwareDownloadProgressWorkerThread = null;
        }
      }

      // Blocks for up to 420000 ms; the listener's Set on return to Idle ends it early, and the
      // return value is not checked.
      autoResetEventUpdate.WaitOne(UpdateTimeOutMs);

      NotifyUpdateSuccessful();

      try
      {
        if (controllerInfoProgressListener != null)
        {
          controllerInfoProgressListener.ReceiveEvent -= UpdateProgressListenerOnReceiveEvent;
          controllerInfoProgressListener.StopListener();
        }
      }
      catch (Exception ex)
      {
        _scanLogger?.LogError(ex.ToString());
      }

      // A timeout leaves _isX18 false, so this branch shows the success message both after a
      // reported return to Idle and after the wait timed out.
      if (!_isX18 || _updateSuccessfull)
      {
        _scanLogger?.LogError($"Firmware download ended with _updateSuccessfull={_updateSuccessfull}.");
        string successfulMessage = ServiceProvider.TransTable.Translate("DownloadSuccessfulWithParamReboot", Device.DisplayName());
        //success...., reboot and update dispalyed

        FirmwareDownloadWorkerProgressEvent(DeviceActions.EndFirmwareDownload, 1, 1, successfulMessage);

        if (ConsoleMode) Console.WriteLine(successfulMessage);
        SystemInstances.MessageService.DisplayMessage(Silent, successfulMessage, "Information",
          MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.Yes);
      }
      else
      {
        FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, failed);
      }
    }



    /// <summary>
    /// Handles progress visualization during transmission.
    /// </summary>
    private void HandleStupidProgress()
    {
      // One second is added per pass; for example, after 210 s sumAll is 210000, progress is 0.5
      // and overall progress is 0.5 + 0.25 = 0.75.
      int sumAll = 0;
      int interval = 1000;
      while (_stupidProgressRun)
      {
        Thread.Sleep(interval);

        // The loop ends once sumAll has passed UpdateTimeOutMs, or earlier when the listener
        // clears _stupidProgressRun.
        if (sumAll > UpdateTimeOutMs)
        {
          _stupidProgressRun = false;
        }
        else
        {
          sumAll += interval;

          double progress = (double)sumAll / (double)UpdateTimeOutMs;
          double p2 = ((double)sumAll / (double)UpdateTimeOutMs) / 2;


          string isDown = ServiceProvider.TransTable.Translate("DownloadStatus");
          FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.5 + p2, progress, isDown);
        }
      }
    }

    /// <summary>
    /// Runs as the listener's callback: it filters reports, switches the bar from simulated to real
    /// progress and detects completion.
    /// </summary>
    private void UpdateProgressListenerOnReceiveEvent(UpdateProgress progress)
    {
      if (progress == null)
        return;

      // UnknownState reports are ignored and do not stop the simulated progress.
      if (progress.State == ProgressResponseType.UnknownState)
        return;

      _stupidProgressRun = false;

      _scanLogger?.LogWarning($"FW-Progress: State:{progress.State}, ActualBytes:{progress.ActualBytes}, TotalBytes:{progress.TotalBytes}");

      // Completion is a move into Idle from any other remembered state; since _lastState starts as
      // UnknownState, even a first Idle report counts. The trackers are reset for the next update
      // and the waiting worker is released.
      if (_lastState != ProgressResponseType.Idle && progress.State == ProgressResponseType.Idle)
      {
        _isX18 = true;
        _updateSuccessfull = true;
        _lastActualBytes = 0;
        _lastState = ProgressResponseType.UnknownState;

        autoResetEventUpdate.Set();
        return;
      }

      // A repeated byte count is dropped, and _lastState is then not updated either.
      if (progress.ActualBytes == _lastActualBytes)
        return;

      _lastActualBytes = progress.ActualBytes;

      _lastState = progress.State;

      double rest;
      // Init shows a full sub bar; otherwise, for example, 300 of 1200 bytes gives rest 0.25 and
      // overall progress 0.5 + 0.125 = 0.625.
      if (progress.State == ProgressResponseType.Init)
      {
        rest = 1;
      }
      else
      {
        rest = (double) progress.ActualBytes / (double) progress.TotalBytes;
      }

      // The state name is shown when the device sends no description.
      FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.5 + rest / 2, rest,

                                                  string.IsNullOrWhiteSpace(progress.Desciption)
                                                                  ? progress.State.ToString()
                                                                  : progress.Desciption);
    }

    /// <summary>
    /// Executes the firmware update in the controller device. The following order is ensured for firmware update execution:
    /// 1. Reboot in update mode
    /// 2. Erase Database (only for certain owner companies and devices)
    /// 3. Execute firmware update
    /// </summary>
    /// <returns></returns>
    private CommunicationManagerReturnCode ExecuteFirmwareUpdate()
    {
      try
      {
        // The call goes through the overridable ControlExecuteFirmwareUpdate so a subclass can
        // wrap it, and any code other than Success becomes ExecuteFirmwareUpdateFailed.
        var updateReturnCode = ControlExecuteFirmwareUpdate(() => CommunicationManager.ExecuteFirmwareUpdate(1));
        if (updateReturnCode != CommunicationManagerReturnCode.Success)
        {
          _scanLogger?.LogDebug("Das Ausführen der Methode ist fehlgeschlagen.", typeof(CommunicationManagerReturnCode).GetEnumName(updateReturnCode));
          return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
        }
      }
      catch (Exception e)
      {
        _scanLogger?.LogDebug("Es ist eine Exception aufgetreten.", e.ToString());
        return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
      }

      return CommunicationManagerReturnCode.Success;
    }

    /// <summary>
    /// By default this just invokes the passed function and returns its code.
    /// </summary>
    protected virtual CommunicationManagerReturnCode ControlExecuteFirmwareUpdate(Func<CommunicationManagerReturnCode> updateFirmwareFunc)
    {
      return updateFirmwareFunc();
    }

    protected virtual bool AdditionalUpdateCondition()
    {
      return true;
    }

    /// <summary>
    /// Called when <see cref="FirmwareHandler"/> detects that there was a problem during the file transfer.<br/>
    /// It can be overridden to notify the user.
    /// </summary>
    /// <returns>Whether the file transfer shall retried.</returns>
    protected virtual Task<bool> AskForRetryOfFileTransfer()
    {
      // By default no retry is requested, so a failed transfer aborts the download.
      return Task.FromResult(false);
    }

    protected virtual Task NotifyTransferOfFileSuccessful()
    {
      return Task.CompletedTask;
    }

    protected virtual Task NotifyUpdateSuccessful()
    {
      return Task.CompletedTask;
    }

    /// <summary>
    /// Called by the copy progress event of the communication manager
    /// </summary>
    /// <param name="copyProgress">number between 0-1 describing the progress</param>
    private void HandleCopyProgressEvent(double copyProgress)
    {
      // The transfer fills the first half of the overall bar: copyProgress 0.4 gives overall 0.2,
      // sub 0.4 and the text "40.00 percent".
      double progress = copyProgress * 100;

      FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload,
                                       copyProgress / 2,
                                       copyProgress,
                                       $"Transferring firmware file data ({progress:#.00} percent) ...");
    }

    /// <summary>
    /// Called to share the firmware download progress
    /// </summary>
    /// <param name="action"></param>
    /// <param name="overallProgress">number between 0-1 describing the overall progress</param>
    /// <param name="subProgress">number between 0-1 describing the sub progress</param>
    /// <param name="fwDownloadText">Text to be shared with progress</param>
    private void FirmwareDownloadWorkerProgressEvent(DeviceActions action, double overallProgress, double subProgress, string fwDownloadText)
    {
      // Progress reports from the worker thread, the timer thread and the listener callback all
      // pass through here, so this runs on several threads.
      var progressData = new FirmwareHandlerProgressCancelEventArgs(Device, overallProgress, subProgress, fwDownloadText, action);
      OnProgress(progressData);
    }
  }
}
