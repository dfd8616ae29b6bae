/*
 * Firmware handler that drives a firmware manager created by reflection on first use, and turns
 * the manager's results into the host's progress events, message boxes and load states. The usual
 * order is to load a file (InnerLoadFirmware) and then connect: Connect runs InnerConnect, which
 * sets Device and FirmwareFileLoadState. A port can then be chosen (BeforeDownload) before the
 * download (InnerDownloadFirmware), which only proceeds in the FirmwareFileMatch state. Manager
 * progress is relayed through FirmwareManagerOnProgress, which also writes console output in
 * ConsoleMode. Dispose releases the manager, and the next access to FirmwareManager creates a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.FirmwareInterfaces.CPX;
using Zallevia.Scan.CIX.Devices;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using IFirmwareManager = Zallevia.FirmwareInterfaces.CIX.IFirmwareManager;

namespace Zallevia.Scan.CIX.Firmware
{
    public class FirmwareHandler : FirmwareHandlerBase
    {
        /// <summary>
        /// Backing field for the lazy FirmwareManager property; it stays null until first access
        /// and becomes null again after Dispose.
        /// </summary>
        private IFirmwareManager firmwareManager;
        /// <summary>
        /// Set once moving the console cursor throws, so later progress updates skip the cursor
        /// move.
        /// </summary>
        private bool _testmode;

        public override Guid ID => new Guid("{06E7504D-7FD7-49C0-BAD4-EB0A3F178CE8}");

        public FirmwareHandler(string firmwareFileExtension)
            : base(firmwareFileExtension)
        {
        }

        /// <summary>
        /// Created on first access from an assembly-qualified type name. If the type can't be
        /// resolved, the field stays null, null is returned, and creation is tried again on the
        /// next access. A new manager first gets the service provider if it is an IEditorService,
        /// then the progress handler, then the current language.
        /// </summary>
        private IFirmwareManager FirmwareManager
        {
            get
            {
                if (firmwareManager == null)
                {
                    var firmwareType = Type.GetType("Zallevia.Firmware.CIX.FirmwareManager, Zallevia.Firmware.CIX");
                    if (firmwareType != null)
                    {
                        firmwareManager = (IFirmwareManager)Activator.CreateInstance(firmwareType);

                        var serviceCapable = firmwareManager as IEditorService;
                        if (serviceCapable != null)
                            serviceCapable.ServiceProvider = ServiceProvider;

                        firmwareManager.Progress += FirmwareManagerOnProgress;
                        SetFirmwareManagerLanguage();
                    }
                }

                return firmwareManager;
            }
        }

        private void SetFirmwareManagerLanguage()
        {
            // Does nothing until both the manager and a service provider exist. It is called from
            // both the getter and the setter, so the language is set whichever of the two exists
            // last.
            if (firmwareManager != null && ServiceProvider != null)
                firmwareManager.Language = ServiceProvider.TransTable.CurrentLanguageName;
        }

        public override IEditorServiceProvider ServiceProvider
        {
            get => base.ServiceProvider;
            set
            {
                base.ServiceProvider = value;
                SetFirmwareManagerLanguage();
            }
        }

        /// <summary>
        /// The field is nulled after disposing so a later access builds a new manager instead of
        /// using the disposed one.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (firmwareManager != null)
            {
                firmwareManager.Dispose();
                firmwareManager = null;
            }

            base.Dispose(disposing);
        }

        private void FirmwareManagerOnProgress(object sender, FirmwareManagerProgressEventArgs e)
        {
            // The manager's action code is cast directly, so its values must match DeviceActions.
            var action = (DeviceActions)e.Action;
            var actionMessage = Translate(e.ActionMessage);

            // ReSharper disable once SwitchStatementMissingSomeCases
            switch (action)
            {
                case DeviceActions.ErrorDownloading:
                    // The error text is the translated message followed by each of the manager's
                    // log messages, one per line.
                    var sb = new StringBuilder();
                    if (!actionMessage.IsNullOrEmpty())
                        sb.Append(actionMessage).Append("\n");

                    foreach (var message in firmwareManager.GetLogMessages())
                        sb.Append(message).Append('\n');

                    actionMessage = sb.ToString();

                    // Ends the in-place progress line on the console before the message is shown.
                    if (ConsoleMode)
                        Console.Write('\n');

                    SystemInstances.MessageService.DisplayMessage(Silent,
                                                                  actionMessage,
                                                                  SystemInstances.ViewInfo.ActiveWindowText,
                                                                  MsgBoxButtons.OK,
                                                                  MsgBoxIcon.Exclamation,
                                                                  MsgBoxDefaultButton.Button1,
                                                                  DialogViewResult.Yes);
                    break;
                case DeviceActions.FirmwareDownload:
                    if (ConsoleMode)
                    {
                        try
                        {
                            // Resetting the cursor makes each update overwrite the same console
                            // line. The first exception turns this off for the rest of the
                            // handler's life.
                            if (!_testmode)
                                Console.CursorLeft = 0;
                        }
                        catch (Exception)
                        {
                            _testmode = true;
                        }

                        // Progress is a fraction: 0.456 prints Overall: 45 because the cast
                        // truncates. The trailing spaces clear leftover digits from a longer
                        // earlier value.
                        Console.Write("Overall: {0}    ", (int)(e.Progress * 100.0));
                    }

                    break;
                case DeviceActions.EndFirmwareDownload:
                    if (ConsoleMode)
                        Console.Write('\n');

                    break;
            }

            // Every manager event is forwarded, with the same value passed in both progress
            // arguments.
            OnProgress(new FirmwareHandlerProgressEventArgs(Device, e.Progress, e.Progress, actionMessage, action));

            // An error is followed by a second NotConnected event, so listeners treat the device
            // as disconnected.
            if (action == DeviceActions.ErrorDownloading)
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, e.Progress, e.Progress, actionMessage, DeviceActions.NotConnected));
        }

        public override bool AbortConnectingAllowed => true;

        protected override void OnDeviceTypeSet()
        {
            // Keeps the loaded firmware in line with the last file used for this device type.
            var fwFilePath = GetLastAccessedFirmwareFile(DeviceType);

            var loadedFile = Data as FileDataReader;
            // Because && binds tighter than ||, this reloads when nothing is loaded or when a file
            // reader with a different path is loaded. Data from any other reader type is kept. The
            // reload reads the header only.
            if (Data == null || loadedFile != null && fwFilePath != loadedFile.Path)
                this.LoadFirmware(new FileDataReader(fwFilePath), true);
        }

        public override string BeforeConnectMessage => string.Empty;

        public override string LongReleaseDescription => FirmwareManager.GetReleaseDescription();

        public override string ShortReleaseDescription => FirmwareManager.GetReleaseDescription();

        public override DateTime ReleaseDate => FirmwareManager.GetReleaseDate();

        /// <summary>
        /// The invariant culture keeps the version string the same in every locale.
        /// </summary>
        public override string Version => FirmwareManager.GetReleaseSWRevision().ToString(CultureInfo.InvariantCulture);

        public override Dictionary<string, object> GetDeviceInformation(string language)
        {
            var deviceInformation = FirmwareManager.GetDeviceInformation();
            return GetTranslatedDeviceInformation(deviceInformation, language);
        }

        public override bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate,
            out string shortReleaseInformation, out string longReleaseInformation, string language)
        {
            // This uses the lazy property, so the manager is created on demand if needed.
            FirmwareManager.GetFirmwareInformation(informations, out releaseDate,
                out shortReleaseInformation, out longReleaseInformation, language);

            return true;
        }

        protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
        {
            // Data is cleared first so a failed load never leaves the previous firmware in place.
            // On failure, LastError holds the manager's raw message when there is no service
            // provider, and otherwise a translated message that includes the reader and that
            // error.
            Data = null;

            if (!FirmwareManager.LoadFirmware(fwData, headerOnly))
            {
                FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
                LastError = ServiceProvider == null
                    ? FirmwareManager.LastError
                    : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwData, FirmwareManager.LastError);
                Data = null;
            }
            else
            {
                FirmwareFileLoadState = FirmwareLoadState.FirmwareFileLoaded;
                Data = fwData;
            }
        }

        public override bool IsFirmwareCompatible()
        {
            // The check runs only when a device is connected, firmware is loaded and checking is
            // not disabled; in every other case the firmware counts as compatible.
            if (FirmwareManager.DeviceIsConnected && FirmwareManager.FirmwareIsLoaded &&
                !DisableFirmwareCheckOnDownload)
                return FirmwareManager.CheckFirmware();

            return true;
        }

        /// <summary>
        /// Hides the base property with a typed view. The getter casts, so reading it throws
        /// InvalidCastException when the device type isn't a DeviceBase.
        /// </summary>
        public new DeviceBase DeviceType
        {
            get { return (DeviceBase)base.DeviceType; }
            set { base.DeviceType = value; }
        }

        #region FwHandler Connect

        public override void Connect()
        {
            base.Connect();
            // The actual connect runs through the dispatcher, which is passed its own
            // InvokeRequired flag.
            SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(InnerConnect), SystemInstances.Dispatcher.InvokeRequired);
        }

        private void InnerConnect()
        {
            IDeviceVersion deviceVersion;
            IModuleInfo moduleInfo;
            var success = false;

            // BeginConnection is raised before the attempt, and exactly one of CheckOK or
            // NotConnected is raised after it, so listeners always get a closing event.
            OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, string.Empty, DeviceActions.BeginConnection));

            switch (FirmwareManager.Connect(ActiveInterface.Name, DisableFirmwareCheckOnDownload, DeviceType.HardwareTypeName,
                                            DeviceType.Code, DeviceType.SubCode, out deviceVersion, out moduleInfo))
            {
                case FirmwareInterfaces.CIX.ConnectError.NoError:
                    var protocolName = DeviceType.ProtocolName;
                    // A protocol mismatch is accepted only when the device reports Bootloader as
                    // its OS version; any other mismatch shows an invalid-device message and
                    // fails.
                    if (protocolName == deviceVersion.ProtocolName || deviceVersion.OSVersion == "Bootloader")
                    {
                        Device = new DeviceInformationVar(DeviceType, deviceVersion);

                        // In the bootloader, name and type are shown as a dash and no serial
                        // number is read from moduleInfo.
                        if (deviceVersion.OSVersion == "Bootloader")
                            Device.DeviceName = Device.DeviceType = "-";
                        else
                            Device.SerialNumber = moduleInfo.SerialNumber.ToString(CultureInfo.InvariantCulture);

                        // The compatibility check runs after Device is set; a failed check lowers
                        // the state, so InnerDownloadFirmware will refuse.
                        this.FirmwareFileLoadState = IsFirmwareCompatible()
                                                         ? FirmwareLoadState.FirmwareFileMatch
                                                         : FirmwareLoadState.FirmwareFileNotLoaded;

                        success = true;
                    }
                    else
                    {
                        SystemInstances.MessageService.DisplayMessage(Silent, string.Format(Translate("Invalid device '{0}'!"), deviceVersion.ProtocolName),
                                            SystemInstances.ViewInfo.ActiveWindowText,
                                            MsgBoxButtons.OK, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button1, DialogViewResult.Yes);
                    }
                    break;
                case FirmwareInterfaces.CIX.ConnectError.FirmwareMismatch:
                    // Success here needs a non-empty error text and a Yes answer; the last
                    // argument is Yes in console mode and No otherwise. With an empty error text,
                    // the connect fails without a prompt.
                    if (!FirmwareManager.LastError.IsNullOrEmpty())
                        success = SystemInstances.MessageService.DisplayMessage(Silent, FirmwareManager.LastError,
                                                                SystemInstances.ViewInfo.ActiveWindowText,
                                                                MsgBoxButtons.YesNo, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button1,
                                                                ConsoleMode ? DialogViewResult.Yes : DialogViewResult.No) == DialogViewResult.Yes;

                    if (success)
                    {
                        // Accepting the mismatch sets the match state directly, without the
                        // compatibility check.
                        this.FirmwareFileLoadState = FirmwareLoadState.FirmwareFileMatch;

                        Device = new DeviceInformationVar(DeviceType, deviceVersion);
                        Device.DeviceName = Device.DeviceType = "-";
                    }
                    break;

                default:
                    // Any other connect result shows the manager's error and leaves success false.
                    SystemInstances.MessageService.DisplayMessage(Silent, FirmwareManager.LastError,
                                                SystemInstances.ViewInfo.ActiveWindowText,
                                                MsgBoxButtons.OK, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button1, DialogViewResult.OK);
                    break;
            }

            if (success)
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, string.Empty, DeviceActions.CheckOK));
            else
                OnProgress(new FirmwareHandlerProgressEventArgs(null, 0, 0, FirmwareManager.LastError, DeviceActions.NotConnected));
        }

        /// <summary>
        /// Needs a non-null ServiceProvider; an empty translation falls back to the input text.
        /// </summary>
        private string Translate(string text)
        {
            var translated = ServiceProvider.TransTable.Translate(text);
            if (translated.IsNullOrEmpty())
                translated = text;

            return translated;
        }

        protected override bool InnerDownloadFirmware()
        {
            // Download needs the match state set during connect; otherwise the translated error is
            // stored and shown, and false is returned.
            if (this.FirmwareFileLoadState != FirmwareLoadState.FirmwareFileMatch)
            {
                LastError = ServiceProvider.TransTable.Translate("NoSuitableFirmwareFound");
                SystemInstances.MessageService.DisplayMessage(Silent, LastError, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, MsgBoxIcon.Exclamation, DialogViewResult.Yes);
                return false;
            }

            // The confirmation's default is the second button, and the last argument is Yes.
            var result = SystemInstances.MessageService.DisplayMessage(Silent,
                DeviceType.GetMessageBeforeFirmwareDownload(ServiceProvider.TransTable, Data.Name, Device.DisplayName()),
                SystemInstances.ViewInfo.ActiveWindowText,
                MsgBoxButtons.YesNo,
                DeviceType.GetFirmwareDownloadMessageIcon(), MsgBoxDefaultButton.Button2, DialogViewResult.Yes);

            if (result == DialogViewResult.Yes)
            {
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, string.Empty, DeviceActions.StartFirmwareDownload));
                // If BeginDownload fails, ErrorDownloading is raised with the translated manager
                // error and false is returned.
                if (!FirmwareManager.BeginDownload())
                {
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, Translate(FirmwareManager.LastError), DeviceActions.ErrorDownloading));
                    return false;
                }
            }
            return true;
        }

        public override bool CanLoadHeaderOnly => true;

        public override bool BeforeDownload(bool showDownloadWarning)
        {
            // An RS232 interface that is already active needs no port choice.
            if (ActiveInterface is RS232Interface)
                return true;

            // The port dialog needs a window, so console mode fails here.
            if (ConsoleMode)
            {
                Console.WriteLine("Interface selection not possible in Console Mode");
                return false;
            }

            var interfaceTypes = DeviceType.FirmwareDownloadInterfaceTypes;
            // Only the first download interface type is offered; the assertion runs only in debug
            // builds.
            System.Diagnostics.Debug.Assert(interfaceTypes.Count > 0);
            var interfaceType = interfaceTypes[0];
            var availableInterfaces = interfaceType.LocalInterfaces;

            if (availableInterfaces.Count == 0)
            {
                SystemInstances.MessageService.DisplayMessage(Translate("No ports available - download not possible"), Translate("Error"), MsgBoxButtons.OK);
                return false;
            }
            var form = new ComPortSelection(ServiceProvider, interfaceType, DialogStartPosition.CenterParent);
            var result = form.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);
            // The selected port is stored even when the dialog is cancelled; the result is true
            // only for OK with a port selected.
            ActiveInterface = form.SelectedComPort;

            return result == DialogViewResult.OK && ActiveInterface != null;
        }

        #endregion
    }
}
