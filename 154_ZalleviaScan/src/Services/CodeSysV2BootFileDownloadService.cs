/*
 * Boot project download service for CoDeSys V2 devices. It requires that the selected .prg file
 * has a .chk file beside it. From the selected file and its same-named siblings it makes renamed
 * copies in the same folder: DEFAULT.* from the .prg and .chk, and BOOT.SDB and DOWNLOAD.SDB from
 * the .sdb. Each copy gets a device URI under CoDeSysProjectDirectory, the list goes to
 * DownloadFiles, and entries marked as temporary are deleted afterwards. FtpServiceProgress turns
 * FTP progress events into Progress events. Reload and CancelDownload always return false.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan.Backup;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;



namespace Zallevia.Scan.Services
{
  public partial class CodeSysV2BootFileDownloadService : IBootFileDownloadService
  {
    #region CoDeSys Boot-File names/extensions

    /// <summary>
    /// Upper case, because file extensions are upper-cased with the invariant culture before they
    /// are compared with these constants.
    /// </summary>
    protected const string ExtensionPrg = ".PRG";
    protected const string ExtensionChk = ".CHK";
    protected const string ExtensionSdb = ".SDB";
    protected static readonly string BootFile;
    protected static readonly string DownloadFile;

    #endregion CoDeSys Boot-File names/extensions

    public event EventHandler<BootFileDownloadServiceProgressEventArgs> Progress;

    /// <summary>
    /// Built lazily on first access to CoDeSysBootFiles; the static constructor has already set
    /// BootFile and DownloadFile by then.
    /// </summary>
    private static List<string> codesysBootFiles;

    public static List<string> CoDeSysBootFiles
    {
      get
      {
        return codesysBootFiles ?? (codesysBootFiles = new List<string>
        {
          BootFile,
          $"DEFAULT{ExtensionChk}",
          $"DEFAULT{ExtensionPrg}",
          DownloadFile
        });
      }
    }

    static CodeSysV2BootFileDownloadService()
    {
      BootFile = $"BOOT{ExtensionSdb}";
      DownloadFile = $"DOWNLOAD{ExtensionSdb}";
    }

    public CodeSysV2BootFileDownloadService(IEditorServiceProvider serviceProvider, uint timeout)
    {
      this.ServiceProvider = serviceProvider;
      this.Timeout = timeout;
    }

    #region Protected Members

    protected virtual string CoDeSysProjectDirectory { get; set; }

    protected IEditorServiceProvider ServiceProvider { get; private set; }

    protected uint Timeout { get; private set; }

    #endregion Protected Members

    #region IBootFileDownloadService Members

    /// <summary>
    /// Gets the OpenFile dialog title (Internationalized).
    /// </summary>
    /// <value>
    /// The open file dialog title.
    /// </value>
    public string OpenFileDialogTitle
    {
      get
      {
        return this.ServiceProvider.TransTable.Translate("CoDeSysPrgFileSelection");
      }
    }

    /// <summary>
    /// Gets the open file dialog filter.
    /// </summary>
    /// <value>
    /// The open file dialog filter.
    /// </value>
    public string OpenFileDialogFilter
    {
      get
      {
        // With BootFileExtension this yields "CoDeSys Boot-Files (*.prg)|*.prg".
        return $"CoDeSys Boot-Files (*{this.BootFileExtension})|*{this.BootFileExtension}";
      }
    }

    public string User { get; set; }

    public string Password { get; set; }

    private string BootFileExtension
    {
      get
      {
        return ExtensionPrg.ToLowerInvariant();
      }
    }

    /// <summary>
    /// Fails when the .chk file next to the boot file is missing; the message names that expected
    /// .chk path.
    /// </summary>
    public bool BeforeDownloadProject(string bootFile, out string message)
    {
      message = string.Empty;
      string chkFile;
      if (!CodeSysV2BootFileDownloadService.ExistsCoDeSysCHKFile(bootFile, out chkFile))
      {
        message = this.ServiceProvider.TransTable.Translate("CoDeSysCHKFileDoesNotExist", (object)chkFile);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Repeats the pre-check and throws its message as an exception. Each line shows the selected
    /// file's base name with an entry's extension, not the DEFAULT or BOOT names the copies
    /// actually carry.
    /// </summary>
    public string GetBeforeDownloadProjectMessage(string ipAddress, string bootFile)
    {
      string message;
      if (!this.BeforeDownloadProject(bootFile, out message))
        throw new BootFileDownloadServiceException(message);

      string fileListText = this.ServiceProvider.TransTable.Translate("FollowingFilesWillBeDownloadedToTheDevice") + "\r\n";
      var _files = this.GetCoDeSysBootProjectFiles(bootFile, ipAddress);
      var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(bootFile);
      bool sdbListed = false;

      foreach (var file in _files)
      {
        var ext = Path.GetExtension(file.Name);
        // Entries are listed until the first .sdb entry, which is still listed; every entry after
        // it is left out, so only one of BOOT.SDB and DOWNLOAD.SDB appears.
        if (!sdbListed)
          fileListText += $"{Environment.NewLine}{fileNameWithoutExtension}{ext}";
        Debug.Assert(ext != null, "ext != null");
        if (ext.ToUpper(CultureInfo.InvariantCulture) == CodeSysV2BootFileDownloadService.ExtensionSdb)
          sdbListed = true;
      }
      return $"{fileListText}{Environment.NewLine}{Environment.NewLine}{this.ServiceProvider.TransTable.Translate("StopDeviceForFileDownload")}";
    }

    public void DownloadBootProject(string ipAddress, string bootFile, string user, string pwd, bool reboot, out List<ServiceFile> notDownloadedFiles)
    {
      // Assigned first so the caller has a value even when the pre-check throws.
      notDownloadedFiles = null;

      string message;
      if (!this.BeforeDownloadProject(bootFile, out message))
        throw new BootFileDownloadServiceException(message);

      // Builds the copies on disk; the cleanup below runs only if DownloadFiles returns normally.
      var _files = this.GetCoDeSysBootProjectFiles(bootFile, ipAddress);

      DownloadFiles(ipAddress, user, pwd, _files, reboot, out notDownloadedFiles);

      /* Delete all temporary CoDeSys files.
      */
      try
      { 
        foreach (var _file in _files)
        {
          // Only entries flagged IsTempFile are deleted; any delete error is swallowed and stops
          // the remaining deletions.
          if (_file.IsTempFile) File.Delete(_file.Path);
        }
      }
      catch (Exception)
      { 
      }    
    }

    /// <summary>
    /// Always false, so the download manager reboots the device through its scan handler after
    /// every download.
    /// </summary>
    public bool Reload(string ipAddress, string bootFile)
    {
      return false;
    }

    /// <summary>
    /// Always false, so a close request during a download makes the manager show the
    /// cancellation-not-supported message.
    /// </summary>
    public bool CancelDownload()
    {
      return false;
    }

    protected void FtpServiceProgress(object sender, FtpFileServiceBaseEventArgs e)
    {
      string actionMessage = e.Action;
      // The file name, when present, is appended after a space to the FTP action text.
      if (!string.IsNullOrEmpty(e.File))
        actionMessage = actionMessage + " " + e.File;
      this.OnProgress(new BootFileDownloadServiceProgressEventArgs(e.OverallProgress, e.SubProgress, actionMessage));
    }

    #endregion IBootFileDownloadService Members

    protected void OnProgress(BootFileDownloadServiceProgressEventArgs args)
    {
      if (this.Progress == null)
        return;
      this.Progress(this, args);
    }

    private static bool ExistsCoDeSysCHKFile(string bootProject, out string chkFile)
    {
      // Only the extension is replaced; for example, C:\p\App.prg is checked as C:\p\App.CHK.
      chkFile = Path.ChangeExtension(bootProject, CodeSysV2BootFileDownloadService.ExtensionChk);
      return File.Exists(chkFile);
    }

    /// <summary>
    /// Gets the files to download.
    /// </summary>
    /// <param name="bootProjectFile">The boot project file.</param>
    /// <param name="ipAddress">The ip address.</param>
    /// <returns>List of service files</returns>
    private List<ServiceFile> GetCoDeSysBootProjectFiles(string bootProjectFile, string ipAddress)
    {
      // Used with Contains to keep each target path once, even if several found files map to the
      // same copy.
      List<string> filePaths = new List<string>();

      var projectDir = Path.GetDirectoryName(bootProjectFile);
      var boot = Path.GetFileNameWithoutExtension(bootProjectFile);

      // Finds every file in the project folder with the same base name and any extension; for
      // example, App.prg, App.chk and App.sdb for App.prg.
      foreach (string foundFile in Directory.GetFiles(projectDir, string.Format("{0}.*", boot)))
      {
        string ext = Path.GetExtension(foundFile);
        Debug.Assert(ext != null, "extension != null");

        switch (ext.ToUpper(CultureInfo.InvariantCulture))
        {
          case ExtensionPrg:
          case ExtensionChk:
            // Only the file name is changed; e.g. C:\p\App.prg becomes C:\p\DEFAULT.prg.
            var bootOldFile = Path.Combine(Path.GetDirectoryName(foundFile),
              Path.ChangeExtension("DEFAULT.OLD", ext));

            if (!filePaths.Contains(bootOldFile))
            {
              // Skips the copy when the found file already is the DEFAULT file, so a file is never
              // copied onto itself; the comparison is case-sensitive.
              if (!foundFile.Equals(bootOldFile))
                File.Copy(foundFile, bootOldFile, true);
              filePaths.Add(bootOldFile);
            }
            continue;

          default:
            // Siblings with any other extension are ignored.
            continue;

          // The .sdb file is copied twice, as BOOT.SDB and as DOWNLOAD.SDB, and both copies go to
          // the device.
          case ExtensionSdb:
            var tmpDefaultFile = Path.Combine(Path.GetDirectoryName(foundFile), CodeSysV2BootFileDownloadService.BootFile);
            if (!filePaths.Contains(tmpDefaultFile))
            {
              File.Copy(foundFile, tmpDefaultFile, true);
              filePaths.Add(tmpDefaultFile);
            }
            tmpDefaultFile = Path.Combine(Path.GetDirectoryName(foundFile), CodeSysV2BootFileDownloadService.DownloadFile);
            if (!filePaths.Contains(tmpDefaultFile))
            {
              File.Copy(foundFile, tmpDefaultFile, true);
              filePaths.Add(tmpDefaultFile);
            }
            break;
        }
       }
       
      var files = new List<ServiceFile>();
      foreach (var filePath in filePaths)
      {
        // The URI is "ip//directory/name"; for example, host "h" and directory "d" give
        // "h//d/DEFAULT.prg". A null CoDeSysProjectDirectory is formatted as empty text.
        ServiceFile s = new ServiceFile
        {
          Path = filePath,
          Uri = string.Format("{0}//{1}/{2}", ipAddress, CoDeSysProjectDirectory,
            Path.GetFileName(filePath)),
        };
        files.Add(s);
      }
      return files;
    }
  }
}
