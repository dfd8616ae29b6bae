/*
 * Runs firmware loading, compatibility checks and downloads for one device type, using firmware
 * types found by reflection at run time. Setting the device type creates a communicator and a
 * loader from firmware assemblies named after that type, then loads the last accessed firmware
 * file header into a list whose first item supplies the release texts. Connect attaches
 * SequenceInformation to the communicator's events, and that handler turns each event into
 * progress reports, console output or message boxes. InnerDownloadFirmware asks the communicator
 * for a suitable list item, gets confirmation and starts the download. The device type must be set
 * before Connect, the release properties or a download, because only OnDeviceTypeSet creates the
 * communicator and loader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Net;
using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.FirmwareInterfaces;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Interfaces;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using System.Diagnostics;

namespace Zallevia.Scan.GenericMulticast.Firmware
{
    /// <summary>
    /// Firmware handler whose communicator, loader and file list are recreated each time the device
    /// type changes, and whose progress reporting is driven by communicator events rather than by
    /// polling.
    /// </summary>
    public class FirmwareHandler : FirmwareHandlerBase
    {
        #region Member

        /// <summary>
        /// Created in OnDeviceTypeSet from the firmware assembly that matches the device type;
        /// turns a DataReader into a firmware list.
        /// </summary>
        private IFirmwareLoader firmwareLoader;
        /// <summary>
        /// Result of the last successful load; it is null after any failed load or when the loader
        /// returned an empty list.
        /// </summary>
        private IFirmwareList firmwareList;
        /// <summary>
        /// Created with the loader; owns the connection and raises the SequenceInformation events
        /// handled below.
        /// </summary>
        private IFirmwareCommunicator firmwareCommunicator;
        /// <summary>
        /// Filled as an out value by GetSuitableFirmware, either in IsFirmwareCompatible or at the
        /// start of InnerDownloadFirmware.
        /// </summary>
        private IFirmwareItem firmwareItem;
        /// <summary>
        /// The _last fields hold the console progress values printed last, with steps kept as whole
        /// percent values, so that a line is written only when something has changed.
        /// </summary>
        private int _lastOverallStep;
        private int _lastStep;
        private int _lastTimeOut;
        private int _lastUsedRetries;
        private int _lastRetries;
        /// <summary>
        /// True only while Dispose runs; it is passed as the silent flag to the message boxes in
        /// SequenceInformation, so events raised during teardown open no dialogs.
        /// </summary>
        private bool _dispose;

        #endregion

        #region Public overrides

        /// <summary>
        /// Fixed identifier of this handler type; a new Guid is parsed on each read, but the value
        /// never changes.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("{7161BE4E-6787-4AF4-8BE2-45E8B7D008EC}");
            }
        }

        /// <summary>
        /// Connecting can be aborted; the HeartBeat branch of SequenceInformation passes a
        /// subscriber's Cancel back to the communicator.
        /// </summary>
        public override bool AbortConnectingAllowed
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Controls whether a NotConnected event shows a message box. Only the EndFirmwareDownload
        /// branch leaves it false, so a NotConnected event after a finished download stays quiet.
        /// The failure branch sets it back to true when it exits.
        /// </summary>
        private bool showDisconnectedMessage = true;

        /// <summary>
        /// The firmware file extension is only passed on to the base class.
        /// </summary>
        public FirmwareHandler(string firmwareFileExtension)
            : base(firmwareFileExtension)
        {
        }

        /// <summary>
        /// Fake a Device, so that message boxes can do without an device, but still display device
        /// information, if no device was set up!
        /// </summary>
        /// <param name="firmwareCommunicator">Firmware Communicator (with device information)</param>
        /// <returns>A NetInformationVar with all device information, which where available after the connection with the device!</returns>
        private NetInformationVar GetFakeDevice(IFirmwareCommunicator firmwareCommunicator)
        {
            // Both AppVersion and SWVersion take the communicator's firmware version, because this
            // fake device has no other source for them.
            var info = new NetInformationVar
            {
                DeviceType = DeviceType.HardwareTypeName,
                DeviceName = firmwareCommunicator.DeviceName,
                MAC = firmwareCommunicator.MAC,
                AppVersion = firmwareCommunicator.FirmwareVersion,
                SWVersion = firmwareCommunicator.FirmwareVersion,
                DeviceTypeAttached = this.DeviceType,
            };
            return info;
        }

        /// <summary>
        /// Finds a type called className that implements interfaceType. It tries every pair of
        /// candidate names, one as the namespace segment and one as the assembly segment. For a
        /// device name "CPX-E_X" the candidates are "CPX-E_X", "CPX-E-X", "CPX-EX", "CPXE_X", "E_X"
        /// and "Base", which gives 36 attempts. The first one is
        /// "Zallevia.Firmware.CPX-E_X.FirmwareCommunicator, Zallevia.Firmware.CPX-E_X".
        /// </summary>
        private Type GetFirmwareType(string className, Type interfaceType)
        {
            // With no device type there is nothing to build names from; both Create methods then
            // throw.
            if (DeviceType == null)
                return null;

            // The cast throws InvalidCastException when DeviceType is not a DeviceBase.
            var firmwareAssemblyTypeName = ((DeviceBase)DeviceType).FirmwareAssemblyTypeName;
            var firmwareAssemblyTypeNames = new List<string>( new []
            {
                firmwareAssemblyTypeName,
                firmwareAssemblyTypeName.Replace('_', '-'),
                firmwareAssemblyTypeName.Replace("_",String.Empty),
                firmwareAssemblyTypeName.Replace("-",String.Empty),
                firmwareAssemblyTypeName.Replace("CPX-",String.Empty),
                "Base" // Fallback to Base firmware!
            } );
            // Duplicates are removed in first-seen order, so the exact name is still tried first
            // and "Base" last. A name that none of the replacements changes would otherwise be
            // tried again with no benefit.
            var distinctFirmwareAssemblyTypeNames = new List<string>();
            foreach (var name in firmwareAssemblyTypeNames)
            {
                if (!distinctFirmwareAssemblyTypeNames.Contains(name))
                    distinctFirmwareAssemblyTypeNames.Add(name);
            }
            foreach (var fwAssemblyTypeName in  distinctFirmwareAssemblyTypeNames)
            {
                foreach (var fwAssemblyTypeNameOrigin in distinctFirmwareAssemblyTypeNames)
                {
                    var typeName = string.Format("Zallevia.Firmware.{0}.{1}, Zallevia.Firmware.{2}", fwAssemblyTypeName, className, fwAssemblyTypeNameOrigin);
                    // With an assembly-qualified name, Type.GetType returns null when the assembly
                    // or the type cannot be found, so the loop simply moves on to the next pair.
                    var type = Type.GetType(typeName);
                    // A type with a matching name that does not implement the requested interface
                    // is skipped, not returned.
                    if (type != null && interfaceType.IsAssignableFrom(type))
                        return type;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a new instance of the resolved communicator type, which needs a public
        /// parameterless constructor for Activator.CreateInstance; it throws when no candidate type
        /// fits.
        /// </summary>
        private IFirmwareCommunicator CreateFirmwareCommunicator()
        {
            var type = GetFirmwareType("FirmwareCommunicator", typeof(IFirmwareCommunicator));
            if (type != null)
                return (IFirmwareCommunicator)Activator.CreateInstance(type);

            // "<unknown>" is used in the message because GetFirmwareType also returns null when
            // DeviceType itself is null.
            throw new FirmwareHandlerException("Unable to create firmware communicator for device '"
                + (DeviceType != null ? DeviceType.HardwareTypeName : "<unknown>") + "'!");
        }

        /// <summary>
        /// Same lookup as the communicator, for the loader class name; it throws
        /// FirmwareHandlerException when no candidate type implements IFirmwareLoader.
        /// </summary>
        private IFirmwareLoader CreateFirmwareLoader()
        {
            var type = GetFirmwareType("FirmwareLoader", typeof(IFirmwareLoader));
            if (type != null)
                return (IFirmwareLoader)Activator.CreateInstance(type);

            throw new FirmwareHandlerException("Unable to create firmware loader for device '"
                + DeviceType.HardwareTypeName + "'!");
        }

        /// <summary>
        /// The old communicator and loader are disposed before they are replaced, so switching
        /// device types does not leave the old instances open. The loader must exist before
        /// LoadFirmware runs, because InnerLoadFirmware calls it.
        /// </summary>
        protected override void OnDeviceTypeSet()
        {
            if (firmwareCommunicator != null)
                firmwareCommunicator.Dispose();
            firmwareCommunicator = CreateFirmwareCommunicator();

            if (firmwareLoader != null)
                firmwareLoader.Dispose();
            firmwareLoader = CreateFirmwareLoader();

            var fileName = GetLastAccessedFirmwareFile(DeviceType);
            // Only the header of the last accessed file is read here (headerOnly is true), which
            // is enough for the release date, version and description properties.
            LoadFirmware(new FileDataReader(fileName), true);
        }

        /// <summary>
        /// Header-only loading is supported, as the header-only load in OnDeviceTypeSet relies on.
        /// </summary>
        public override bool CanLoadHeaderOnly
        {
            get
            {
                return true; 
            }
        }

        /// <summary>
        /// Text of the first list item: German when the current language name equals "DE" in any
        /// letter case, English otherwise or when there is no service provider, and an empty string
        /// when no list is loaded.
        /// </summary>
        public override string LongReleaseDescription
        {
            get
            {
                var firmwareListItem = (firmwareList != null ? firmwareList[0] : null) as IFirmwareItem;
                if (ServiceProvider == null)
                    return (firmwareListItem != null) ? firmwareListItem.FormattedLongInfoTextEN : string.Empty;
                else if (ServiceProvider.TransTable.CurrentLanguageName.ToUpperInvariant() == "DE")
                    return (firmwareListItem != null) ? firmwareListItem.FormattedLongInfoTextDE : string.Empty;
                else
                    return (firmwareListItem != null) ? firmwareListItem.FormattedLongInfoTextEN : string.Empty;
            }
        }

        /// <summary>
        /// Same language choice as LongReleaseDescription, using the short formatted texts of the
        /// first list item.
        /// </summary>
        public override string ShortReleaseDescription
        {
            get
            {
                var firmwareListItem = (firmwareList != null ? firmwareList[0] : null) as IFirmwareItem;
                if (ServiceProvider == null)
                    return (firmwareListItem != null) ? firmwareListItem.FormattedShortInfoTextEN : string.Empty;
                else if (ServiceProvider.TransTable.CurrentLanguageName.ToUpperInvariant() == "DE")
                    return (firmwareListItem != null) ? firmwareListItem.FormattedShortInfoTextDE : string.Empty;
                else
                    return (firmwareListItem != null) ? firmwareListItem.FormattedShortInfoTextEN : string.Empty;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for "no firmware loaded", for example after a failed or empty
        /// load.
        /// </summary>
        public override DateTime ReleaseDate
        {
            get
            {
                var firmwareListItem = (firmwareList != null ? firmwareList[0] : null) as IFirmwareItem;
                return (firmwareListItem != null) ?
                    firmwareListItem.ReleaseDate : DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns null, not an empty string, when no list is loaded.
        /// </summary>
        public override string Version
        {
            get
            {
                var firmwareListItem = (firmwareList != null ? firmwareList[0] : null) as IFirmwareItem;
                return (firmwareListItem != null) ?
                    firmwareListItem.ReleaseVersion.ToString() : null;
            }
        }

        /// <summary>
        /// The communicator's result is cast to Dictionary&lt;string, object&gt;, so any other
        /// dictionary type throws InvalidCastException before translation.
        /// </summary>
        public override Dictionary<string, object> GetDeviceInformation(string language)
        {
            return GetTranslatedDeviceInformation((Dictionary<string, object>)firmwareCommunicator.GetDeviceInformation(), language);
        }

        /// <summary>
        /// Always returns true. When no list is loaded, the outputs keep the defaults set above:
        /// MinValue and two empty strings.
        /// </summary>
        public override bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language)
        {
            releaseDate = DateTime.MinValue;
            shortReleaseInformation = string.Empty;
            longReleaseInformation = string.Empty;

            if (firmwareList != null)
            {
                firmwareList.GetFirmwareInformation(informations, out releaseDate, out shortReleaseInformation, out longReleaseInformation, language);
            }
            return true;
        }

        /// <summary>
        /// The loader call is wrapped in a delegate so that the private overload can run it inside
        /// its own error handling.
        /// </summary>
        protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
        {
            InnerLoadFirmware(() => firmwareLoader.Load(fwData, headerOnly), fwData);
        }

        /// <summary>
        /// Maps every outcome of the load to FirmwareFileLoadState and LastError. Data is cleared
        /// first, so any failure leaves no current firmware file, and the previous item and list
        /// are disposed before the new list is loaded.
        /// </summary>
        private void InnerLoadFirmware(Func<IFirmwareList> loadFirmware, DataReader fwFile)
        {
            Data = null;

            try
            {
                if (firmwareItem != null)
                    firmwareItem.Dispose();

                if (firmwareList != null)
                    firmwareList.Dispose();
                firmwareList = loadFirmware();

                // A null list is reported as OtherLoadingError. When there is no service provider,
                // LastError gets the plain English text; otherwise it gets a translation with the
                // file and the text as arguments.
                if (firmwareList == null)
                {
                    FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
                    var message = "Firmware list == null, should never happen!";
                    LastError = (ServiceProvider == null) ? message : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwFile, message);
                }
                else if (firmwareList.Count == 0)
                {
                    // An empty list is discarded, so the release properties fall back to their
                    // empty defaults rather than failing on index 0.
                    FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
                    firmwareList = null;
                    var message = "Firmware list count == 0, should never happen!";
                    LastError = (ServiceProvider == null) ? message : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwFile, message);
                }
                else
                {
                    // Data is set only on success; InnerDownloadFirmware later uses Data.Name in
                    // the confirmation text.
                    Data = fwFile;
                    FirmwareFileLoadState = FirmwareLoadState.FirmwareFileLoaded;
                }
            }
            catch (FileNotFoundException exc)
            {
                // A missing file gets its own state, and the translated message uses the reader's
                // Name instead of the exception text.
                FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotFound;
                LastError = (ServiceProvider == null) ? exc.Message : ServiceProvider.TransTable.Translate("FileNotFound", fwFile.Name);
                firmwareList = null;
            }
            catch (CryptographicException exc)
            {
                // Any CryptographicException from the loader is reported as an MD5 mismatch of the
                // file.
                FirmwareFileLoadState = FirmwareLoadState.FirmwareMD5Mismatch;
                LastError = (ServiceProvider == null) ? exc.Message : ServiceProvider.TransTable.Translate("FirmwareMD5Mismatch");
                firmwareList = null;
            }
            catch (Exception exc)
            {
                // Every other exception is caught, so a failed load never reaches the caller; it
                // only changes the state, LastError and the list.
                FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
                LastError = (ServiceProvider == null) ? exc.Message : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwFile, exc.Message);
                firmwareList = null;
            }
        }

        /// <summary>
        /// Clears firmwareItem first, so a false result never leaves an earlier choice behind. It
        /// returns false without a loaded list or a live connection. Otherwise the out item comes
        /// from GetSuitableFirmware, and any non-negative result counts as compatible, including
        /// the non-exact value 1 that InnerDownloadFirmware asks about.
        /// </summary>
        public override bool IsFirmwareCompatible()
        {
            firmwareItem = null;
            if ((firmwareList == null) || !firmwareCommunicator.Connected)
                return false;
            var suitableResult = firmwareCommunicator.GetSuitableFirmware(firmwareList, DisableFirmwareCheckOnDownload, out firmwareItem);

            return (suitableResult >= 0);
        }

        public override void Connect()
        {
            // The base call comes first; ScanHandler may then refuse the connection, in which case
            // no handler is attached and nothing is connected.
            base.Connect();
            if (ScanHandler != null)
                if (!ScanHandler.BeforeConnectForFirmwareDownload(Device))
                    return;
            // The handler is attached before connecting so the BeginConnection, HeartBeat and
            // Check events of this attempt are seen; the CheckOK and failure branches detach it
            // again.
            firmwareCommunicator.SequenceInformation += SequenceInformation;

            // All active local addresses are used by default, but a device that lists its own
            // bound adapters limits the connection to those.
            var addresses = NetworkManager.GetInstance().GetActiveIPAddresses();
            if (Device != null && Device.LocalBoundAdapters != null)
            {
                addresses = new System.Collections.ObjectModel.ReadOnlyCollection<IPAddress>(Device.LocalBoundAdapters);
            }
            // A known device is addressed by its destination id; without one, the communicator
            // connects without an id.
            if (Device != null)
                firmwareCommunicator.ConnectDevice(Device.DestinationId, addresses.ToArray(), 40000);
            else
                firmwareCommunicator.ConnectDevice(addresses.ToArray(), 40000);
        }

        /// <summary>
        /// The base class is told first; the device is disconnected only when a communicator exists
        /// and is still connected.
        /// </summary>
        public override void Disconnect()
        {
            base.Disconnect();
            if (firmwareCommunicator != null && firmwareCommunicator.Connected)
            {
                firmwareCommunicator.DisconnectDevice();
            }
        }

        /// <summary>
        /// The suitability result follows this pattern: negative means no item, 0 is a match, and 1
        /// is the non-exact case that needs extra confirmation. The assert checks that a null item
        /// goes with a negative result. The method returns true unless the result ends up negative.
        /// </summary>
        protected override bool InnerDownloadFirmware()
        {
            var suitableResult = firmwareCommunicator.GetSuitableFirmware(firmwareList, DisableFirmwareCheckOnDownload, out firmwareItem);
            System.Diagnostics.Debug.Assert(((firmwareItem == null) ? (suitableResult < 0) : (suitableResult >= 0)));
            // With no suitable item, the error is shown and reported as an ErrorDownloading
            // progress event; console mode also disconnects, because no later step will.
            if (firmwareItem == null)
            {
                LastError = ServiceProvider.TransTable.Translate("NoSuitableFirmwareFound");
                SystemInstances.MessageService.DisplayMessage(Silent, LastError, SystemInstances.ViewInfo.ActiveWindowText,
                                                              MsgBoxButtons.OK,
                                                              MsgBoxIcon.Error, DialogViewResult.Yes);
                if (ConsoleMode)
                    firmwareCommunicator.DisconnectDevice();
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, LastError, DeviceActions.ErrorDownloading));
                return false;
            }
            // Only results 0 and 1 lead to a dialog and a download; any other non-negative value
            // skips both and still returns true.
            if (suitableResult == 0 || suitableResult == 1)
            {
                bool downloadAllowed;
                DialogViewResult res;
                var msg = DeviceType.GetMessageBeforeFirmwareDownload(ServiceProvider.TransTable, Data.Name, firmwareCommunicator.DisplayName);
                // Disabling the firmware check takes priority over the non-exact case. The
                // question is shown silently under Silent or DownloadImmediatly, defaults to the
                // second button, and Silent alone is enough to allow the download.
                if (DisableFirmwareCheckOnDownload)
                {
                    var question = ServiceProvider.TransTable.Translate("DownloadFirmwareWithoutFirmwareCheck");
                    question = question + "\r\n\r\n" + msg;
                    res = SystemInstances.MessageService.DisplayMessage(
                        Silent || DownloadImmediatly,
                        question,
                        SystemInstances.ViewInfo.ActiveWindowText,
                        MsgBoxButtons.YesNo,
                        DeviceType.GetFirmwareDownloadMessageIcon(),
                        MsgBoxDefaultButton.Button2,
                        DialogViewResult.Yes
                        );
                    downloadAllowed = (res == DialogViewResult.Yes || Silent);
                }
                else if (suitableResult == 1)
                {
                    // In the non-exact case the dialog is silent only under Silent, so
                    // DownloadImmediatly still asks. When the user agrees, the hardware version
                    // check is turned off for this item so that the download accepts the mismatch.
                    var question = ServiceProvider.TransTable.Translate("No exact suitable firmware found");
                    question = question + "\r\n\r\n" + msg;
                    res = SystemInstances.MessageService.DisplayMessage(
                        Silent,
                        question,
                        SystemInstances.ViewInfo.ActiveWindowText,
                        MsgBoxButtons.YesNo,
                        MsgBoxIcon.Error,
                        MsgBoxDefaultButton.Button2,
                        DialogViewResult.Yes
                        );
                    downloadAllowed = (res == DialogViewResult.Yes || Silent);
                    if (downloadAllowed)
                        firmwareItem.HardwareVersionCheckOnDownload = false;
                }
                else
                {
                    // Normal case with an exact match: the device type's message and icon are
                    // shown, with no explicit default button.
                    res = SystemInstances.MessageService.DisplayMessage(
                        Silent || DownloadImmediatly,
                        msg,
                        SystemInstances.ViewInfo.ActiveWindowText,
                        MsgBoxButtons.YesNo,
                        DeviceType.GetFirmwareDownloadMessageIcon(),
                        DialogViewResult.Yes
                        );
                    downloadAllowed = (res == DialogViewResult.Yes || Silent);
                } 
                // A refusal in console mode sets the result to -1 and disconnects. In GUI mode the
                // result stays 0 or 1, so the method returns true even though nothing was
                // downloaded.
                if (!downloadAllowed)
                {
                    if (ConsoleMode)
                    {
                        suitableResult = -1;
                        firmwareCommunicator.DisconnectDevice();
                    }
                }
                if (downloadAllowed)
                {
                    // The handler was detached after the connection check, so it is attached again
                    // here to receive the download events.
                    firmwareCommunicator.SequenceInformation += SequenceInformation;
                    try
                    {
                        firmwareCommunicator.Download(firmwareItem, DisableFirmwareCheckOnDownload);
                    }
                    catch (Exception exc)
                    {
                        // Only the first stack frame is printed. File name and line number come
                        // from debug symbols when they are present, and the handler is detached
                        // because no more download events are expected.
                        var st = new StackTrace(exc, true);
                        var sf = st.GetFrame(0);
                        Console.WriteLine("{0} ({1}): {2}\n{3}", sf.GetFileName(), sf.GetFileLineNumber(), exc.Message, exc.StackTrace);
                        firmwareCommunicator.SequenceInformation -= SequenceInformation;
                        suitableResult = -1;
                    }
                }
            }

            return (suitableResult >= 0);
        }

        /// <summary>
        /// Returns true without asking when there is no device or when no warning is wanted.
        /// Otherwise it asks whether the device may reboot, naming the device and its MAC. The
        /// message key depends on DownloadImmediatly, and the last argument is Yes in console mode
        /// and No otherwise; only a Yes result allows the download.
        /// </summary>
        public override bool BeforeDownload(bool showDownloadWarning)
        {
            if (Device != null)
            {
                if (ConsoleMode)
                    Console.WriteLine();
                if (!showDownloadWarning)
                    return true;

                var res = SystemInstances.MessageService.DisplayMessage(
                    Silent,
                    ServiceProvider.TransTable.Translate(DownloadImmediatly ? "FirmwareDownloadImmediatlyRebootsDevice" : "FirmwareDownloadRebootsDevice", string.Format("{0} ({1})",
                                          Device.DeviceName, Device.MAC)),
                    SystemInstances.ViewInfo.ActiveWindowText,
                    MsgBoxButtons.YesNo,
                    Device.DeviceTypeAttached.GetRebootMessageIcon(),
                    MsgBoxDefaultButton.Button2,
                    ConsoleMode ? DialogViewResult.Yes : DialogViewResult.No
                    );
                return (res == DialogViewResult.Yes);
            }
            else
                return true;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Disply information to the user
        /// </summary>
        /// <param name="sender">Firmware Communicator, which has retrieved the information!</param>
        /// <param name="e">Information</param>
        /// <remarks>If Firmware Communicator or Device are null, a fake NetInformationVar will be created
        /// with all available device information (information will not be complete if, the device
        /// has never been initialize)!</remarks>
        private void SequenceInformation(object sender, IFirmwareEventArgs e)
        {
            // Event types that are not listed keep the empty text.
            string infotext = string.Empty;
            // Several event types share one text key, so the text reflects the group an event
            // belongs to rather than the exact event type.
            switch (e.ItemType)
            {
                case ItemTypes.ReceivingData:
                case ItemTypes.SendingData:
                    infotext = ServiceProvider.TransTable.Translate("ReceivingData");
                    break;
                case ItemTypes.SendingDataPacketAck:
                    infotext = ServiceProvider.TransTable.Translate("SendingData");
                    break;
                case ItemTypes.ErasingFlashblocks:
                    infotext = ServiceProvider.TransTable.Translate("ErasingFlashblocks");
                    break;
                
                case ItemTypes.DataPackedWritten:
                case ItemTypes.ReceivingDataPacketComplete:
                case ItemTypes.SendingDataComplete:
                    infotext = ServiceProvider.TransTable.Translate("StartWritingData");
                    break;
                
                case ItemTypes.ReceivingDataPacket:
                case ItemTypes.DataPacketRead:
                case ItemTypes.DataRead:
                    infotext = ServiceProvider.TransTable.Translate("WritingData");
                    break;


                case ItemTypes.BeginConnection:
                    infotext = ServiceProvider.TransTable.Translate("ConnectingToDevice");
                    break;
                case ItemTypes.Connected:
                    infotext = ServiceProvider.TransTable.Translate("ConnectedWithDevice");
                    break;
                case ItemTypes.CheckOK:
                    infotext = ServiceProvider.TransTable.Translate("ConnectedWithDevice");
                    break;
                case ItemTypes.CheckNotOK:
                    infotext = ServiceProvider.TransTable.Translate("DeviceInformationWrong");
                    break;
                case ItemTypes.StartFirmwareDownload:
                    infotext = ServiceProvider.TransTable.Translate("DownloadingFirmware");
                    break;
                case ItemTypes.EndFirmwareDownload:
                    infotext = ServiceProvider.TransTable.Translate("DownloadSuccessful");
                    break;
                case ItemTypes.DownloadFailed:
                    infotext = ServiceProvider.TransTable.Translate("DownloadFailed");
                    break;
            }

            // The second switch decides what each event triggers, grouped by kind: data transfer
            // steps, packet progress, completion markers, connection events and the end or failure
            // of a download.
            switch (e.ItemType)
            {
                case ItemTypes.DataRead:
                case ItemTypes.ReceivingData:
                case ItemTypes.SendingDataPacketAck:
                case ItemTypes.ErasingFlashblocks:
                case ItemTypes.DataPackedWritten:
                case ItemTypes.DataPacketRead:
                case ItemTypes.ReceivingDataPacket:
                case ItemTypes.ReceivingDataPacketComplete:
                case ItemTypes.SendingData:
                case ItemTypes.SendingDataComplete:
                    // These steps are printed only during a download, so connection-time data
                    // events produce no console output.
                    if (ConsoleMode && (State == DeviceActions.FirmwareDownload || State == DeviceActions.StartFirmwareDownload))
                    {
                        Console.WriteLine(infotext);
                    }
                    // A missing Device is replaced by a fake built from the communicator, so
                    // progress listeners always get device details. The step is fixed at 0 and
                    // only the overall step is passed.
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device ?? (GetFakeDevice(firmwareCommunicator)), e.OverallStep, 0, infotext, DeviceActions.FirmwareDownload, e.AdditionalInfo));
                    break;
                case ItemTypes.ReceivingDataPacketWithoutConfirmation:
                case ItemTypes.SendingDataPacket:
                case ItemTypes.SendingDataPacketWithoutConfirmation:
                case ItemTypes.DataPacketReadWithoutConfirmation:
                case ItemTypes.DataCheck:
                case ItemTypes.DataPacket:
                case ItemTypes.ReceivingDataPacketInfo:
                    // DataCheck events still send progress but are never printed.
                    if (ConsoleMode && State == DeviceActions.FirmwareDownload && e.ItemType != ItemTypes.DataCheck)
                    {
                        // Both steps become whole percent values, truncated, so 0.451 and 0.459
                        // both give 45. A line is printed only when a value differs from the last
                        // one printed or when the total retry count changes.
                        var overallStepInt = (int)(e.OverallStep * 100);
                        var stepInt = (int)(e.Step * 100);
                        var timeout = e.Timeout / 1000;
                        if (!(
                            (_lastOverallStep == overallStepInt)
                            && (_lastStep == stepInt)
                            && (_lastTimeOut == timeout)
                            && (_lastUsedRetries == e.CurrentRetry))
                            || (_lastRetries != e.Retries))
                        {
                            WriteProgressToConsole(e.OverallStep, e.Step, false);
                            _lastOverallStep = overallStepInt;
                            _lastStep = stepInt;
                            _lastTimeOut = timeout;
                            _lastUsedRetries = e.CurrentRetry;
                            _lastRetries = e.Retries;
                        }
                    }
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device ?? (GetFakeDevice(firmwareCommunicator)), e.OverallStep, e.Step, infotext, DeviceActions.FirmwareDownload));
                    break;
                case ItemTypes.SendingLoadData:
                case ItemTypes.DataCheckComplete:
                case ItemTypes.DataLengthCheckOK:
                case ItemTypes.DataLengthCheckNotOK:
                case ItemTypes.DataCheckOK:
                case ItemTypes.DataCheckNotOK:
                case ItemTypes.ReceivingDataPacketInfoComplete:
                case ItemTypes.ErasingFlashblocksComplete:
                case ItemTypes.DataPacketWrittenComplete:
                case ItemTypes.DataPacketReadComplete:
                    // Completion events only end the current console progress line; they send no
                    // progress event.
                    if (ConsoleMode && State == DeviceActions.FirmwareDownload)
                    {
                        Console.WriteLine();
                    }
                    break;
                case ItemTypes.AssignFirmware:
                    break;
                // The heartbeat sends a cancellable progress event and copies its Cancel back onto
                // the communicator's event, which is how a user aborts connecting. e.Step is
                // passed as both the overall step and the step.
                case ItemTypes.HeartBeat:
                    {
                        var x = new FirmwareHandlerProgressCancelEventArgs(Device, e.Step, e.Step, infotext, DeviceActions.Connecting);
                        OnProgress(x);
                        e.Cancel = x.Cancel;
                        if (ConsoleMode) Console.Write(".");
                        break;
                    }
                // The console prompt is left open with Write, so the heartbeat dots printed below
                // follow on the same line.
                case ItemTypes.BeginConnection:
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, infotext, DeviceActions.BeginConnection));
                    if (ConsoleMode)
                    {
                        Console.WriteLine();
                        Console.Write(
                            ServiceProvider.TransTable.Translate("Waiting for device connection ..."));
                    }
                    break;
                case ItemTypes.Connected:
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, infotext, DeviceActions.Connected));
                    if (ConsoleMode)
                        Console.WriteLine();
                    break;
                case ItemTypes.NotConnected:
                case ItemTypes.DownloadFailed:
                case ItemTypes.CheckNotOK:
                    // The fake device is built only for DownloadFailed and CheckNotOK, so a
                    // NotConnected event without a Device reports null.
                    var emptyDeviceInfo = (e.ItemType != ItemTypes.NotConnected) ? GetFakeDevice(firmwareCommunicator) : null;
                    if (e.ItemType == ItemTypes.NotConnected && showDisconnectedMessage)
                    {
                        OnProgress(new FirmwareHandlerProgressEventArgs(Device ?? emptyDeviceInfo, 0, 0, infotext, DeviceActions.NotConnected));
                        SystemInstances.MessageService.DisplayMessage(
                            Silent || _dispose,
                            ServiceProvider.TransTable.Translate("NotConnected"),
                            SystemInstances.ViewInfo.ActiveWindowText,
                            MsgBoxButtons.OK,
                            MsgBoxIcon.Information,
                            DialogViewResult.Yes
                        );
                    }
                    // Wrong device information ends the connection before the error is reported
                    // and shown.
                    if (e.ItemType == ItemTypes.CheckNotOK)
                    {
                        firmwareCommunicator.DisconnectDevice();
                        OnProgress(new FirmwareHandlerProgressEventArgs(Device ?? emptyDeviceInfo, 0, 0, infotext, DeviceActions.CheckNotOK));
                        SystemInstances.MessageService.DisplayMessage(
                            Silent || _dispose,
                            ServiceProvider.TransTable.Translate("DeviceInformationWrong"),
                            SystemInstances.ViewInfo.ActiveWindowText,
                            MsgBoxButtons.OK,
                            MsgBoxIcon.Information,
                            DialogViewResult.Yes
                        );
                        showDisconnectedMessage = false;
                    }
                    // A failed download disconnects and is shown to the user as the device not
                    // responding.
                    if (e.ItemType == ItemTypes.DownloadFailed)
                    {
                        firmwareCommunicator.DisconnectDevice();
                        OnProgress(new FirmwareHandlerProgressEventArgs(Device ?? emptyDeviceInfo, 0, 0, infotext, DeviceActions.ErrorDownloading));
                        string notRespondingMsg = string.Format("{0}", ServiceProvider.TransTable.Translate("DeviceNotResponding"));

                        SystemInstances.MessageService.DisplayMessage(
                            Silent || _dispose,
                            notRespondingMsg,
                            SystemInstances.ViewInfo.ActiveWindowText,
                            MsgBoxButtons.OK,
                            MsgBoxIcon.Error,
                            DialogViewResult.Yes
                        );
                        showDisconnectedMessage = false;
                    }
                    // On leaving the failure branch, the flag is set back to true, pending
                    // messages are cleared and the handler is detached, so later events are not
                    // handled until Connect or InnerDownloadFirmware attaches it again.
                    showDisconnectedMessage = true;
                    if (firmwareCommunicator != null)
                    {
                        firmwareCommunicator.ClearMessages();
                        firmwareCommunicator.SequenceInformation -= SequenceInformation;
                    }
                    break;
                case ItemTypes.CheckOK:
                    // The load state is re-evaluated only for a loaded file. IsFirmwareCompatible
                    // also sets firmwareItem as a side effect.
                    if (FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded)
                        FirmwareFileLoadState = IsFirmwareCompatible() ? FirmwareLoadState.SameFirmwareVersionSameHardwareConfig : FirmwareLoadState.NotCompatible;
                    firmwareCommunicator.SequenceInformation -= SequenceInformation;
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device ?? (GetFakeDevice(firmwareCommunicator)), 0, 0, infotext, DeviceActions.CheckOK));
                    // Sleep(0) gives up the rest of the time slice, letting other threads run
                    // before messages are cleared and the dialog opens.
                    System.Threading.Thread.Sleep(0);
                    firmwareCommunicator.ClearMessages();
                    var msg = ServiceProvider.TransTable.Translate("SuccessfullyConnected", firmwareCommunicator.DisplayName);
                    // The success dialog is also silent under DownloadImmediatly, so an immediate
                    // download does not wait for an OK here.
                    SystemInstances.MessageService.DisplayMessage(
                        Silent || DownloadImmediatly || _dispose,
                        msg,
                        SystemInstances.ViewInfo.ActiveWindowText,
                        MsgBoxButtons.OK,
                        MsgBoxIcon.Information,
                        DialogViewResult.Yes
                    );
                    break;
                case ItemTypes.StartFirmwareDownload:
                    if (ConsoleMode)
                        Console.WriteLine();
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device ?? (GetFakeDevice(firmwareCommunicator)), 0, 0, infotext, DeviceActions.StartFirmwareDownload));
                    break;
                case ItemTypes.EndFirmwareDownload:
                    firmwareCommunicator.ClearMessages();
                    // The flag is cleared before disconnecting, so a NotConnected event after a
                    // successful download does not show the "not connected" box.
                    showDisconnectedMessage = false;
                    System.Threading.Thread.Sleep(0);
                    firmwareCommunicator.DisconnectDevice();
                    if (ConsoleMode)
                        WriteProgressToConsole(1, 1, false);
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, infotext, DeviceActions.FirmwareDownload));
                    msg = ServiceProvider.TransTable.Translate("DownloadSuccessfulWithParamReboot",
                                                               firmwareCommunicator.DisplayName);
                    SystemInstances.MessageService.DisplayMessage(
                        Silent || _dispose,
                        msg,
                        SystemInstances.ViewInfo.ActiveWindowText,
                        MsgBoxButtons.OK,
                        MsgBoxIcon.Information,
                        DialogViewResult.Yes
                        );
                    // The final progress event comes after the success dialog, so listeners see
                    // EndFirmwareDownload only once that dialog has closed or been shown silently.
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device ?? (GetFakeDevice(firmwareCommunicator)), 0, 0, infotext, DeviceActions.EndFirmwareDownload));
                    break;
            }
            System.Threading.Thread.Sleep(0);
        }

        #endregion

        /// <summary>
        /// _dispose is set first so that message boxes raised by events during teardown are silent.
        /// Loader and communicator are disposed and nulled, while the item and the list are
        /// disposed but keep their references. The base class is disposed before the flag is
        /// cleared.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            _dispose = true;
            if (firmwareLoader != null)
            {
                firmwareLoader.Dispose();
                firmwareLoader = null;
            }
            if (firmwareCommunicator != null)
            {
                firmwareCommunicator.Dispose();
                firmwareCommunicator = null;
            }
            if (firmwareItem != null)
                firmwareItem.Dispose();

            if (firmwareList != null)
                firmwareList.Dispose();

            base.Dispose(disposing);
            _dispose = false;
        }


    }
}
