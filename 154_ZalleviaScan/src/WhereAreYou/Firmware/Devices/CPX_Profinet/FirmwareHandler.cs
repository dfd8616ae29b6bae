/*
 * Runs firmware download for WAY-discovered devices through a device-specific firmware manager,
 * found by reflection from the device type's hardware type name. Setting the device type creates
 * that manager once and loads the last accessed firmware file for the type. Connect fills the
 * device's software version, hardware version and serial number, then checks the loaded file
 * against the device. InnerDownloadFirmware asks for confirmation and starts an asynchronous
 * download, and DownloadFirmwareProgess turns the manager's numbered states into progress events,
 * console output and a final message. Most members call firmwareManager without a null check, so
 * OnDeviceTypeSet must have run first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.FirmwareInterfaces.Profinet;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet
{
    public class FirmwareHandler : FirmwareHandlerBase
    {
        /// <summary>
        /// Last download state already printed to the console; InnerDownloadFirmware resets it to
        /// -1 so the first state above 2 always prints its heading.
        /// </summary>
        private int lastState;
        /// <summary>
        /// Created lazily by LoadFirmwareManager. It stays null until the device type is set or
        /// when no matching type is found, and only the release properties and Dispose check for
        /// null.
        /// </summary>
        private IFirmwareManager firmwareManager;

        /// <summary>
        /// আইডি
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{A3F88974-6CCA-42CA-8F9B-4D1F60BE727C}"); }
        }

        /// <summary>
        /// Abbrechen des Verbindungsaufbaus möglich.
        /// </summary>
        public override bool AbortConnectingAllowed
        {
            get { return false; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler"/> class.
        /// </summary>
        /// <param name="firmwareFileExtension">Firmware-Dateierweiterung</param>
        public FirmwareHandler(string firmwareFileExtension)
            : base(firmwareFileExtension)
        {
        }

        /// <summary>
        /// Kurze Firmwarebeschreibung
        /// </summary>
        public override string ShortReleaseDescription
        {
            // The short and long descriptions both come from GetReleaseDescription, so they are
            // the same text; without a manager both are empty.
            get { return firmwareManager != null ? firmwareManager.GetReleaseDescription() : ""; }
        }

        /// <summary>
        /// Lange Firmwarebeschreibung
        /// </summary>
        public override string LongReleaseDescription
        {
            get { return firmwareManager != null ? firmwareManager.GetReleaseDescription() : ""; }
        }

        /// <summary>
        /// Datum des Firmware-Releases
        /// </summary>
        public override DateTime ReleaseDate
        {
            // DateTime.MinValue stands for no manager. Otherwise the manager's release date goes
            // through Convert.ToDateTime.
            get { return firmwareManager != null ? Convert.ToDateTime(firmwareManager.GetReleaseDate()) : DateTime.MinValue; }
        }

        /// <summary>
        /// Version/Build der Firmware
        /// </summary>
        public override string Version
        {
            // Without a manager the version reads "0". Otherwise the manager's software revision
            // is formatted with the invariant culture, so the text does not depend on the user's
            // locale.
            get { return firmwareManager != null ? firmwareManager.GetReleaseSWRevision().ToString(CultureInfo.InvariantCulture) : "0"; }
        }

        /// <summary>
        /// Lädt FirmwareManager für den entsprechenden Gerätetyp
        /// </summary>
        private void LoadFirmwareManager()
        {
            // The guard makes creation happen once per instance, so a later device type change
            // keeps the first manager.
            if (firmwareManager == null)
            {
                // Hyphens in the hardware type name become underscores for the namespace, while
                // the assembly name keeps them. For example, "CPX-AP-I-CCB" resolves
                // "Zallevia.Firmware.CPX_AP_I_CCB.FirmwareManager, Zallevia.Firmware.CPX-AP-I-CCB".
                var hardwareTypeName = DeviceType.HardwareTypeName.Replace('-', '_');
                // The one-string overload of Type.GetType returns null rather than throwing when
                // the assembly or type cannot be found.
                var type = Type.GetType(string.Format("Zallevia.Firmware.{0}.FirmwareManager, Zallevia.Firmware.{1}", hardwareTypeName, DeviceType.HardwareTypeName));
                // When the type is missing, firmwareManager stays null and the release properties
                // fall back to their defaults.
                if (type != null)
                {
                    // Activator.CreateInstance needs a public parameterless constructor on the
                    // resolved type, and the cast fails if the type does not implement
                    // IFirmwareManager.
                    firmwareManager = (IFirmwareManager)Activator.CreateInstance(type);
                    // Without a service provider the language defaults to "EN"; otherwise the
                    // translation table's current language is used.
                    firmwareManager.Language = ServiceProvider == null ? "EN" : ServiceProvider.TransTable.CurrentLanguageName;

                    // The service provider is handed over only to managers that also implement
                    // IEditorService; other managers work without it.
                    IEditorService editorService = firmwareManager as IEditorService;
                    if (editorService != null)
                        editorService.ServiceProvider = ServiceProvider;

                    firmwareManager.Language = ServiceProvider == null ? "EN" : ServiceProvider.TransTable.CurrentLanguageName;
                }
            }
        }

        /// <summary>
        /// Gibt alle verfügbaren Informationen über das zu bedienende Device zurück
        /// </summary>
        /// <example>Modelclass, Hardwarerevision, Zallevia-Modelclass, ...</example>
        public override Dictionary<string, object> GetDeviceInformation(string language)
        {
            // The manager's raw dictionary is passed through the base class translation for the
            // requested language.
            return GetTranslatedDeviceInformation(firmwareManager.GetDeviceInformation(), language);
        }

        /// <summary>
        ///	Wird aufgerufen, nachdem das Gerät festgelegt wurde.
        /// </summary>
        protected override void OnDeviceSet()
        {
            // Debug.Assert is compiled only into debug builds, so release builds do not check the
            // device type here.
            Debug.Assert(Device is WAYInformationVar);
        }

        protected override void OnDeviceTypeSet()
        {
            // The manager must exist before loading, because InnerLoadFirmware calls
            // firmwareManager.LoadFirmware.
            LoadFirmwareManager();

            // The file last used for this device type is reloaded with the flag set to true,
            // matching the header-only loading that InnerDownloadFirmware later completes with
            // ReloadFirmware(false).
            var firmwareFile = GetLastAccessedFirmwareFile(DeviceType);

            LoadFirmware(new FileDataReader(firmwareFile), true);
        }

        /// <summary>
        /// Verbindungsaufbau zum Gerät.
        /// </summary>
        public override void Connect()
        {
            // The base class connect runs first, then this class reports the start of the
            // connection with progress 0 of 0.
            base.Connect();

            OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, ServiceProvider.TransTable.Translate("Waiting for device connection ..."), DeviceActions.BeginConnection));

            Zallevia.FirmwareInterfaces.ICPXDeviceInformation devInfo;

            int res;
            try
            {
                // The manager reports success as 0 and fills devInfo; any other value is an error
                // code handled in the else branch.
                res = firmwareManager.Connect(Device.Address, DisableFirmwareCheckOnDownload, out devInfo);
            }
            catch (Exception ex)
            {
                // The exception message is inserted into the translated connection failure text,
                // which is used both for the progress event and the dialog.
                var errorText = ServiceProvider.TransTable.Translate("DeviceConnectionFailedWithParam", ex.Message);
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, errorText, DeviceActions.NotConnected));
                SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly,
                                                              errorText,
                                                              SystemInstances.ViewInfo.ActiveWindowText,
                                                              MsgBoxButtons.OK,
                                                              MsgBoxIcon.Error,
                                                              DialogViewResult.OK);
                // The early return leaves LastError unchanged; LastError is set only on the
                // non-zero result path.
                return;
            }

            // On success the device fields are updated from devInfo before the compatibility
            // check, so the check runs against a device that reports itself as connected.
            if (res == 0)
            {
                // Verbindung zum Gerät wurde hergestellt
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.Connected));
                try
                {
                    // Revisions are formatted with the invariant culture so the stored version
                    // strings do not depend on the user's locale.
                    Device.SWVersion = devInfo.SWRevision.ToString(CultureInfo.InvariantCulture);
                    Device.HWVersion = devInfo.HWRevision.ToString(CultureInfo.InvariantCulture);
                    Device.SerialNumber = devInfo.DisplaySerialNumber;
                    // The compatibility check runs only after the device is connected, because
                    // IsFirmwareCompatible returns true while not connected. Without loaded
                    // firmware the load state is kept.
                    FirmwareFileLoadState =
                        !firmwareManager.FirmwareIsLoaded ? FirmwareFileLoadState :
                        IsFirmwareCompatible() ?
                             FirmwareLoadState.Ok :
                             FirmwareLoadState.FileNotFitingTheDevice;
                    // A second event with CheckOK follows the Connected event, once the device
                    // data and the load state are in place.
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.CheckOK));

                    var description = ServiceProvider.TransTable.Translate("SuccessfullyConnected", Device.DisplayName());
                    SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly,
                                                                      description,
                                                                      SystemInstances.ViewInfo.ActiveWindowText,
                                                                      MsgBoxButtons.OK,
                                                                      MsgBoxIcon.Information,
                                                                      DialogViewResult.OK);
                }
                catch (Exception)
                {
                    // Any exception while reading devInfo or checking the firmware ends up here.
                    // The Connected event has already been sent, so only CheckNotOK and an
                    // information dialog follow.
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, ServiceProvider.TransTable.Translate("DeviceInformationWrong"), DeviceActions.CheckNotOK));
                    SystemInstances.MessageService.DisplayMessage(Silent,
                                                                  ServiceProvider.TransTable.Translate("DeviceInformationWrong"),
                                                                  SystemInstances.ViewInfo.ActiveWindowText,
                                                                  MsgBoxButtons.OK,
                                                                  MsgBoxIcon.Information,
                                                                  DialogViewResult.OK);
                }
            }
            else
            {
                // es gab ein Fehler
                string errorText;
                // Each known code gets a fixed text, and Int32.MinValue takes the manager's
                // LastError. An unlisted code such as -3 yields "Unknown error -3".
                switch (res)
                {
                    case Int32.MinValue:
                        errorText = "Internal error: " + firmwareManager.LastError + ".";
                        break;

                    case -15:
                        errorText = "Some communication error occured.";
                        break;

                    case -14:
                        errorText = "The socket is open.";
                        break;

                    case -10:
                        errorText = "Failed to load CPX_CI.dll.";
                        break;

                    default:
                        errorText = String.Format("Unknown error {0}", res);
                        break;
                }

                // The error text is wrapped in the translated ConnectionError message and kept in
                // LastError for callers.
                LastError = ServiceProvider.TransTable.Translate("ConnectionError", errorText);
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, LastError, DeviceActions.NotConnected));
                SystemInstances.MessageService.DisplayMessage(Silent,
                                                              LastError,
                                                              SystemInstances.ViewInfo.ActiveWindowText,
                                                              MsgBoxButtons.OK,
                                                              MsgBoxIcon.Information,
                                                              DialogViewResult.Cancel);
            }
        }

        /// <summary>
        /// Baut Verbindung zum Gerät auf ohne neustart.
        /// </summary>
        /// <remarks>
        /// Synchronous version
        /// </remarks>
        public override void ConnectWithoutRebootSync()
        {
            // There is no separate no-reboot path; this simply runs the normal synchronous
            // connect.
            ConnectSync();
        }

        /// <summary>
        /// Informationen über die Firmware aus den DeviceInformations auslesen.
        /// </summary>
        /// <param name="informations">Geräteinformationen</param>
        /// <param name="releaseDate">Release Date (out) </param>
        /// <param name="shortReleaseInformation">Short Release Information (out)</param>
        /// <param name="longReleaseInformation">Long Release Information (out)</param>
        /// <param name="language">Sprache, in der die Release Informationen zurück gegeben werden soll</param>
        /// <returns>Firmwareinformationen konnten ausgelesen werden</returns>
        public override bool TryGetFirmwareInformation(Dictionary<string, object> informations,
                                                       out DateTime releaseDate,
                                                       out string shortReleaseInformation,
                                                       out string longReleaseInformation,
                                                       string language)
        {
            // The result is always true, and the out values are whatever the manager sets.
            firmwareManager.GetFirmwareInformation(informations,
                                                   out releaseDate,
                                                   out shortReleaseInformation,
                                                   out longReleaseInformation,
                                                   language);
            return true;
        }

        /// <summary>
        /// Prüft, ob die geladene Firmware mit dem Gerät kompatibel ist
        /// </summary>
        public override bool IsFirmwareCompatible()
        {
            // All three conditions must hold for a real check. A disconnected device, a missing
            // firmware file or a disabled check each make the method return true.
            if (firmwareManager.DeviceIsConnected &&
                firmwareManager.FirmwareIsLoaded &&
                !DisableFirmwareCheckOnDownload)
                return firmwareManager.CheckFirmware();
            
            return true;
        }

        /// <summary>
        /// Lädt Daten, die einen FirmwareHandler konstruieren.
        /// </summary>
        /// <param name="fwData">Datenquelle</param>
        /// <param name="headerOnly">Nur header lesen (wenn moeglich)</param>
        /// <exception cref="System.IO.IOException">Es trat ein Fehler beim Laden der Firmware auf.</exception>
        protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
        {
            // The manager parses the data; its boolean result decides between keeping the data and
            // marking a loading error.
            if (firmwareManager.LoadFirmware(fwData, headerOnly))
            {
                // Data is kept only on success, so later steps such as the download confirmation
                // can read Data.Name.
                Data = fwData;
                // A file loaded while the device is connected is checked against it at once, as Connect does for a file
                // loaded before (the container's compatibility check connects first, then loads each file).
                FirmwareFileLoadState = !firmwareManager.DeviceIsConnected ? FirmwareLoadState.FirmwareFileLoaded :
                    IsFirmwareCompatible() ? FirmwareLoadState.Ok : FirmwareLoadState.FileNotFitingTheDevice;
            }
            else
            {
                // On failure Data is cleared and the state becomes OtherLoadingError, regardless
                // of whether the device is connected.
                Data = null;
                FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
            }
        }

        /// <summary>
        /// Reporting true lets callers load only the header first; the full image is then fetched
        /// in InnerDownloadFirmware.
        /// </summary>
        public override bool CanLoadHeaderOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Führt den Firmwaredownload auf das Gerät durch.
        /// </summary>
        /// <returns>War der Firmwaredownload erfolgreich</returns>
        protected override bool InnerDownloadFirmware()
        {
            // The image itself is needed now (the files are first loaded header only), as the other handlers do.
            if (HeaderOnlyLoaded)
                ReloadFirmware(false);
            // The check runs again on the fully loaded image, because the file may have changed or
            // been only partly read before.
            if (!IsFirmwareCompatible())
            {
                // On an incompatible file the method shows an error, reports ErrorDownloading and
                // returns false without starting anything.
                LastError = ServiceProvider.TransTable.Translate("NoSuitableFirmwareFound");
                SystemInstances.MessageService.DisplayMessage(Silent,
                                                              LastError,
                                                              SystemInstances.ViewInfo.ActiveWindowText,
                                                              MsgBoxButtons.OK,
                                                              MsgBoxIcon.Error,
                                                              DialogViewResult.OK);
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, LastError, Zallevia.Scan.Firmware.DeviceActions.ErrorDownloading));
                return false;
            }

            // MsgBoxDefaultButton.Button2 makes Cancel the default of the OK/Cancel pair, so an
            // accidental Enter does not start the download.
            var res = SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly,
                                                                    DeviceType.GetMessageBeforeFirmwareDownload(ServiceProvider.TransTable, Data.Name, Device.DisplayName()),
                                                                    SystemInstances.ViewInfo.ActiveWindowText,
                                                                    MsgBoxButtons.OKCancel,
                                                                    DeviceType.GetFirmwareDownloadMessageIcon(),
                                                                    MsgBoxDefaultButton.Button2,
                                                                    DialogViewResult.OK);
            // Only an OK result starts the download. BeginDownload is asynchronous, so the method
            // returns before the download ends, and the outcome arrives through
            // DownloadFirmwareProgess.
            if (res == DialogViewResult.OK)
            {
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, "Starting download", DeviceActions.StartFirmwareDownload));
                // The handler is detached first, so a second download on the same instance
                // receives each progress event once.
                firmwareManager.Progress -= DownloadFirmwareProgess;
                firmwareManager.Progress += DownloadFirmwareProgess;
                // With -1 the first console state always differs from lastState, so its heading is
                // printed.
                lastState = -1;
                firmwareManager.BeginDownload();
            }
            return true;
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        public override void Dispose(bool disposing)
        {
            // The manager may never have been created when no device type was set or no type was
            // found, hence the null check.
            if (firmwareManager != null)
            {
                firmwareManager.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Dieser Event Handler wird nach jeden Datenpaket, das zum Gerät gesendet worden ist ausgelöst.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="eventArgs">EventArgs</param>
        private void DownloadFirmwareProgess(object sender, Zallevia.FirmwareInterfaces.CPX.FirmwareManagerProgressEventArgs eventArgs)
        {
            // The cast throws InvalidCastException if the manager raises progress with any other
            // event args type.
            var e = (FirmwareManagerEventArgs)eventArgs;
            // States 0 to 2 share the first quarter, and each later state adds a quarter. For
            // example, state 5 with Progress 0.5 gives (5-3)/4 + 0.125 = 0.625, and state 7 with
            // Progress 1 gives 1.25.
            double progress = e.State < 3 ?
                                  0.25 * e.Progress :
                                  (e.State - 3.0) / 4.0 + 0.25 * e.Progress;

            // Overall progress can exceed 1 in state 7 before Finished is set, so it is capped at 1
            // rather than reported out of range.
            if (!e.Finished && e.State == 7 && progress > 1)
                progress = 1.0;

            string text;
            // States 1 and 2 share the text "preparation". Only states 3 to 7 use translated
            // texts, and any other value becomes "unknown action".
            switch (e.State)
            {
                case 0:
                    text = "not yet started";
                    break;

                case 1:
                    text = "preparation";
                    break;
                    
                case 2:
                    text = "preparation";
                    break;

                case 3:
                    text = ServiceProvider.TransTable.Translate("SendingData");
                    break;

                case 4:
                    text = ServiceProvider.TransTable.Translate("ErasingFlashblocks");
                    break;

                case 5:
                    text = ServiceProvider.TransTable.Translate("WritingData");
                    break;

                case 6:
                    text = ServiceProvider.TransTable.Translate("WaitingForDeviceResponse");
                    break;

                case 7:
                    text = ServiceProvider.TransTable.Translate("DownloadSuccessful");
                    break;

                default:
                    text = "unknown action";
                    break;
            }

            if (!e.Finished)
            {
                // The console shows only the states from 3 upward, which are the data transfer
                // steps.
                if (e.State > 2 && ConsoleMode)
                {
                    // A heading line is written only when the state changes, and the progress bar
                    // redraws on every event.
                    if (lastState != e.State)
                    {
                        lastState = (int)e.State;
                        Console.WriteLine();
                        Console.WriteLine(text);
                    }
                    WriteProgressToConsole(progress, e.Progress, false);
                }

                // Both the overall progress and the manager's own step progress are passed on, so
                // listeners can show either one.
                var evtArgs = new FirmwareHandlerProgressEventArgs(Device, progress, e.Progress, text, DeviceActions.FirmwareDownload);
                OnProgress(evtArgs);
            }
            else
            {
                // On completion the progress is forced to 1 of 1, whatever the last step reported.
                var evtArgs = new FirmwareHandlerProgressEventArgs(Device, 1, 1, text, DeviceActions.FirmwareDownload);
                OnProgress(evtArgs);

                string messageText;
                MsgBoxIcon iconType;
                // An error value of 0 means success. Any other value is shown together with the
                // manager's LastError, for example "5: text".
                if (e.Error == 0)
                {
                    messageText = ServiceProvider.TransTable.Translate("DownloadSuccessfulWithTurnOffOn");
                    iconType = MsgBoxIcon.Information;
                }
                else
                {
                    var errText = string.Format("{0}: {1}", e.Error, ((IFirmwareManager)firmwareManager).LastError);
                    messageText = ServiceProvider.TransTable.Translate("DownloadFailedWithParam", errText);
                    iconType = MsgBoxIcon.Error;
                }

                // The console bar is completed to 100% so it does not stay at the last partial
                // value.
                if (ConsoleMode)
                    WriteProgressToConsole(1, 1, false);

                SystemInstances.MessageService.DisplayMessage(Silent,
                                                              messageText,
                                                              SystemInstances.ViewInfo.ActiveWindowText,
                                                              MsgBoxButtons.OK,
                                                              iconType,
                                                              DialogViewResult.Cancel);
                // The end of the download (the console download of the container waits for it), then the connection state.
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, messageText,
                                                                e.Error == 0 ? DeviceActions.EndFirmwareDownload : DeviceActions.ErrorDownloading));
                // A second event with CheckOK or CheckNotOK carries the connection state that
                // follows the download, with the same message text.
                OnProgress(new FirmwareHandlerProgressEventArgs(Device,
                                                                0,
                                                                0,
                                                                messageText,
                                                                e.Error == 0 ? DeviceActions.CheckOK : DeviceActions.CheckNotOK));
            }

            // Thread.Sleep(0) gives up the rest of the current time slice to other ready threads
            // after each progress event.
            System.Threading.Thread.Sleep(0);
        }
    }
}
