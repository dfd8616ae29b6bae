/*
 * Loads a zipped firmware package for a Talteto multicast device and uploads its files to the
 * device over FTP. Loading parses FirmwareDescription.xml from the archive through
 * FirmwareDescriptionWrapper and, if it is valid, extracts the whole archive into a temporary
 * folder owned by this instance. Connect opens the FTP session, and ConnectionProgress reports
 * each step and sets the compatible or incompatible load state once connected.
 * InnerDownloadFirmware uploads the extracted folder, and DownloadFirmware tracks per-file
 * progress, reboots the device when the upload ends and reports the result. Dispose empties and
 * removes the temporary folder.
 */
using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Net.FTP;
using Zallevia.Scan.Protocol.Talteto.Multicast;
using Zallevia.Sys.Persistance;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Xml.Serialization;

namespace Zallevia.Scan.TaltetoMulticast.Firmware
{
  public class FirmwareHandler : FirmwareHandlerBase
  {
    internal const string FirmwareDescription = "FirmwareDescription.xml";
    private const string FtpUser = "talteto";
    private const string FtpPwd = "<ftp-password>";
    private readonly FtpClient ftpClient;
    /// <summary>
    /// An empty string means the folder has not been created yet. Both the TempFirmwareDirectory
    /// getter and Dispose test for it.
    /// </summary>
    private string tempFirmwareDirectory;
    private FirmwareDescriptionWrapper firmware;
    /// <summary>
    /// Index of the file last announced on the console during an upload. It is reset to -1 so the
    /// first progress event always counts as a new file.
    /// </summary>
    private int currentFileToDownload;

    public override Guid ID => new Guid("{55199B7B-B5B6-4C60-A42A-E302094F85C8}");

    /// <summary>
    /// Shared path in the system temp root, the same for every instance. ClearTempPath deletes the
    /// file found there.
    /// </summary>
    internal static string FirmwareDescriptionPath => Path.Combine(Path.GetTempPath(), "FirmwareDescription.xml");

    /// <summary>
    /// Created lazily on first read as &lt;temp&gt;/CECX/&lt;new GUID&gt;, so each handler instance
    /// gets its own folder, and later reads reuse it.
    /// </summary>
    internal string TempFirmwareDirectory
    {
      get
      {
        if (this.tempFirmwareDirectory == string.Empty)
        {
          string path = Path.Combine(Path.GetTempPath(), "CECX");
          if (!Directory.Exists(path))
            Directory.CreateDirectory(path);
          this.tempFirmwareDirectory = Path.Combine(path, Guid.NewGuid().ToString());
          if (!Directory.Exists(this.tempFirmwareDirectory))
            Directory.CreateDirectory(this.tempFirmwareDirectory);
        }
        return this.tempFirmwareDirectory;
      }
    }

    public override bool AbortConnectingAllowed => false;

    /// <summary>
    /// Hard cast that throws InvalidCastException if Device is not a TaltetoInformationVar.
    /// OnDeviceSet only asserts this in debug builds.
    /// </summary>
    private TaltetoInformationVar InfoVar => (TaltetoInformationVar) this.Device;

    public FirmwareHandler(string firmwareFileExtension)
      : base(firmwareFileExtension)
    {
      this.firmware = null;
      this.ftpClient = new FtpClient();
      this.tempFirmwareDirectory = string.Empty;
    }

    public override string ShortReleaseDescription => this.IsFirmwareLoaded ? this.firmware.Description : string.Empty;

    public override string LongReleaseDescription => this.IsFirmwareLoaded ? this.firmware.Description : string.Empty;

    public override DateTime ReleaseDate => this.IsFirmwareLoaded ? this.firmware.Date : DateTime.MinValue;

    public override string Version
    {
      get
      {
        try
        {
          return this.IsFirmwareLoaded ? this.firmware.Version : null;
        }
        catch (Exception ex)
        {
          return new Version(0, 0, 0, 0).ToString();
        }
      }
    }

    /// <summary>
    /// Keys are the labels translated for the given language. Each value falls back to an empty
    /// string when Device is not a TaltetoInformationVar.
    /// </summary>
    public override Dictionary<string, object> GetDeviceInformation(
      string language)
    {
      TaltetoInformationVar device = this.Device as TaltetoInformationVar;
      return new Dictionary<string, object>()
      {
        {
          this.Translate(language, "Devicename"),
          (object) (device != null ? device.DisplayName() : string.Empty)
        },
        {
          this.Translate(language, "MAC"),
          (object) (device != null ? device.MAC.ToUpperInvariant() : string.Empty)
        },
        {
          this.Translate(language, "DeviceType"),
          (object) (device != null ? device.DeviceType : string.Empty)
        },
        {
          this.Translate(language, "Firmware"),
          (object) (device != null ? device.FirmwareVersion : string.Empty)
        }
      };
    }

    protected override void OnDeviceSet() => Debug.Assert(this.Device is TaltetoInformationVar);

    /// <summary>
    /// Reloads the firmware file last used for the newly set device type, with headerOnly false.
    /// </summary>
    protected override void OnDeviceTypeSet()
    {
      string lastAccessedFirmwareFile = this.GetLastAccessedFirmwareFile(this.DeviceType);
      this.LoadFirmware((DataReader) new FileDataReader(lastAccessedFirmwareFile, (Action<string>) null), false);
    }

    /// <summary>
    /// The handler is attached before connecting so the first progress events are received.
    /// ConnectionProgress detaches itself on the final event, so each Connect call adds one
    /// subscription.
    /// </summary>
    public override void Connect()
    {
      base.Connect();
      this.ftpClient.ConnectionProgress += new EventHandler<FtpClientConnectionProgressEventArgs>(this.ConnectionProgress);
      // The FTP connect timeout comes from persisted settings under FirmwareDownloader/FTP and
      // defaults to 5 when nothing is stored.
      Setting setting = new Setting(Path.Combine("FirmwareDownloader", "FTP"), "ConnectTimeout", typeof (int), true)
      {
        DefaultValue = (object) 5
      };
      StorageManager.LoadValue(setting);
      this.OnProgress(new FirmwareHandlerProgressCancelEventArgs(this.Device, 0.0, 0.0, ((TranslationTable) this.ServiceProvider.TransTable).Translate("ConnectingToDevice"), DeviceActions.BeginConnection));
      this.ftpClient.Connect(this.Device.IPAddress.ToString(), FtpUser, FtpPwd, setting.GetIntValue());
      if (!this.ConsoleMode)
        return;
      Console.WriteLine();
      Console.Write(((TranslationTable) this.ServiceProvider.TransTable).Translate("ConnectingToDevice"));
    }

    public override bool TryGetFirmwareInformation(
      Dictionary<string, object> informations,
      out DateTime releaseDate,
      out string shortReleaseInformation,
      out string longReleaseInformation,
      string language)
    {
      // Needs loaded firmware, because the type lists are read from firmware without a null check.
      // Add throws if informations already holds either key.
      releaseDate = this.ReleaseDate;
      shortReleaseInformation = this.ShortReleaseDescription;
      longReleaseInformation = this.LongReleaseDescription;
      ((IDictionary<string, object>) informations).Add("SupportedDeviceTypes", (object) this.firmware.GetSupportedTypes());
      ((IDictionary<string, object>) informations).Add("UnsupportedDeviceTypes", (object) this.firmware.GetUnsupportedTypes());
      return true;
    }

    /// <summary>
    /// Only the supported-types list decides the result, and UnsupportedTypes plays no part. With
    /// no firmware loaded the result is false.
    /// </summary>
    public override bool IsFirmwareCompatible() => this.firmware != null && this.firmware.IsCompatible(this.InfoVar.DeviceType);

    /// <summary>
    /// Every path starts by dropping the previous firmware and Data, so a failed load leaves
    /// neither behind.
    /// </summary>
    protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
    {
      this.firmware = null;
      this.Data = null;
      if (fwData == null || !fwData.DataSourceExists)
      {
        this.FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotFound;
      }
      else
      {
        // Set before the archive is opened, so any early exit keeps this error state: a missing
        // description entry, invalid XML or a failed extraction. Only the full success path sets
        // FirmwareFileLoaded.
        this.FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
        using (Stream stream = fwData.CreateStream())
        {
          using (ZipArchive zipArchive = new ZipArchive(stream))
          {
            // The description is parsed straight from the archive before anything is written to
            // disk, so an invalid package leaves the temp folder untouched.
            ZipArchiveEntry entry = zipArchive.GetEntry("FirmwareDescription.xml");
            if (entry != null)
            {
              using (Stream descriptionStream = entry.Open())
                this.firmware = new FirmwareDescriptionWrapper(descriptionStream);
              if (this.firmware.IsValid)
              {
                // The folder is emptied first because ExtractToDirectory throws when a target file
                // already exists, as one would after an earlier load.
                this.ClearTempPath();
                try
                {
                  zipArchive.ExtractToDirectory(this.TempFirmwareDirectory);
                }
                catch (Exception ex)
                {
                  // Extraction errors are recorded in LastError instead of being thrown, and the
                  // load state stays OtherLoadingError.
                  this.LastError = "Error when extracting '" + fwData.Name + "': " + ex.Message;
                  this.firmware = null;
                  return;
                }
                this.Data = fwData;
                this.FirmwareFileLoadState = FirmwareLoadState.FirmwareFileLoaded;
              }
              else
              {
                this.Data = null;
                this.firmware = null;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Always returns true, whether or not the user confirmed. The upload runs through the FTP
    /// client, and its end is handled in DownloadFirmware.
    /// </summary>
    protected override bool InnerDownloadFirmware()
    {
      // Silent or DownloadImmediatly is passed as the first argument, with Button2 as the default
      // button and Yes as the last argument. Only a Yes result starts the upload.
      DialogViewResult dialogViewResult = SystemInstances.MessageService.DisplayMessage(this.Silent || this.DownloadImmediatly, this.DeviceType.GetMessageBeforeFirmwareDownload(this.ServiceProvider.TransTable, this.Data.Name, this.InfoVar.DisplayName()), SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.YesNo, this.DeviceType.GetFirmwareDownloadMessageIcon(), MsgBoxDefaultButton.Button2, DialogViewResult.Yes);
      if (dialogViewResult == DialogViewResult.Yes)
      {
        this.OnProgress(new FirmwareHandlerProgressEventArgs(this.Device, 0.0, 0.0, "Starting download", DeviceActions.StartFirmwareDownload));
        // Removing the handler before adding it keeps exactly one subscription when a download is
        // started more than once on the same handler.
        this.ftpClient.Progress -= new EventHandler<FtpClientUpDownloadEventArgs>(this.DownloadFirmware);
        this.ftpClient.Progress += new EventHandler<FtpClientUpDownloadEventArgs>(this.DownloadFirmware);
        this.currentFileToDownload = -1;
        // Uploads the extracted package folder to the device's IP address with the same FTP
        // credentials that Connect uses.
        this.ftpClient.UploadDirectory(this.TempFirmwareDirectory, this.InfoVar.IPAddress.ToString(), FtpUser, FtpPwd, true, false);
      }
      return true;
    }

    /// <summary>
    /// ClearTempPath empties the folder but keeps it, so the non-recursive Directory.Delete that
    /// follows can succeed. Failures of that delete are ignored.
    /// </summary>
    public override void Dispose(bool disposing)
    {
      if (this.tempFirmwareDirectory != string.Empty)
      {
        this.ClearTempPath();
        if (Directory.Exists(this.tempFirmwareDirectory))
        {
          try
          {
            Directory.Delete(this.tempFirmwareDirectory);
          }
          catch (Exception ex)
          {
          }
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Deletes depth-first. Subfolders always remove their own root, and only the top folder
    /// honours keepRoot. Attributes are reset to Normal so read-only files can be deleted. An error
    /// stops the remaining deletions in that folder and is not reported.
    /// </summary>
    private void DeleteDirectory(string directory, bool keepRoot)
    {
      if (!Directory.Exists(directory))
        return;
      try
      {
        foreach (string subdirectory in Directory.GetDirectories(directory))
          this.DeleteDirectory(subdirectory, false);
        foreach (string file in Directory.GetFiles(directory))
        {
          File.SetAttributes(file, FileAttributes.Normal);
          File.Delete(file);
        }
      }
      catch (Exception ex)
      {
      }
      try
      {
        if (keepRoot)
          return;
        Directory.Delete(directory);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Also deletes the shared description file in the temp root. The folder is read through the
    /// field rather than the property, so this never creates it, and only its contents are removed.
    /// </summary>
    private void ClearTempPath()
    {
      if (File.Exists(FirmwareHandler.FirmwareDescriptionPath))
      {
        try
        {
          File.Delete(FirmwareHandler.FirmwareDescriptionPath);
        }
        catch (Exception ex)
        {
        }
      }
      if (string.IsNullOrEmpty(this.tempFirmwareDirectory) || !Directory.Exists(this.tempFirmwareDirectory))
        return;
      this.DeleteDirectory(this.tempFirmwareDirectory, true);
    }

    /// <summary>
    /// Progress handler for the upload. Overall progress is the file ratio, so CurrentFile 2 of
    /// FileCount 4 gives 0.5. args.Progress is passed alongside it as the value for the current
    /// file.
    /// </summary>
    private void DownloadFirmware(object sender, FtpClientUpDownloadEventArgs args)
    {
      double currentProgress = (double) args.CurrentFile / (double) args.FileCount;
      // Keeps the host file name from its first '/' onward, so "host/dir/a.bin" is shown as
      // "/dir/a.bin".
      string hostFileName = args.HostFileName.Substring(args.HostFileName.IndexOf('/'));
      if (!args.Finished)
      {
        if (this.ConsoleMode)
        {
          // On the console, a new file index prints a header line, and later events for the same
          // file print the progress bar.
          if (args.CurrentFile != this.currentFileToDownload)
          {
            Console.WriteLine();
            Console.WriteLine("Updateing file: {0}", (object) hostFileName);
            this.currentFileToDownload = args.CurrentFile;
          }
          else
            this.WriteProgressToConsole(currentProgress, args.Progress, false);
        }
        this.OnProgress(new FirmwareHandlerProgressEventArgs(this.Device, currentProgress, args.Progress, string.Format("Updateing file: {0}", (object) hostFileName), DeviceActions.FirmwareDownload));
      }
      else
      {
        this.OnProgress(new FirmwareHandlerProgressEventArgs(this.Device, 1.0, 1.0, string.Format("Updateing file: {0}", (object) hostFileName), DeviceActions.FirmwareDownload));
        // After the final progress event, waits 100 ms and then reboots the device over multicast.
        // The reboot is sent whether or not the upload succeeded.
        Thread.Sleep(100);
        new MulticastCommunicationWrapper().Reboot(this.InfoVar.Address);
        string resultMessage;
        MsgBoxIcon msgBoxIcon;
        if (args.Successful)
        {
          resultMessage = ((TranslationTable) this.ServiceProvider.TransTable).Translate("DownloadSuccessfulWithParamReboot", (object) this.InfoVar.DisplayName());
          msgBoxIcon = MsgBoxIcon.Information;
        }
        else
        {
          resultMessage = ((TranslationTable) this.ServiceProvider.TransTable).Translate("DownloadFailedWithParam", (object) this.ftpClient.GetLastError());
          msgBoxIcon = MsgBoxIcon.Stop;
        }
        if (this.ConsoleMode)
          this.WriteProgressToConsole(1.0, 1.0, false);
        SystemInstances.MessageService.DisplayMessage(this.Silent, resultMessage, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, msgBoxIcon, DialogViewResult.OK);
        // Ends with 0/0 progress that carries the result text, with Finished or NotFinished as the
        // action.
        this.OnProgress(new FirmwareHandlerProgressEventArgs(this.Device, 0.0, 0.0, resultMessage, args.Successful ? DeviceActions.Finished : DeviceActions.NotFinished));
      }
      // Sleep(0) gives up the rest of the thread's time slice after each event.
      Thread.Sleep(0);
    }

    /// <summary>
    /// While connecting, a cancelable progress event is raised and its Cancel flag is copied back
    /// into the FTP client's args, which lets a listener stop the attempt.
    /// </summary>
    private void ConnectionProgress(object sender, FtpClientConnectionProgressEventArgs args)
    {
      if (!args.Finished)
      {
        FirmwareHandlerProgressCancelEventArgs e = new FirmwareHandlerProgressCancelEventArgs(this.Device, args.Progress, args.Progress, ((TranslationTable) this.ServiceProvider.TransTable).Translate("ConnectingToDevice"), DeviceActions.Connecting);
        this.OnProgress(e);
        args.Cancel = e.Cancel;
        Console.Write(".");
      }
      else
      {
        if (this.ConsoleMode)
          Console.WriteLine();
        if (args.Connected)
        {
          // Only a successful connection changes the load state to compatible or incompatible,
          // based on the connected device's type.
          this.FirmwareFileLoadState = this.IsFirmwareCompatible() ? FirmwareLoadState.FirmwareFileLoadedCompatibleTypes : FirmwareLoadState.FirmwareFileLoadedIncompatibleTypes;
          this.OnProgress(new FirmwareHandlerProgressEventArgs(this.Device, 1.0, 1.0, ((TranslationTable) this.ServiceProvider.TransTable).Translate("ConnectedWithDevice"), DeviceActions.Connected));
          string connectedText = ((TranslationTable) this.ServiceProvider.TransTable).Translate("SuccessfullyConnected", (object) this.InfoVar.DisplayName());
          SystemInstances.MessageService.DisplayMessage(this.Silent || this.DownloadImmediatly, connectedText, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.OK);
          this.OnProgress(new FirmwareHandlerProgressEventArgs(this.Device, 0.0, 0.0, ((TranslationTable) this.ServiceProvider.TransTable).Translate("ConnectedWithDevice"), DeviceActions.CheckOK));
        }
        else
        {
          string errorText = ((TranslationTable) this.ServiceProvider.TransTable).Translate("ConnectionError", (object) this.ftpClient.GetLastError());
          this.OnProgress(new FirmwareHandlerProgressEventArgs(this.Device, 0.0, 0.0, errorText, DeviceActions.NotConnected));
          SystemInstances.MessageService.DisplayMessage(this.Silent, errorText, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.OK);
        }
        // Detaches on the final event, pairing with the subscription added in Connect.
        this.ftpClient.ConnectionProgress -= new EventHandler<FtpClientConnectionProgressEventArgs>(this.ConnectionProgress);
      }
    }
  }
}
