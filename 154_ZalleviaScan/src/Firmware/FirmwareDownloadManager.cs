using System;
using System.ComponentModel;
using System.Diagnostics;
using Zallevia.Data;
using Zallevia.EditorSDK;
using System.Linq;

namespace Zallevia.Scan.Firmware
{
    using Zallevia.Scan.Interfaces;

    /// <summary>
    /// Basic firmware download manager, which can be used by multiple devices.
    /// </summary>
    public class FirmwareDownloadManager : FirmwareDownloadManagerBase
    {

        #region Constructors

        /// <summary>
        /// When true, a successful connection check (CheckOK) starts the download without any user
        /// action.
        /// </summary>
        protected bool DownloadImmediatly { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="firmwareDownloaderGUI">The gui.</param>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="lateBindingPath">The path to the referenced assembly (.NET referenced DLL)</param>
        /// <param name="downloadImmediately">perform download after a connect if true</param>
        public FirmwareDownloadManager(string firmwareDownloaderGUI, IEditorServiceProvider serviceProvider, string lateBindingPath, bool downloadImmediately)
            : base(firmwareDownloaderGUI, serviceProvider, lateBindingPath)
        {
            DownloadImmediatly = downloadImmediately;

            // These subscriptions are removed again in Dispose, so the GUI does not keep this
            // manager alive.
            FirmwareDownloaderGUI.LoadFirmwareFile += LoadFirmwareFile;
            FirmwareDownloaderGUI.DownloadFirmware += DownloadFirmware;
            FirmwareDownloaderGUI.AddFirmware += AddFirmware;
        }


        /// <summary>
        /// Constructor for the downloads of one firmware handler.
        /// </summary>
        /// <param name="firmwareDownloaderGUI">The gui (its view type).</param>
        /// <param name="firmwareHandler">The firmware handler.</param>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="downloadImmediately">perform download after a connect if true</param>
        public FirmwareDownloadManager(IFirmwareDownloaderGui firmwareDownloaderGUI, IFirmwareHandler firmwareHandler, IEditorServiceProvider serviceProvider, bool downloadImmediately)
            : base(firmwareDownloaderGUI, serviceProvider, null)
        {
            DownloadImmediatly = downloadImmediately;
            ActiveFirmwareHandler = firmwareHandler;

            FirmwareDownloaderGUI.LoadFirmwareFile += LoadFirmwareFile;
            FirmwareDownloaderGUI.DownloadFirmware += DownloadFirmware;
            FirmwareDownloaderGUI.AddFirmware += AddFirmware;
        }

        #endregion

        #region Non-public methods

        #region Event-Handler

        /// <summary>
        /// Checks if the File is alredy in the firmare list. If not adds the File to the firmware list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddFirmware(object sender, FirmwareInformationEventArgs e)
        {
            // Errors found by the GUI are shown and nothing is added.
            if (e.Error)
            {
                FirmwareDownloaderGUI.ShowMessageBox(Title, e.ErrorMessage, MsgBoxButtons.OK, MsgBoxIcon.Error);
                return;
            }
            bool exists;
            
            AddFirmware(ActiveFirmwareHandler, e.FirmwareFile, out exists);

            e.Exists = exists;
        }

      
        /// <summary>
        /// Gets the suitable firmware handler.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        /// <returns></returns>
        private IFirmwareHandler GetSuitableFirmwareHandler(string firmwareFile)
        {
            // Search the firmware list for the correct firmware handler
            if (FirmwareHandlers == null)
                return null;
            
            // If only one entry of the firmware handler dont search for the suitable one
            if (FirmwareHandlers.Count == 1)
                return FirmwareHandlers[0];

            // Search for the suitable entry of the firmware handler
            foreach (var firmwareHandler in FirmwareHandlers)
            {
                IFirmwareInformation firmwareInfo;
                string errorText;
                // Returns the first handler that accepts the file. Null means no handler does.
                if (firmwareHandler.IsValidFirmwareFile(firmwareFile, out firmwareInfo, out errorText))
                {
                    return firmwareHandler;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles the Download event. Download the Firmware.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void DownloadFirmware(object sender, FirmwareInformationEventArgs e)
        {
            e.FirmwareInformation = (IFirmwareInformation)ActiveFirmwareHandler;
        }

        /// <summary>
        /// Handles the LoadFirmwareFile event. Loads the FirmwareFile.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadFirmwareFile(object sender, FirmwareInformationEventArgs e)
        {
            // Loading is ignored while a download runs, so the firmware in use is not replaced.
            if (!IsDownloading())
            {
                ActiveFirmwareHandler.LoadFirmware(new FileDataReader(e.FirmwareFile), true);

                if (!ActiveFirmwareHandler.IsFirmwareLoaded)
                {
                    e.Error = !ActiveFirmwareHandler.IsFirmwareLoaded;
                    e.ErrorMessage = ActiveFirmwareHandler.LastError;
                }
                e.State = ActiveFirmwareHandler.FirmwareFileLoadState;

                OnFirmwareFileChanged(ActiveFirmwareHandler);
            }
        }

        protected override bool CanCancelConnection()
        {
            var cancelConnection = false;

            // Cancelling is offered only if every handler allows aborting its connection.
            // Otherwise closing is refused with an error.
            if (FirmwareHandlers.All(firmwareHandler => firmwareHandler.AbortConnectingAllowed))
            {
                cancelConnection = FirmwareDownloaderGUI.ShowMessageBox(Title,
                       ServiceProvider.TransTable.Translate("CancelConnection"),
                       MsgBoxButtons.OKCancel,
                       MsgBoxIcon.Warning) == DialogViewResult.OK;
            }
            else
            {
                FirmwareDownloaderGUI.ShowMessageBox(Title,
                    ServiceProvider.TransTable.Translate("ClosingWhileConnectingNotAllowed"),
                    MsgBoxButtons.OK,
                    MsgBoxIcon.Error);
            }
            return cancelConnection;
        }

        protected override void OnInitialized(object sender, EventArgs e)
        {
            try
            {
                base.OnInitialized(sender, e);
                FirmwareDownloaderGUI.SetTitle(Title);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        protected override void OnClosing(object sender, CancelEventArgs e)
        {
            base.OnClosing(sender, e);

            // Once closing is confirmed, the active handler is set silent so no messages appear
            // for a closed dialog.
            if (!e.Cancel && ActiveFirmwareHandler != null)
                ActiveFirmwareHandler.Silent = true;
        }

        #endregion Event-Handler
        #region Informative methods

        protected virtual void OnFirmwareFileChanged(IFirmwareHandler firmwareHandler)
        {
            UpdateFirmwareInformation();
            FirmwareDownloaderGUI.SetGuiDeviceTypeInformation(null, ActiveFirmwareHandler.GetDeviceInformation(ServiceProvider.TransTable.CurrentLanguageName));
        }

        protected bool IsFirmwareLoaded(IFirmwareHandler firmwareHandler, FirmwareInformationEventArgs e)
        {
            if (!firmwareHandler.IsFirmwareLoaded)
            {
                FirmwareDownloaderGUI.ShowMessageBox(
                    Title,
                    e.FirmwareInformation.LastError,
                    MsgBoxButtons.OK,
                    MsgBoxIcon.Error);
                return false;
            }
            return true;
        }

        protected bool IsFirmwareCompatible(IFirmwareHandler firmwareHandler, FirmwareInformationEventArgs e)
        {
            // Returns false without a message when not connected, because there is nothing to
            // compare against.
            if (!firmwareHandler.IsConnected)
            {
                return false;
            }
            else if (!firmwareHandler.IsFirmwareCompatible())
            {
                FirmwareDownloaderGUI.ShowMessageBox(
                    Title,
                    e.FirmwareInformation.LastError,
                    MsgBoxButtons.OK,
                    MsgBoxIcon.Error);
                return false;
            }
            return true;
        }


        #endregion Informative methods
        #endregion Non-public methods
        #region Public methods

        public override void Dispose()
        {
            base.Dispose();

            FirmwareDownloaderGUI.LoadFirmwareFile -= LoadFirmwareFile;
            FirmwareDownloaderGUI.DownloadFirmware -= DownloadFirmware;
            FirmwareDownloaderGUI.AddFirmware -= AddFirmware;
        }
        #endregion Public methods
    }
}
