/*
 * Runs the modal boot project download dialog for an attached device. DownloadBootProject gets the
 * device's download service, hooks the dialog's Download and CloseRequest events, shows the
 * dialog, then unhooks and disposes it. When the user confirms a download, BootAppDlgDownload
 * starts a background thread running Download. That thread forwards the service's progress events
 * to the dialog, downloads, then reloads or reboots the device and reports the result. The worker
 * field, guarded by closeLock, marks a running download. A close during it is vetoed, a cancel is
 * attempted, and the worker's finally block performs the close through InvokeClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;


namespace Zallevia.Scan.Services
{
  public class BootFileDownloadServiceManager
  {
    /// <summary>
    /// Translated once in the constructor and used as the title of every message box this class
    /// shows.
    /// </summary>
    private readonly string dialogTitle;
    private ScanInformationVar scanInformationVar;
    private string bootFile;
    private Thread worker;
    /// <summary>
    /// Set by the close handler only while a worker exists; the worker's finally block clears it
    /// and closes the dialog.
    /// </summary>
    private bool closeRequested = false;
    private readonly object closeLock = new object();

    private IBootFileDownloadService bootFileDownloadService;
    private IBootFileDownloadGui bootFileDownloadGui;
    /// <summary>
    /// The last action text and sub-progress passed to the dialog; the progress handler uses them
    /// to decide whether to redraw.
    /// </summary>
    private string lastAction;
    private double lastSubProgress;

    private IEditorServiceProvider ServiceProvider { get; set; }

    public BootFileDownloadServiceManager(IEditorServiceProvider serviceProvider)
    {
      this.ServiceProvider = serviceProvider;
      this.dialogTitle = this.ServiceProvider.TransTable.Translate("BootProjectDownload", (object)string.Empty);
    }

    public void DownloadBootProject(ScanInformationVar scanInformationVar, uint communicationTimeout)
    {
      this.scanInformationVar = scanInformationVar;
      // A new service is made on each call, carrying the communication timeout, and it supplies
      // the file filter and default credentials below.
      this.bootFileDownloadService = scanInformationVar.DeviceTypeAttached.BootFileDownloadService(scanInformationVar, this.ServiceProvider, communicationTimeout);
      this.bootFileDownloadGui = (IBootFileDownloadGui)SystemInstances.ViewFactory.Create("BootApplicationDownload", new object[] { this.ServiceProvider });
      this.bootFileDownloadGui.Download += this.BootAppDlgDownload;
      this.bootFileDownloadGui.CloseRequest += this.BootAppDlgCloseRequest;
      this.bootFileDownloadGui.BootFileFilter = this.bootFileDownloadService.OpenFileDialogFilter;
      this.bootFileDownloadGui.SetTitle(this.dialogTitle);
      this.bootFileDownloadGui.User = this.bootFileDownloadService.User;
      this.bootFileDownloadGui.Password = this.bootFileDownloadService.Password;
      // Blocks until the dialog closes; Download and CloseRequest events fire during this call, so
      // the handlers must stay hooked until it returns.
      this.bootFileDownloadGui.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);
      this.bootFileDownloadGui.CloseRequest -= this.BootAppDlgCloseRequest;
      this.bootFileDownloadGui.Download -= this.BootAppDlgDownload;
      this.bootFileDownloadGui.Dispose();
    }

    /// <summary>
    /// With no worker running, this returns without setting Cancel, so the dialog closes normally.
    /// </summary>
    private void BootAppDlgCloseRequest(object sender, CancelEventArgs args)
    {
      lock (this.closeLock)
      {
        if (this.worker == null)
          return;
        this.closeRequested = true;
      }
      // The close is vetoed while downloading; the worker's finally block performs it once the
      // download ends.
      args.Cancel = true;
      // If the service accepts the cancel, nothing is shown; otherwise the user is told
      // cancellation is unsupported, and the dialog still closes only after the download finishes.
      if (this.bootFileDownloadService.CancelDownload())
        return;
      this.bootFileDownloadGui.ShowMessageBox(this.dialogTitle, this.ServiceProvider.TransTable.Translate("DownloadFilesCancelationNotSupportAndParam", (object)this.scanInformationVar.Address), MsgBoxButtons.OK, MsgBoxIcon.Asterisk);
    }

    private void BootAppDlgDownload(object sender, EventArgs e)
    {
      this.bootFile = this.bootFileDownloadGui.BootFile;
      string message;
      // If the pre-check fails, its message is shown and the dialog stays open for another choice.
      if (!this.bootFileDownloadService.BeforeDownloadProject(this.bootFile, out message))
      {
        this.bootFileDownloadGui.ShowMessageBox(this.dialogTitle, message, MsgBoxButtons.OK, MsgBoxIcon.Error);
      }
      else
      {
        // Any answer other than Yes leaves without starting a thread.
        if (this.bootFileDownloadGui.ShowMessageBox(this.dialogTitle, this.bootFileDownloadService.GetBeforeDownloadProjectMessage(this.scanInformationVar.Address, this.bootFile), MsgBoxButtons.YesNo, MsgBoxIcon.Question) != DialogViewResult.Yes)
          return;
        // A background thread does not keep the process alive if the application exits
        // mid-download.
        this.worker = new Thread(new ThreadStart(this.Download))
        {
          IsBackground = true,
          Name = "Download Thread",
        };
        this.worker.Start();
      }
    }

    private void Download()
    {
      List<ServiceFile> notDownloadedFiles = null;
      try
      {
        try
        {
          // Subscribed before the download starts so every progress event reaches the dialog; the
          // finally block unsubscribes.
          this.bootFileDownloadService.Progress += this.BootFileDownloadServiceProgress;
          this.bootFileDownloadService.DownloadBootProject(this.scanInformationVar.Address, this.bootFile, this.bootFileDownloadGui.User, this.bootFileDownloadGui.Password, true, out notDownloadedFiles);
          // When the service cannot reload the project itself (Reload returns false), the device
          // is rebooted through its scan handler instead.
          if (!this.bootFileDownloadService.Reload(this.scanInformationVar.Address, this.bootFile))
            this.scanInformationVar.DeviceTypeAttached.ScanHandler.Reboot(this.scanInformationVar);
          this.bootFileDownloadGui.SetProgressStatusText(this.ServiceProvider.TransTable.Translate("DeviceUpdateSuccessfullWithAutomaticReboot"));
          this.bootFileDownloadGui.SetProgressStatusText(this.ServiceProvider.TransTable.Translate("OK"));
          this.bootFileDownloadGui.UpdateProgressBars(0.0, 0.0);
          this.bootFileDownloadGui.ShowMessageBox(this.dialogTitle, this.ServiceProvider.TransTable.Translate("DownloadFilesSuccessfulWithRebootAndParam", (object)this.scanInformationVar.Address), MsgBoxButtons.OK, MsgBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
          this.bootFileDownloadGui.SetProgressStatusText("Error");
          string failureText = this.ServiceProvider.TransTable.Translate("DownloadFilesNotSuccessfulWithParam", (object)this.scanInformationVar.Address);
          string message = failureText + ("\r\nError:" + ex.Message);
          // Out arguments are written straight to this variable, so a list assigned before the
          // service threw is still listed; null means no list was produced.
          if (notDownloadedFiles != null)
          {
            string messageWithFiles = message + "\r\n\r\nFiles that where not downloaded:\r\n";
            foreach (ServiceFile serviceFile in notDownloadedFiles)
              messageWithFiles = messageWithFiles + serviceFile.Path + "\r\n";
            message = messageWithFiles;
          }
          this.bootFileDownloadGui.ShowMessageBox(this.dialogTitle, message, MsgBoxButtons.OK, MsgBoxIcon.Error);
        }
      }
      finally
      {
        // Clearing the worker under the lock means a close request that arrives after this point
        // is no longer vetoed.
        lock (this.closeLock)
          this.worker = null;
        this.bootFileDownloadGui.UpdateProgressBars(0.0, 0.0);
        this.bootFileDownloadService.Progress -= this.BootFileDownloadServiceProgress;
        // Performs a close that was vetoed during the download.
        if (this.closeRequested)
        {
          this.closeRequested = false;
          this.bootFileDownloadGui.InvokeClose();
        }
      }
    }

    /// <summary>
    /// A new action message resets the sub-progress, updates the status text and adds a timestamped
    /// log line. For the same action, the bars redraw only when the sub-progress has risen by at
    /// least 0.005. For example, a last value of 0.300 followed by 0.303 is skipped, while 0.306 is
    /// drawn and stored. A falling value is also skipped, because the difference is negative.
    /// </summary>
    private void BootFileDownloadServiceProgress(object sender, BootFileDownloadServiceProgressEventArgs e)
    {
      if (this.lastAction != e.ActionMessage)
      {
        this.lastAction = e.ActionMessage;
        this.lastSubProgress = 0.0;
        this.bootFileDownloadGui.SetProgressStatusText(string.Format("{0}", (object)e.ActionMessage));
        this.bootFileDownloadGui.AddLogMessage(string.Format("{0} - {1}", (object)e.DateTime, (object)e.ActionMessage));
      }
      else if (e.SubProgress - this.lastSubProgress < 0.005)
        return;
      this.lastSubProgress = e.SubProgress;
      this.bootFileDownloadGui.UpdateProgressBars(e.Progress, e.SubProgress);
    }
  }
}
