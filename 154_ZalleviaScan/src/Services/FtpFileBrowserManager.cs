/*
 * Drives an FTP directory browser view for a scanned device. Connect gets the device's FTP service
 * and starts its FTP server if it is not running. It then connects an FtpClient with the given
 * credentials and fills the view with the working directory's listing. Directory change events
 * from the view move the working directory and reload the listing. On any failure, ConnectionError
 * disconnects, stops a server this instance started, clears the view and shows "Failed". Suspend
 * and Resume drop and restore the connection, keeping the working directory in between.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan.Backup;
using Zallevia.Sys.Net.FtpClient;
using System;
using System.Collections.Generic;
using FtpFileSystemObjectType = Zallevia.Sys.Net.FtpClient.FtpFileSystemObjectType;
using NetworkCredential = System.Net.NetworkCredential;

namespace Zallevia.Scan.Services
{
  internal class FtpFileBrowserManager
  {
    private readonly FtpClient ftpClient;
    private readonly ScanInformationVar scanInformation;
    private readonly IEditorServiceProvider serviceProvider;
    private readonly IFtpBrowserGui ftpBrowserGui;
    private IFtpService ftpService;
    /// <summary>
    /// True only when this instance found the server stopped and started it, so Disconnect and
    /// ConnectionError stop only a server started here.
    /// </summary>
    private bool stopFTPServer;
    /// <summary>
    /// Saved by Suspend for Resume; null means there is nothing to resume.
    /// </summary>
    private string workdir;

    public FtpFileBrowserManager(ScanInformationVar scanInformation, IFtpBrowserGui ftpBrowserGui, IEditorServiceProvider serviceProvider)
    {
      this.scanInformation = scanInformation;
      this.serviceProvider = serviceProvider;
      this.ftpBrowserGui = ftpBrowserGui;
      this.ftpClient = new FtpClient();
      ftpBrowserGui.OnDirectoryChange += this.OnDirectoryChange;
    }

    public void Connect(string user, string pass)
    {
      try
      {
        this.ftpBrowserGui.SetProgressText(this.serviceProvider.TransTable.Translate("Connecting"));
        this.ftpService = this.scanInformation.DeviceTypeAttached.FtpService(this.scanInformation, this.serviceProvider, 1000u);
        // When no FTP service is returned, no server is started and the client connects directly.
        this.stopFTPServer = this.ftpService != null && !this.ftpService.FTPServerRunning;
        if (this.ftpService != null && !this.ftpService.FTPServerRunning)
          this.ftpService.StartFTPServer(this.scanInformation.IPAddress.ToString(), user, pass);
        this.ftpBrowserGui.SetProgressText(string.Empty);
        this.ftpClient.Credentials = new NetworkCredential(user, pass);
        this.ftpClient.Host = FtpPortSetting.Host(this.scanInformation.IPAddress.ToString());
        this.ftpClient.Connect();
        this.GetFilesAndDirectories();
      }
      catch (Exception ex)
      {
        // Any failure, including from starting the server or connecting, ends in ConnectionError.
        Console.WriteLine(ex.Message);
        this.ConnectionError();
      }
    }

    public void Disconnect()
    {
      this.ClearGui();
      // Each step checks its own state, so calling this when not connected only clears the view.
      if (this.ftpClient.IsConnected)
        this.ftpClient.Disconnect();
      if (this.ftpService == null)
        return;
      if (this.stopFTPServer)
        this.ftpService.StopFTPServer();
      this.ftpService = null;
    }

    public void Suspend()
    {
      if (!this.ftpClient.IsConnected)
        return;
      // Stores the working directory before disconnecting so Resume can return to it.
      this.workdir = this.ftpClient.GetWorkingDirectory();
      this.ftpClient.Disconnect();
    }

    public void Resume()
    {
      // Does nothing unless Suspend saved a directory.
      if (this.workdir == null)
        return;
      try
      {
        this.ftpClient.Connect();
        this.ftpClient.SetWorkingDirectory(this.workdir);
      }
      catch
      {
      }
      finally
      {
        // Cleared whether or not reconnecting worked, so a second Resume does nothing; reconnect
        // errors are swallowed and the view is not changed.
        this.workdir = null;
      }
    }

    private void ClearGui()
    {
      this.ftpBrowserGui.SetFtpDirectoryList(new string[0]);
      this.ftpBrowserGui.SetFtpFileList(new string[0]);
      this.ftpBrowserGui.SetProgressText(string.Empty);
      this.ftpBrowserGui.SetWorkingDirectory(string.Empty);
    }

    private void OnDirectoryChange(object sender, DirChangeArgs e)
    {
      if (e.Directory.Equals(".."))
      {
        // ".." is ignored only when the working directory is exactly "/".
        if (this.ftpClient.GetWorkingDirectory().Equals("/"))
          return;
        this.GetFilesAndDirectories(e.Directory);
      }
      else
      {
        // "." is ignored, since it would reload the same directory.
        if (e.Directory.Equals("."))
          return;
        this.GetFilesAndDirectories(e.Directory);
      }
    }

    private void ConnectionError()
    {
      if (this.ftpClient.IsConnected)
        this.ftpClient.Disconnect();
      if (this.ftpService != null && this.stopFTPServer)
      {
        // A server that cannot be stopped, e.g. without a shell session, still ends in "Failed".
        try
        {
          this.ftpService.StopFTPServer();
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.Message);
        }
      }
      this.ftpService = null;
      this.ClearGui();
      this.ftpBrowserGui.SetProgressText(this.serviceProvider.TransTable.Translate("Failed"));
    }

    /// <summary>
    /// A failed directory change or listing drops the connection through ConnectionError instead of
    /// leaving a stale listing.
    /// </summary>
    private void GetFilesAndDirectories(string directory)
    {
      try
      {
        this.ftpClient.SetWorkingDirectory(directory);
        this.GetFilesAndDirectories();
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
        this.ConnectionError();
      }
    }

    private void GetFilesAndDirectories()
    {
      string str = this.ftpClient.GetWorkingDirectory();
      // Adds a leading slash when it is missing; for example, "pub" is shown as "/pub".
      this.ftpBrowserGui.SetWorkingDirectory(str.StartsWith("/") ? str : "/" + str);
      FtpListItem[] listing = this.ftpClient.GetListing();
      List<string> stringList1 = new List<string>();
      List<string> stringList2 = new List<string>();
      // The directory list always starts with "." and "..". The server's own dot entries are
      // skipped so they do not appear twice, and items that are neither files nor directories are
      // not shown.
      stringList2.Add(".");
      stringList2.Add("..");
      foreach (FtpListItem ftpListItem in listing)
      {
        if (ftpListItem.Type == FtpFileSystemObjectType.Directory)
        {
          if (!ftpListItem.Name.Equals("..") && !ftpListItem.Name.Equals("."))
            stringList2.Add(ftpListItem.Name);
        }
        else if (ftpListItem.Type == FtpFileSystemObjectType.File)
          stringList1.Add(ftpListItem.Name);
      }
      this.ftpBrowserGui.SetFtpDirectoryList(stringList2.ToArray());
      this.ftpBrowserGui.SetFtpFileList(stringList1.ToArray());
    }
  }
}
