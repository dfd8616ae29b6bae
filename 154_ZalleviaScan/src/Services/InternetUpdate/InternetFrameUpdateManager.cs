/*
 * Checks on a background thread whether a newer frame application is offered, shows an update
 * dialog with version, localized release date and release notes, and drives download and
 * installation through FrameManager. AutoUpdateCheck or ManualUpdateCheck start UpdateWorker,
 * which fills frameFileInformation and UpdateAvailable and then raises OnAfterUpdateCheck.
 * ShowUpdateDialog reads frameFileInformation, so it needs a successful check first. The dialog's
 * Install event starts DownloadFrame; FrameManagerProgress records the downloaded path and the
 * user's confirmation and closes the dialog, after which ShowUpdateDialog installs if both are
 * set.
 */
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Zallevia.Scan.Services.InternetUpdate
{
    public class InternetFrameUpdateManager : InternetUpdateManagerBase, IDisposable
    {
        private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        private readonly FrameManager frameManager;
        private readonly IInternetFrameUpdateGui internetFrameUpdateGui;
        /// <summary>
        /// Becomes true only when the user answers OK after a successful download; ShowUpdateDialog
        /// resets it so an earlier answer cannot trigger an install.
        /// </summary>
        private bool startInstallation;
        /// <summary>
        /// Written on the worker thread and read by ShowUpdateDialog and Install; null while a
        /// check runs and after a failed one.
        /// </summary>
        private IFileInformation frameFileInformation;
        /// <summary>
        /// Kept so that a new check is not started while the previous worker is still alive.
        /// </summary>
        private Thread updateThread;

        public string FramePath { get; private set; }
        public string AvailableUpdateVersion { get; private set; }
        /// <summary>
        /// Requires both the user's confirmation and a downloaded path; Install clears FramePath on
        /// each click.
        /// </summary>
        public bool CanStartInstallation => startInstallation && FramePath != string.Empty;

        public bool InstallationInProgress => frameManager.InstallationInProgress;

        public InternetFrameUpdateManager(IEditorServiceProvider serviceProvider, FrameManager frameManager) : base("InternetFrameUpdate", serviceProvider, "LastFrameUpdateCheck")
        {
            View.ServiceProvider = serviceProvider;
            this.frameManager = frameManager;
            // The base View is cast directly, so a view that does not implement
            // IInternetFrameUpdateGui throws InvalidCastException here.
            internetFrameUpdateGui = (IInternetFrameUpdateGui)View;

            UpdateAvailable = false;
            FramePath = string.Empty;
            startInstallation = false;
        }

        /// <summary>
        /// OnBeforeUpdateCheck is raised on the calling thread just before the worker starts;
        /// OnAfterUpdateCheck is raised on the worker thread after success and failure alike, so UI
        /// handlers must marshal to their own thread.
        /// </summary>
        public event System.EventHandler<EventArgs> OnBeforeUpdateCheck;
        public event System.EventHandler<EventArgs> OnAfterUpdateCheck;

        public override void AutoUpdateCheck()
        {
            base.AutoUpdateCheck();
            // The base decides whether an automatic check is due; when it is not, no worker starts
            // and no events are raised.
            if (!AutoUpdatePending)
                return;
            UpdateCheck();
        }

        public void ManualUpdateCheck()
        {
            UpdateCheck();
        }

        public DialogViewResult ShowUpdateDialog(object owner)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format(ServiceProvider.TransTable.Translate("Update available!")));
            sb.Append(Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append(string.Format(ServiceProvider.TransTable.Translate("Version")));
            sb.Append(": ");
            sb.Append(frameFileInformation.Version);
            sb.Append(Environment.NewLine);

            sb.Append(string.Format(ServiceProvider.TransTable.Translate("ReleaseDate")));
            sb.Append(":\t ");
            // Short date pattern "d" uses German formatting when the current language is DE and US
            // English otherwise.
            sb.Append(frameFileInformation.ReleaseDate.ToString("d", new System.Globalization.CultureInfo((ServiceProvider.TransTable.CurrentLanguageName.ToUpperInvariant() == "DE") ? "DE-de" : "EN-us")));

            internetFrameUpdateGui.SetTitle(ServiceProvider.TransTable.Translate("OnlineUpdateApplication"));
            internetFrameUpdateGui.SetFrameInformation(sb.ToString(), frameFileInformation.GetLongReleaseDescription(ServiceProvider.TransTable.CurrentLanguageName));
            // The handler is removed before it is added, so showing the dialog several times still
            // starts one download per Install click.
            internetFrameUpdateGui.Install -= Install;
            internetFrameUpdateGui.Install += Install;

            startInstallation = false;
            // Modal; FrameManagerProgress closes it when the download finishes, so the install
            // check below runs only after that.
            DialogViewResult r = internetFrameUpdateGui.ShowDialog(owner);
            if (CanStartInstallation)
                frameManager.Install(FramePath);

            return r;
        }

        private void UpdateCheck()
        {
            UpdateCheckExecuted = true;
            UpdateAvailable = false;
            // A call while the worker is still running only resets the flags and raises no events.
            if (updateThread == null || !updateThread.IsAlive)
            {
                updateThread = new Thread(UpdateWorker) { IsBackground = true };
                OnBeforeUpdateCheck?.Invoke(this, new System.EventArgs());
                updateThread.Start();
            }
        }

        private void UpdateWorker(object args)
        {
            try
            {
                LastError = "";
                ErrorOnUpdateCheck = false;

                frameFileInformation = null;
                // Cleared first so that other threads do not read the previous result during the
                // call.
                frameFileInformation = frameManager.GetFrameInformation();
                AvailableUpdateVersion = frameFileInformation?.Version;
                Version cVersion = Assembly.GetEntryAssembly().GetName().Version;
                Version aVersion = frameFileInformation != null ? new Version(frameFileInformation.Version) : new Version(0, 0, 0, 0);

                UpdateAvailable = cVersion < aVersion || (cVersion.Major == aVersion.Major && cVersion.Minor == aVersion.Minor && cVersion.Build == aVersion.Build && cVersion.Revision != aVersion.Revision);
                // Reached only on success, so a failed check does not update the last check date.
                SetLastUpdateCheckDate(DateTime.Now);
            }
            catch (Exception e)
            {
                logger.Error($"Getting a Frame update information (from '{frameManager.FrameControlFileUrl}') caused an error: '{e.Message}'", e);
                LastError = e.Message;
                UpdateAvailable = false;
                ErrorOnUpdateCheck = true;
                frameFileInformation = null;
                AvailableUpdateVersion = "";
            }
            // Outside the try block, so listeners are notified after both success and failure.
            OnAfterUpdateCheck?.Invoke(this, new System.EventArgs());
        }

        private void Install(object sender, EventArgs e)
        {
            FramePath = string.Empty;
            // Removing before adding keeps a single subscription however often Install is clicked.
            frameManager.Progress -= FrameManagerProgress;
            frameManager.Progress += FrameManagerProgress;
            frameManager.DownloadFrame(frameFileInformation);
        }

        private void FrameManagerProgress(object sender, FrameManager.ProgressEventArgs e)
        {
            internetFrameUpdateGui.SetDownloadProgress(e.Progress);
            if (e.Finished)
            {
                internetFrameUpdateGui.SetDownloadFinished(e.Succeed);
                if (e.Succeed)
                {
                    // Remembers the downloaded file for installation after the modal dialog
                    // returns.
                    FramePath = e.File.File;
                    startInstallation = (internetFrameUpdateGui.ShowMessageBox(ServiceProvider.TransTable.Translate("Internet update"), $"{ServiceProvider.TransTable.Translate("The Zallevia Field Device Tool download finished successfully!")}\r\n{ServiceProvider.TransTable.Translate("The Installation starts now ...")}", MsgBoxButtons.OKCancel, MsgBoxIcon.Information) == DialogViewResult.OK);
                }
                else
                {
                    internetFrameUpdateGui.ShowMessageBox(ServiceProvider.TransTable.Translate("Internet update"), $"{ServiceProvider.TransTable.Translate("An error occured while downloading the new Zallevia Field Device Tool.")}\r\n{ServiceProvider.TransTable.Translate("Please try again!")}", MsgBoxButtons.OK, MsgBoxIcon.Information);
                }
                internetFrameUpdateGui.Close();
            }
        }

        public void Dispose()
        {
            // Detaches both handlers before disposing the GUI, so late progress events no longer
            // reach a disposed view.
            frameManager.Progress -= FrameManagerProgress;
            internetFrameUpdateGui.Install -= Install;
            internetFrameUpdateGui.Dispose();
        }
    }
}
