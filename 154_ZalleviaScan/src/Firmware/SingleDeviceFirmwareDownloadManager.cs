/*
 * Runs the firmware download for a single device. The constructor takes the device type from the
 * command parameters, builds the title, checks the firmware repository, creates one or more
 * firmware handlers, optionally preselects a firmware file and subscribes to the dialog's Connect
 * and IsConnected events. Once the dialog is initialized, Connect starts a connection on every
 * handler; ConnectionFinished keeps the handler that connected and drops the others that allow
 * aborting, or drops a failed handler and rebuilds the set when none is left. Download attaches
 * the progress handler and starts the transfer, and OnFirmwareDownloadFinished shows a report and
 * recreates the handlers from the stored parameters.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.EditorSDK;
using System.Linq;

namespace Zallevia.Scan.Firmware
{
    using BaseModels;
    using Zallevia.Scan.Communication;
    using Zallevia.Scan.Interfaces;
    using Firmware;
    using ServiceProviderCommands;
    using Services;
    using Services.Reports;

    /// <summary>
    ///     Class contains the firmware download logic
    /// </summary>
    public class SingleDeviceFirmwareDownloadManager : FirmwareDownloadManager
    {
        // The pre selected firmware file.
        private IFirmwareInformation _preSelectedFirmware;
        /// <summary>
        /// Bound to the current active handler: it is replaced each time a new active handler is
        /// set, created in ConnectionFinished if still null, and released in Dispose.
        /// </summary>
        private FirmwareRepository _repository;

        /// <summary>
        /// Kept so that InitializeFirmwareHandlers can rebuild the handler set after every
        /// connection attempt has failed or a download has finished; it must be one of the two
        /// parameter types the constructor accepts.
        /// </summary>
        private readonly CommandParametersBase _initializationParameters;
        /// <summary>
        /// Number of handlers right after the last InitializeFirmwareHandlers run; later removals
        /// do not change it.
        /// </summary>
        private int _deviceFirmwareHandlerCount;
        /// <summary>
        /// Copied onto every handler created, so they can start a download right after connecting.
        /// </summary>
        private readonly bool _downloadImmediately;

        #region Constructors


        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="lateBindingPath">The reference path to the requesting .NET assembly</param>
        /// <param name="cmdParams">cmd params for single device firmware downloader (only one device present)</param>
        /// <param name="firmwareFile">A predefined firmware file (can be empty)</param>
        /// <param name="downloadImmediately"></param>
        public SingleDeviceFirmwareDownloadManager(
            IEditorServiceProvider serviceProvider,
            string lateBindingPath,
            CommandParametersBase cmdParams,
            string firmwareFile = null,
            bool downloadImmediately = false
        )
        : base("SingleDeviceFirmwareDownloader", serviceProvider, lateBindingPath, downloadImmediately)
        {
            // Used only for the window title.
            string deviceType;
            if (cmdParams is CommandParameterScanInfoVariableList)
                deviceType = ((CommandParameterScanInfoVariableList)cmdParams).GetFirstScanInformationVar().DeviceType;
            else if (cmdParams is CommandParameterFirmwareDownloadWithDeviceType)
                deviceType = ((CommandParameterFirmwareDownloadWithDeviceType)cmdParams).DeviceType.HardwareTypeName;
            else
            {
                // Any other parameter type is rejected before any field is set or handler is
                // created.
                throw new ArgumentException("The passed cmdParams is an unknown type!", nameof(cmdParams));
            }


            // Must be stored before InitializeFirmwareHandlers runs, because that method reads
            // only this field.
            _initializationParameters = cmdParams;
            _downloadImmediately = downloadImmediately;

            // Sets the title from the device type name taken above.
            SetTitle(deviceType);

            // A missing repository only shows an error message; construction carries on.
            CheckForExistingFirmwareRepository();

            // Handlers have to exist before the next step, which works on ActiveFirmwareHandler.
            InitializeFirmwareHandlers();

            AddFirmwareFileToRepository(firmwareFile);

            // The dialog events are wired last, once the handlers are ready to answer them.
            AddGUIEventHandlers();
        }

        #endregion

        #region Non-public properties and methods

        /// <summary>
        /// Connection messages are shown only when the device type produced several handlers: with
        /// 3 handlers this is true, with 1 it is false, even after the others have been removed.
        /// </summary>
        private bool ShowMessages => _deviceFirmwareHandlerCount > 1;

        /// <summary>
        ///     Sets the title.
        /// </summary>
        /// <param name="deviceType">Type of the device.</param>
        private void SetTitle(string deviceType)
        {
            // For a device type "X" the title is "X " followed by the translated text.
            Title = $"{$"{deviceType} "}{ServiceProvider.TransTable.Translate("Firmware downloader")}";
        }

        /// <summary>
        ///     Checks for the existence of the firmware repository directory.
        /// </summary>
        private void CheckForExistingFirmwareRepository()
        {
            // A null repository means the directory could not be found or created; the message
            // names the directory.
            if (FirmwareRepository.GetRepository() == null)
            {
                string descriptionWhyAnErrorOccurred = $"{ServiceProvider.TransTable.Translate("CouldNotFindOrCreateFirmwareRepositoryDirectory", FirmwareRepository.Directory)}";

                SystemInstances.MessageService.DisplayMessage(
                    descriptionWhyAnErrorOccurred,
                    ServiceProvider.TransTable.Translate("Error"),
                    MsgBoxButtons.OK,
                    MsgBoxIcon.Error);
            }
        }

        /// <summary>
        ///     Initializes the firmware handler for the selected device type.
        /// </summary>
        private void InitializeFirmwareHandlers()
        {
            // The interface and interface type stay null unless the device-type parameters provide
            // them, and the device stays null on that path.
            IDeviceType deviceType;
            ScanInformationVar device = null;
            bool disableFirmwareCheckOnDownload;
            Interface interfaceToConnect = null;
            InterfaceType interfaceTypeToUse = null;

            // This path has no scanned device, so the handlers are created for the device type
            // alone.
            if (_initializationParameters is CommandParameterFirmwareDownloadWithDeviceType)
            {
                var parameters = (CommandParameterFirmwareDownloadWithDeviceType)_initializationParameters;
                deviceType = parameters.DeviceType;
                disableFirmwareCheckOnDownload = parameters.DisableFirmwareCheckOnDownload;
                interfaceToConnect = parameters.Interface;
                interfaceTypeToUse = parameters.InterfaceType;
            }
            else if (_initializationParameters is CommandParameterScanInfoVariableList)
            {
                // Only the first entry of the scan list is used.
                device = ((CommandParameterScanInfoVariableList)_initializationParameters)
                    .GetFirstScanInformationVar();
                deviceType = device.DeviceTypeAttached;
                disableFirmwareCheckOnDownload = ((CommandParameterScanInfoVariableList)_initializationParameters).DisableFirmwareCheckOnDownload;
            }
            else
            {
                throw new ArgumentException("The passed cmdParams is an unknown type!", nameof(_initializationParameters));
            }

            // When the device type returns no handler list, the single-handler branch below is
            // used instead.
            var firmwareHandlers = deviceType.CreateFirmwareHandlers(ServiceProvider, LateBindingPath, device);

            if (firmwareHandlers != null)
            {
                foreach (var firmwareHandler in firmwareHandlers)
                {
                    firmwareHandler.DownloadImmediatly = _downloadImmediately;
                    firmwareHandler.DisableFirmwareCheckOnDownload = disableFirmwareCheckOnDownload;
                    // Handlers in a set of two or more run silent; a lone handler from the list
                    // does not, and the single-handler branch leaves Silent unchanged.
                    firmwareHandler.Silent = firmwareHandlers.Count > 1;
                    // The handler's own interface type and interface are replaced only when the
                    // parameters supplied them.
                    if (interfaceTypeToUse != null)
                        firmwareHandler.ActiveInterfaceType = interfaceTypeToUse;
                    if (interfaceToConnect != null)
                        firmwareHandler.ActiveInterface = interfaceToConnect;
                    AddFirmwareHandler(firmwareHandler);
                }
            }
            else
            {
                var firmwareHandler = deviceType.CreateFirmwareHandler(ServiceProvider, LateBindingPath, device);
                firmwareHandler.DownloadImmediatly = _downloadImmediately;
                firmwareHandler.DisableFirmwareCheckOnDownload = disableFirmwareCheckOnDownload;
                if (interfaceTypeToUse != null)
                    firmwareHandler.ActiveInterfaceType = interfaceTypeToUse;
                if (interfaceToConnect != null)
                    firmwareHandler.ActiveInterface = interfaceToConnect;
                AddFirmwareHandler(firmwareHandler);
            }

            // This count is what ShowMessages compares against later.
            _deviceFirmwareHandlerCount = FirmwareHandlers.Count;
        }

        /// <summary>
        ///     Adds the firmware file to repository.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        private void AddFirmwareFileToRepository(string firmwareFile)
        {
            // With a null or empty file nothing is added and the preselection keeps its current
            // value.
            if (!string.IsNullOrEmpty(firmwareFile))
            {
                string errorTextKey;

                // Whether the file already existed is discarded.
                AddFirmware(ActiveFirmwareHandler, firmwareFile, out _);

                // Validation fills _preSelectedFirmware, which the dialog lists use as the
                // preselected entry; the error key is ignored.
                ActiveFirmwareHandler.IsValidFirmwareFile(firmwareFile, out _preSelectedFirmware,
                    out errorTextKey);
            }
        }

        /// <summary>
        ///     Add gui event handlers.
        /// </summary>
        private void AddGUIEventHandlers()
        {
            ((ISingleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).Connect += Connect;
            ((ISingleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).IsConnected += IsConnected;
        }

        /// <summary>
        ///     Remove gui event handlers.
        /// </summary>
        private void RemoveGUIEventHandlers()
        {
            ((ISingleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).Connect -= Connect;
            ((ISingleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).IsConnected -= IsConnected;
        } // RemoveGUIEventHandlers

        /// <summary>
        /// Runs each time a new active handler is set: the Connect button is enabled only when the
        /// handler knows its device type, and the previous repository is disposed before one is
        /// created for the new handler.
        /// </summary>
        protected override void OnActiveFirmwareHandlerSet()
        {
            base.OnActiveFirmwareHandlerSet();

            ((ISingleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).ConnectButt = ActiveFirmwareHandler.DeviceType != null;

            _repository?.Dispose();
            _repository = new FirmwareRepository(ActiveFirmwareHandler);

            // Every change to the repository content refreshes the dialog's firmware list, keeping
            // the same preselection.
            _repository.RepositoryContentChanged += (o, args) =>
            {
                FirmwareDownloaderGUI.SetGuiFirmwareInformationList(_repository.GetFirmwareFiles(), _preSelectedFirmware);
            };

            // Fills the list once right away, since the event fires only on later changes.
            FirmwareDownloaderGUI.SetGuiFirmwareInformationList(_repository.GetFirmwareFiles(), _preSelectedFirmware);

        }

        #endregion Non-public properties and methods

        #region Public methods

        /// <summary>
        /// The dialog is shown modally over the active window only when the active handler's
        /// BeforeDownload(true) returns true.
        /// </summary>
        public void Execute()
        {
            if (ActiveFirmwareHandler.BeforeDownload(true))
            {
                FirmwareDownloaderGUI.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);
            }
        }

        /// <summary>
        /// With no handlers there is nothing to connect, so neither base initialization nor the
        /// automatic connect runs.
        /// </summary>
        protected override void OnInitialized(object sender, EventArgs e)
        {
            if (FirmwareHandlers.Count == 0)
                return;

            try
            {
                base.OnInitialized(sender, e);

                // The connection starts as soon as the dialog is initialized, without waiting for
                // the Connect button.
                Connect(null, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     Handles the Connect event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Connect(object sender, EventArgs e)
        {
            // Handlers that already have a device connect directly; the others may first show
            // their BeforeConnectMessage. An error on one handler is reported and the loop goes on
            // with the next one.
            try
            {
                bool beforeConnectMessagesConfirmed = false;

                foreach (var firmwareHandler in FirmwareHandlers)
                {
                    try
                    {
                        if (firmwareHandler.Device != null)
                        {
                            AttachFirmwareConnectionHandler(firmwareHandler);
                            firmwareHandler.Connect();
                        }
                        else
                        {
                            string beforeConnectMessage = firmwareHandler.BeforeConnectMessage;

                            // The box is shown only while nothing has been confirmed and the
                            // message is not empty. Example: handlers A and B both have messages;
                            // pressing OK for A lets B connect without asking, while Cancel for A
                            // skips only A and B asks again.
                            if (beforeConnectMessagesConfirmed || string.IsNullOrEmpty(beforeConnectMessage)
                                || FirmwareDownloaderGUI.ShowMessageBox(
                                            Title,
                                            beforeConnectMessage,
                                            MsgBoxButtons.OKCancel,
                                            MsgBoxIcon.Information) == DialogViewResult.OK)
                            {
                                beforeConnectMessagesConfirmed = true;
                                AttachFirmwareConnectionHandler(firmwareHandler);
                                firmwareHandler.Connect();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        FirmwareDownloaderGUI.ShowMessageBox(
                            Title,
                            ServiceProvider.TransTable.Translate("ExceptionErrorMessageWithParam", ex.Message),
                            MsgBoxButtons.OK,
                            MsgBoxIcon.Error);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        ///     Handles the Download event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DownloadFirmware(object sender, FirmwareInformationEventArgs e)
        {
            // The base call sets e.FirmwareInformation to the active handler, which the two checks
            // below read for LastError.
            base.DownloadFirmware(sender, e);
            // The download goes on only when a firmware is loaded and the connected device accepts
            // it; an unconnected handler stops here without a message.
            if (!IsFirmwareLoaded(ActiveFirmwareHandler, e)
                || !IsFirmwareCompatible(ActiveFirmwareHandler, e))
                return;

            Download(ActiveFirmwareHandler.Device, e);
        }

        /// <summary>
        /// Connecting is checked across all handlers, while downloading below is checked on the
        /// active handler only.
        /// </summary>
        protected override bool IsConnecting()
        {
            return FirmwareHandlers != null && FirmwareHandlers.Any(firmwareHandler => firmwareHandler.IsConnecting);
        }

        protected override bool IsDownloading()
        {
            return ActiveFirmwareHandler != null && ActiveFirmwareHandler.IsDownloading;
        }

        /// <summary>
        /// Candidates are collected in a first pass and removed in a second, so FirmwareHandlers is
        /// not changed while it is being enumerated. Handlers that do not allow aborting a
        /// connection stay in the set.
        /// </summary>
        private void SetActiveFirmwareHandlerAfterSuccessfulConnection(IFirmwareHandler activeFirmwareHandler)
        {
            List<IFirmwareHandler> firmwareHandlersToRemove = new List<IFirmwareHandler>();

            foreach (var firmwareHandler in FirmwareHandlers)
            {
                if (activeFirmwareHandler != firmwareHandler)
                    firmwareHandlersToRemove.Add(firmwareHandler);
            }

            foreach (var firmwareHandler in firmwareHandlersToRemove)
            {
                if (activeFirmwareHandler != firmwareHandler && firmwareHandler.AbortConnectingAllowed)
                {
                    RemoveFirmwareHandler(firmwareHandler);
                }
            }

            ActiveFirmwareHandler = activeFirmwareHandler;
        }

        /// <summary>
        /// This method is called when the connection progress has finished.
        /// </summary>
        /// <param name="firmwareHandler">The firmware handler.</param>
        /// <param name="e">The event arguments.</param>
        protected override void ConnectionFinished(
            IFirmwareHandler firmwareHandler,
            FirmwareHandlerProgressEventArgs e)
        {
            // Base processing runs before the handler set is changed here.
            base.ConnectionFinished(firmwareHandler, e);

            // It can be that the repository is not set...
            if (_repository == null)
                _repository = new FirmwareRepository(firmwareHandler);

            if (firmwareHandler.IsConnected)
            {
                // The connected handler becomes active; the list then preselects the given file,
                // or else whatever the dialog currently has selected.
                SetActiveFirmwareHandlerAfterSuccessfulConnection(firmwareHandler);

                ((ISingleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).SetGuiFirmwareInformationList(_repository.GetFirmwareFiles(), _preSelectedFirmware ?? ((ISingleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).SelectedInfo);

                if (ShowMessages)
                {
                    SystemInstances.MessageService.DisplayMessage(false,
                        ServiceProvider.TransTable.Translate("SuccessfullyConnected", e.Device.DisplayName()),
                        ServiceProvider.TransTable.Translate("Information"),
                        MsgBoxButtons.OK,
                        MsgBoxIcon.Information);
                }
            }
            else
            {
                // A failed handler is dropped; when it was the last one, the set is rebuilt from
                // the stored parameters so that another attempt is possible.
                RemoveFirmwareHandler(firmwareHandler);

                if (FirmwareHandlers.Count == 0)
                {
                    if (ShowMessages)
                    {
                        SystemInstances.MessageService.DisplayMessage(false,
                            ServiceProvider.TransTable.Translate("NotConnected"),
                            "Information",
                            MsgBoxButtons.OK,
                            MsgBoxIcon.Information);
                    }
                    InitializeFirmwareHandlers();
                }
            }

            // If actionOK and download, download it...
            if (e.Action == DeviceActions.CheckOK && DownloadImmediatly)
                Download(firmwareHandler.Device, null);
        }

        /// <summary>
        /// This method is called when the firmware download has been finished to create the firmware download report.
        /// </summary>
        /// <param name="firmwareHandler">The firmware handler.</param>
        /// <param name="e">The event arguments.</param>
        protected override void OnFirmwareDownloadFinished(
            IFirmwareHandler firmwareHandler,
            FirmwareHandlerProgressEventArgs e)
        {
            // A successful download reports the handler's Version with an empty message, while an
            // error or a failed check reports the device's SWVersion (or empty) together with the
            // action message.
            base.OnFirmwareDownloadFinished(firmwareHandler, e);

            if (e.Action == DeviceActions.EndFirmwareDownload)
            {
                ShowReport(new DownloadReportParams(ServiceProvider, ActiveFirmwareHandler.Data.Name,
                                    ActiveFirmwareHandler.Version, string.Empty, ActiveFirmwareHandler.DisableFirmwareCheckOnDownload));

                RemoveFirmwareHandlers();
            }
            else if (e.Action == DeviceActions.ErrorDownloading || e.Action == DeviceActions.CheckNotOK)
            {
                ShowReport(new DownloadReportParams(ServiceProvider, ActiveFirmwareHandler.Data.Name,
                    ActiveFirmwareHandler.Device != null ? ActiveFirmwareHandler.Device.SWVersion : string.Empty,
                    e.ActionMessage, ActiveFirmwareHandler.DisableFirmwareCheckOnDownload));

                RemoveFirmwareHandlers();
            }
            // Handlers are recreated after every finished download, whatever its result.
            InitializeFirmwareHandlers();
        }

        /// <summary>
        /// Answers the dialog's query from the active handler only.
        /// </summary>
        private void IsConnected(object sender, StateEventArgs e)
        {
            e.State = ActiveFirmwareHandler.IsConnected;
        }

        /// <summary>
        /// The report is built for the device type when no device was scanned, otherwise for the
        /// device; any failure is shown in a message box.
        /// </summary>
        private void ShowReport(DownloadReportParams downloadParams)
        {
            try
            {
                if (ActiveFirmwareHandler.Device == null)
                {
                    new ReportManager(ServiceProvider, ActiveFirmwareHandler.DeviceType)
                    {
                        ConsoleMode = false,
                        Silent = false
                    }.ShowHTMLReport(downloadParams, null, null);
                }
                else
                {
                    new ReportManager(ServiceProvider, ActiveFirmwareHandler.Device)
                    {
                        ConsoleMode = false,
                        Silent = false
                    }.ShowHTMLReport(downloadParams, null, null);
                }
            }
            catch (Exception ex)
            {
                string errMsg = $"{ServiceProvider.TransTable.Translate("Error or showing the firmware download report.")}{Environment.NewLine}{ex.Message}";
                FirmwareDownloaderGUI.ShowMessageBox(Title, errMsg, MsgBoxButtons.OK, MsgBoxIcon.Error);
            }
        }


        /// <summary>
        /// A device passed in replaces the active handler's device when it differs.
        /// </summary>
        private void Download(ScanInformationVar scanInformationVar, FirmwareInformationEventArgs e)
        {
            // If we have scan information, but the device is not set, set it.
            if (scanInformationVar != null && (ActiveFirmwareHandler.Device == null || ActiveFirmwareHandler.Device != scanInformationVar))
                ActiveFirmwareHandler.Device = scanInformationVar;

            if (ActiveFirmwareHandler.IsConnected)
            {
                try
                {
                    // The progress handler is attached before the transfer starts and detached
                    // again when DownloadFirmware returns false or throws.
                    AttachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);

                    bool progressStarted = ActiveFirmwareHandler.DownloadFirmware();

                    if (!progressStarted)
                    {
                        DetachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);
                    }
                }
                catch (Exception ex)
                {
                    var errMsg = $"{ServiceProvider.TransTable.Translate("The passed firmware file ({0}) is not valid!", ActiveFirmwareHandler.Data)}{Environment.NewLine}";
                    errMsg += $"{ServiceProvider.TransTable.Translate("ExceptionErrorMessageWithParam", ex.Message)}";

                    DetachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);
                    // The exception text is shown together with the file message.
                    FirmwareDownloaderGUI.ShowMessageBox(
                        Title,
                        errMsg,
                        MsgBoxButtons.OK,
                        MsgBoxIcon.Error);
                }
            }
            else if (ActiveFirmwareHandler.Device != null)   // Check if it could be connected...
                Connect(null, null);
        }
        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public override void Dispose()
        {
            // Base disposal runs first, then all handlers are removed and the active handler is
            // disposed.
            base.Dispose();

            RemoveFirmwareHandlers();

            ((IDisposable)ActiveFirmwareHandler)?.Dispose();

            // The repository is cleared after disposal, so a second Dispose skips it.
            if (_repository == null)
                return;
            _repository.Dispose();
            _repository = null;
        }

        #endregion Public methods
    }
}
