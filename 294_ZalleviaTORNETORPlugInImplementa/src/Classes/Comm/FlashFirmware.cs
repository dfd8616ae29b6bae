/*
 * Flashes firmware to the module as a progressed background action. Flash reads the file's header
 * for its checksum and version information, positions a stream past the header, runs Execute and
 * closes the stream once Execute returns. OnWork, on a fresh flash, switches the device to its
 * boot loader if needed, checks the boot loader version and the replacement table, and then
 * downloads the firmware. On a continued flash it loads the stored replacement table and resumes
 * at a given block. Both paths then return to the application, re-check the module count and the
 * application name, and write the header information. OnRunWorkerCompleted reports the result and
 * restores events, the connection and the async calls.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Communication;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FileManagement;
    /// <summary>
    /// Concrete class wich flashes the firmware of a CPX-CMAX-C1 module.
    /// </summary>
    public class FlashFirmware : ProgressedFileTransfer
    {
        /// <summary>
        /// BootLoaderInfo containing this text marks the boot loader as running; the text after it
        /// is parsed as its version.
        /// </summary>
        const string c_BootLoaderName = "BOOT";

        /// <summary>
        /// ExtractBootLoaderVersion divides the trailing digits by 100, so "BOOT90" gives 0.90 and
        /// passes, while "BOOT85" gives 0.85 and fails.
        /// </summary>
        const double c_MinimumBootLoaderVersion = 0.90;

        /// <summary>
        /// Only ContinueFlash sets this flag, and only to true, so a later Flash on the same
        /// instance also takes the continuation path.
        /// </summary>
        private bool continueFlash = false;
        /// <summary>
        /// Block index at which a continued download starts; it is passed to DownloadFileWorker
        /// only in the continuation branch.
        /// </summary>
        private int nextBlockNumber = 0;
        /// <summary>
        /// Checksum taken from the firmware header and handed to DownloadFileWorker.
        /// </summary>
        private ulong m_checksum;
        /// <summary>
        /// Opened by Flash, positioned after the header and closed in Flash's finally block.
        /// </summary>
        private Stream m_FileStream;

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashFirmware"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="commManager">The comm manager.</param>
        public FlashFirmware(IEditorServiceProvider serviceProvider, IWin32Window owner, CMAXCommManager commManager)
            : base(serviceProvider, owner, commManager)
        {
        }

        #region Progressed Action stuff

        /// <summary>
        /// Gets The Dialog text.
        /// </summary>
        /// <value>The dialog text.</value>
        protected override string DialogText
        {
            get
            {
                return "Flash Firmware";
            }
        }

        /// <summary>
        /// Gets The Dialog caption.
        /// </summary>
        /// <value>The dialog caption.</value>
        protected override string DialogCaption
        {
            get
            {
                return "Flash Firmware";
            }
        }

        /// <summary>
        /// Gets a value indicating whether a progress bar is used to indicate the operation's progress.
        /// </summary>
        /// <value></value>
        /// <returns> if a progress bar is used; otherwise, .
        /// </returns>
        protected override bool IsProgressBarNeeded
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether cancel is a supported.
        /// </summary>
        /// <value><c>true</c> if cancel is supported; otherwise, <c>false</c>.</value>
        protected override bool SupportCancel
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region abstract overrides

        /// <summary>
        /// Gets the warning text.
        /// </summary>
        /// <value>The warning text.</value>
        protected override string WarningText
        {
            // Returns the ID of the translation entry rather than its translated text.
            get { return Translations.FirmwareDownloadWarning.ID; }
        }

        /// <summary>
        /// Called when [work].
        /// </summary>
        /// <param name="e">The <see cref="T:System.ComponentModel.DoWorkEventArgs"/> 
        /// instance containing the event data.</param>
        protected override void OnWork(DoWorkEventArgs e)
        {
            // A fresh flash goes through the boot loader switch and checks; a continued flash
            // skips them and goes straight to the download.
            if (!this.continueFlash)
            {
                // Read before any switching to tell whether the boot loader is already running; it
                // is read again after the "ApplicationName" call.
                string applicationName = Params.Runtime.BootLoaderInfo.Value;

                // set controlword bit 'Enable' to false
                ((IDrivesVarsT)this.Params).Drives.Device.Status.EnableOperation.Value = false;

                // Cyclic async calls and value-changed events stay suspended for the whole
                // sequence and are resumed in OnRunWorkerCompleted.
                this.SuspendAsyncCalls();
                this.CMAXCommManager.GlobalVariables.SuspendValueChangedEvents();

                // test replacement table
                CheckReplacementTableWorker checkReplacementTableWorker = 
                    new CheckReplacementTableWorker(CMAXCommManager, ServiceProvider, this);

                // Only when the application, not the boot loader, is running is the replacement
                // table tested first and the device then moved into the boot loader.
                if (applicationName.IndexOf(FlashFirmware.c_BootLoaderName) == -1)
                {
                    Debug.WriteLine("Flash Firmware:\tTest replacement table");
                    checkReplacementTableWorker.Execute(e);

                    Debug.WriteLine("Flash Firmware:\tSet force mode explicitly");
                    // Force mode and control enable are written before StartBootLoader is issued.
                    this.CMAXCommManager.ExecuteSyncMethodExtended("DisplayForceMode");
                    this.CMAXCommManager.ExecuteSyncMethodExtended("WriteTORNETORControlEnable");

                    Debug.WriteLine("Flash Firmware:\tStartBootLoader");
                    this.CMAXCommManager.ExecuteSyncMethodExtended("StartBootLoader");
                    
                    Debug.WriteLine("Flash Firmware:\tEnableEcho");
                    // Echo is enabled around the CPX reset and disabled afterwards.
                    this.CMAXCommManager.ExecuteSyncMethodExtended("EnableEcho");
                    this.CMAXCommManager.CpxReset();

                    Debug.WriteLine("Flash Firmware:\tDisableEcho");
                    this.CMAXCommManager.ExecuteSyncMethodExtended("DisableEcho");

                    Debug.WriteLine("Flash Firmware:\tApplicationName");
                    // Refreshes BootLoaderInfo, which is read on the next line.
                    this.CMAXCommManager.ExecuteSyncMethodExtended("ApplicationName");

                    applicationName = Params.Runtime.BootLoaderInfo.Value;
                    // If "BOOT" is still absent after the switch, the flash stops here.
                    if (applicationName.IndexOf(FlashFirmware.c_BootLoaderName) == -1)
                        throw new FlashFirmwareException("Application couldn't be changed.");
                }

                // Reached both when the boot loader was already running and after a successful
                // switch, so BootLoaderInfo contains "BOOT" at this point.
                if (ExtractBootLoaderVersion(applicationName) < FlashFirmware.c_MinimumBootLoaderVersion)
                    throw new FlashFirmwareException(
                                            string.Format(CultureInfo.InvariantCulture,
                                                          "Boot loader version {0} not supported.", 
                                                          applicationName));

                // Under the boot loader the replacement table is checked again; on the switching
                // path this is the second check.
                checkReplacementTableWorker.Execute(e);

                // m_FileStream is already positioned past the header, so the download starts at
                // the firmware payload.
                DownloadFileWorker downloadFileWorker = 
                    new DownloadFileWorker(
                                FileNumber.Firmware, 
                                    this.m_FileStream, 
                                        this.m_checksum, 
                                            this.CMAXCommManager, this.ServiceProvider, this);

                Debug.WriteLine("Flash Firmware:\tExecute DownloadFileWorker");
                downloadFileWorker.Execute(e);
            }
            else
            {
                // The continuation path does not check which application is running or which boot
                // loader version is present.
                this.SuspendAsyncCalls();
                this.CMAXCommManager.GlobalVariables.SuspendValueChangedEvents();

                // The table comes from the stored substitution file instead of being probed on the
                // device, and it is written to the static table shared by all transfers.
                ProgressedFileTransfer.ReplacementTable = GenerateReplacementTableWorker.GetExistingReplacmentTable(
                                                                                                this.ServiceProvider);

                DownloadFileWorker downloadFileWorker =
                    new DownloadFileWorker(FileNumber.Firmware,
                                            this.m_FileStream, 
                                            this.m_checksum, 
                                            this.nextBlockNumber, 
                                            this.CMAXCommManager, 
                                            this.ServiceProvider,  
                                            this);

                downloadFileWorker.Execute(e);
            }

            Debug.WriteLine("Flash Firmware:\tJumpOSEK");
            // Runs after either branch's download; the application-name check below then requires
            // that "BOOT" no longer appears.
            this.CMAXCommManager.ExecuteSyncMethodExtended("JumpOSEK");

            Debug.WriteLine("Flash Firmware:\tEnableEcho");
            this.CMAXCommManager.ExecuteSyncMethodExtended("EnableEcho");
            this.CMAXCommManager.CpxReset();

            // Setting the count to 0 before re-reading it makes the comparison depend on a fresh
            // value. For example, 3 before and 3 read back passes, while a count that is not
            // refreshed stays 0 and fails.
            int oldModuleCount = this.Params.Runtime.CPXModuleCount.Value;
            this.Params.Runtime.CPXModuleCount.Value = 0;
            this.CMAXCommManager.ExecuteSyncMethodExtended("ModuleCount");

            if (oldModuleCount == this.Params.Runtime.CPXModuleCount.Value)
            {
                this.CMAXCommManager.ExecuteSyncMethodExtended("ApplicationName");

                string applicationName = Params.Runtime.BootLoaderInfo.Value;
                // Any occurrence of "BOOT" means the device did not leave the boot loader.
                if (applicationName.IndexOf(FlashFirmware.c_BootLoaderName) > -1)
                    throw new FlashFirmwareException("Boot loader is still running.");

                this.CMAXCommManager.ExecuteSyncMethodExtended("DisableEcho");

                // Writes the header values that Flash stored in Params before Execute.
                this.CMAXCommManager.ExecuteSyncMethodExtended("WriteFirmwareHeaderInformation");
            }
            else
            {
                throw new FlashFirmwareException("Wrong module count detected.");
            }
        }

        /// <summary>
        /// Raises the work completed event.
        /// </summary>
        /// <param name="e">The <see cref="T:System.ComponentModel.RunWorkerCompletedEventArgs"/> 
        /// instance containing the event data.</param>
        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Timeouts and communication errors are only logged, a failed control-character test
            // shows the "file transfer not possible" box, and any other error is logged and shown
            // in the error dialog. On success the controller information is re-read and a success
            // box is shown.
            if (null != e.Error)
            {
                if (e.Error is CommunicationMethodTimeoutException)
                {
                    ProgressedAction.log.Error("Firmware download aborted because of communication time out.", e.Error);
                }
                else if (e.Error is CommunicationMethodErrorException)
                {
                    ProgressedAction.log.Error("Firmware download aborted because of communication error.", e.Error);
                }
                else if (e.Error is TestCBUSControlCharException)
                {
                    this.ServiceProvider.SendCommand("ShowMessageBoxCommand",
                                                     new MessageBoxCommandEventArgs(Translations.MessageBoxFileTransferNotPossibleText.ID,
                                                                                    Translations.MessageBoxFileTransferNotPossibleTitle.ID,
                                                                                    MessageBoxIcon.Error));
                }
                else
                {
                    ProgressedAction.log.Log(LogLevel.Error, string.Format(CultureInfo.InvariantCulture, "Error while firmware download: {0}", e.Error.Message), e.Error);
                    CMAXCommManager.ShowErrorDialog(string.Format(CultureInfo.InvariantCulture, Translations.ErrorDialogFirmwareFlash.TranslatedMsg, e.Error.Message), e.Error);
                }
            }
            else
            {
                this.ServiceProvider.SendCommand("ReadControllerInformationCommand", CommandEventArgs.Empty);

                ProgressedAction.log.Log(LogLevel.Info, "Firmwaredownload was successful.");
                this.ShowMessageBox(Translations.MessageBoxFirmwareDownloadSuccess.TranslatedMsg,
                                       Translations.MessageBoxFirmwareDownloadSuccessTitle.TranslatedMsg,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Runs whatever the outcome. Events are resumed first, the manager then goes offline,
            // and async calls are resumed only if SuspendAsyncCalls itself suspended them.
            this.CMAXCommManager.GlobalVariables.ResumeValueChangedEvents();
            this.CMAXCommManager.GoOffline();
            this.ResumeAsyncCalls();
        }

        /// <summary>
        /// Continues the flash.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="nextBlockNumber">The next block number.</param>
        public void ContinueFlash(string path, int nextBlockNumber)
        {
            // Sets the continuation state that OnWork checks before running the same Flash
            // sequence.
            this.continueFlash = true;
            this.nextBlockNumber = nextBlockNumber;

            this.Flash(path);
        }

        /// <summary>
        /// If CheckFileTransfer fails, it shows its own message box and nothing is opened.
        /// </summary>
        public void Flash(string path)
        {
            if (!this.CheckFileTransfer())
                return;

            try
            {
                FirmwareHeaderManager manager = new FirmwareHeaderManager(new CMAXFirmwareHeaderTemplate(ServiceProvider));
                // The cast throws InvalidCastException if the opened document is not a
                // CMAXFirmwareHeader.
                CMAXFirmwareHeader header = (CMAXFirmwareHeader)manager.OpenDocument(path);

                // Opened separately from the header parse, with read sharing.
                m_FileStream = new FileStream(path, FileMode.Open, FileAccess.Read,
                                                  FileShare.Read);
                // Skips the header so that only the payload is downloaded.
                m_FileStream.Seek(header.HeaderLength, SeekOrigin.Begin);

                m_checksum = header.Checksum;

                // These values are written to the device by "WriteFirmwareHeaderInformation" at
                // the end of OnWork.
                Params.Runtime.FirmwareHeaderInformation.MinimumRequiredSoftwareVersionRaw.Value = header.MinimumPluginVersionRaw;
                Params.Runtime.FirmwareHeaderInformation.RecommendedRequiredSoftwareVersionRaw.Value = header.RecommendedPluginVersionRaw;
                Params.Runtime.FirmwareHeaderInformation.ManufacturerDeviceName.Value = header.ManufacturerDeviceName;

                this.Execute();
            }
            finally
            {
                // Stays null when the header could not be opened on a first call.
                if (m_FileStream != null)
                {
                    m_FileStream.Close();
                }
            }
        }

        /// <summary>
        /// Extracts the boot loader version from the application name.
        /// </summary>
        /// <param name="applicationName">Name of the application.</param>
        /// <returns>The version number as double value</returns>
        private static double ExtractBootLoaderVersion(string applicationName)
        {
            // Takes everything after the first "BOOT", so "BOOT095" gives "095", or 95 / 100 =
            // 0.95. double.Parse throws FormatException when that suffix is not numeric.
            string versionNumber = applicationName.Substring(applicationName.IndexOf(c_BootLoaderName) + c_BootLoaderName.Length);
            return double.Parse(versionNumber, CultureInfo.InvariantCulture) / 100.0;
        }
    }
    #endregion

    #region exceptions
    /// <summary>
    /// Thrown by OnWork when the boot loader cannot be entered or left, its version is below the
    /// minimum, or the module count changes. The protected constructor supports deserialization of
    /// the Serializable type.
    /// </summary>
    [Serializable]
    public class FlashFirmwareException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FlashFirmwareException"/> class.
        /// </summary>
        public FlashFirmwareException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashFirmwareException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public FlashFirmwareException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashFirmwareException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public FlashFirmwareException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashFirmwareException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected FlashFirmwareException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
    #endregion

}
