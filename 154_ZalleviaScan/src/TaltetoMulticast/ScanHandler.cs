/*
 * Scans the network for devices through a multicast wrapper and carries out device actions:
 * reboot, network settings, file transfer, backup, restore and boot project download. Scan reads
 * the scan address and port settings, sets them on the wrapper type and starts the scan with a
 * timeout in milliseconds. The wrapper's DeviceScanFinished event then matches each found device
 * against the registered device types, raises one scanned event per match and reports the end of
 * the scan as a Scan command. Backup and restore stage files in a fftbackup folder under the temp
 * path and delete that folder at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan.Backup;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.TaltetoMulticast.Devices;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Protocol.Talteto.Multicast;
using Zallevia.Scan.Restore;
using Zallevia.Scan.Services;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan.TaltetoMulticast
{
  public class ScanHandler : ScanHandlerBase
  {
    /// <summary>
    /// The values are set explicitly, so reordering the members does not change their numbers.
    /// </summary>
    public enum ServiceProviderCommand
    {
      ActionControlBootProjectDownload = 0,
      ActionMulticastControlBackup = 1,
      ActionMulticastControlRestore = 2
    }

    /// <summary>
    /// Setting with the address the scan goes to instead of the wrapper's multicast group (empty = the group), as
    /// "SBOx.ScanAddress" and "FGMC.ScanAddress" for the other multicast handlers (e.g. 127.0.0.1 for a stand-in).
    /// </summary>
    public const string ScanAddressSetting = "Talteto.ScanAddress";

    /// <summary>Setting with the UDP port of the scan and the device requests (default: the wrapper's port).</summary>
    public const string PortSetting = "Talteto.Port";

    /// <summary>
    /// Created in the constructor and subscribed to once; every scan, stop, reboot and IP setting
    /// in this class goes through this one instance, and InProgress reads its Scanning flag.
    /// </summary>
    private readonly MulticastCommunicationWrapper taltetoWrapper;
    /// <summary>
    /// Both folder names end with the directory separator; the Substring offset in Restore and the
    /// path concatenation in Backup rely on that trailing separator.
    /// </summary>
    private static readonly string BackupRootFolder = "root" + Path.DirectorySeparatorChar;
    private static readonly string BackupFolder = "fftbackup" + Path.DirectorySeparatorChar;

    /// <summary>
    /// Runs once before the type is first used and adds each setting only if it is absent, so
    /// stored values are kept; the scan address defaults to empty and the port to the wrapper's
    /// Port value at that moment.
    /// </summary>
    static ScanHandler()
    {
      if (!Zallevia.Sys.Persistance.Settings.Contains(ScanAddressSetting))
        Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting(ScanAddressSetting, typeof(string)) { DefaultValue = string.Empty });
      if (!Zallevia.Sys.Persistance.Settings.Contains(PortSetting))
        Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting(PortSetting, typeof(int)) { DefaultValue = MulticastCommunicationWrapper.Port });
    }

    /// <summary>
    /// The handler passes itself as both scan handler and command manager to the device type
    /// factory, so the registered device types call back into this instance.
    /// </summary>
    public ScanHandler() : base("TaltetoMulticast", 0)
    {
      // create device type factory
      DeviceTypeFactory = new DeviceTypeFactory(this, this);
      Initialize();

      taltetoWrapper = new MulticastCommunicationWrapper();
      // Scan results reach the handler only through this event, not through the return of Scan.
      taltetoWrapper.DeviceScanFinished += TaltetoDeviceScanFinished;
    }

    /// <summary>
    /// Found devices are matched and published only when the scan was not canceled, and devices
    /// that no type claims are dropped. The Scan command end is raised whenever ScanFinished is
    /// set, whether canceled or not.
    /// </summary>
    private void TaltetoDeviceScanFinished(object sender, MulticastCommunicationWrapper.DeviceScannedEventArgs e)
    {
      // canceled => send no results
      if (!e.ScanCanceled)
      {
        foreach (PLCInfoVersion2 o in e.FoundDevices)
        {
          IDeviceType deviceType = null;
          // There is no break, so when several device types claim the same device, the last
          // matching one from GetDeviceTypes is used.
          foreach (DeviceBase dt in DeviceTypeFactory.GetDeviceTypes())
            if (dt.IsDevice(o)) deviceType = dt;

          if (deviceType != null)
          {
            // Deliver values to TaltetoInformationVar
            var info = new TaltetoInformationVar(o, deviceType) { ProtocolName = ProtocolName };
            // GetPartNumber receives the new info object, so it is called after that object is
            // built; the display name always uses variant 0.
            info.PartNumber = deviceType.GetPartNumber(info);
            info.DeviceTypeDisplayName = deviceType.GetDeviceTypeDisplayName(0);

            // Notify the devicelist about the new device.
            try
            {
              // Exceptions from subscribers are swallowed so that one failing listener does not
              // stop the remaining devices from being reported.
              OnDeviceScanned(new ScannedDeviceEventArgs(info));
            }
            catch (Exception)
            {
            }
          }
        }

        // Scan clears Messages before starting, so after this append the list holds only the
        // latest scan's messages.
        Messages.AddRange(taltetoWrapper.Messages);
      }

      // finished => set scan button state
      // Timeout => canceled = false, CompletedScan = True
      // A Device sends a scancancel => canceled = true, CompletedScan = true
      // Scan Button was pressed => canceled = true, CompletedScan = false
      if (e.ScanFinished) OnCommand(new CommandEventArgs(Commands.Scan, false, true));
    }

    protected override void RegisterServiceProvider()
    {
      RegisterApplicationTypes();

      base.RegisterServiceProvider();
    }

    /// <see cref="IScanHandler.Reboot"/>
    public override void Reboot(ScanInformationVar scanInformationVar)
    {
      base.Reboot(scanInformationVar);

      // Send the reboot command to the device
      taltetoWrapper.Reboot(scanInformationVar.Address);

      // Inform the GUI that the reboot operation finished
      OnCommand(new CommandEventArgs(Commands.Reboot, false, true));
    }

    /// <summary>
    /// Returns a list of ILeftViewFeature objects.
    /// </summary>
    /// <value>List of LeftViewFeature objects.</value>
    public override List<IFeature> Features
    {
      get
      {
        // A new list and two new images are built on every read of this property; the resources
        // are looked up by full manifest name, and a missing one makes Image.FromStream throw.
        var features = new List<IFeature>();

        //Embedded Resources :enabled and disabled Images
        Image sEnabledImage = Image.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream("Zallevia.Scan.TaltetoMulticast.EmbeddedResources.ScanEnabled.png"));
        Image sDisabledImage = Image.FromStream(Assembly.GetAssembly(GetType()).GetManifestResourceStream("Zallevia.Scan.TaltetoMulticast.EmbeddedResources.ScanDisabled.png"));

        //LeftViewFeature for the Right View
        features.Add(new ScanHandlerFeature(ServiceProvider, sEnabledImage, sDisabledImage, this));

        return features;
      }
    }

    /// <see cref="IScanHandler.Stop"/>
    public override void Stop()
    {
      base.Stop();

      taltetoWrapper.StopScan();
    }

    public override bool InProgress
    {
      // Progress follows the wrapper's Scanning flag only, not any state of the base class.
      get { return taltetoWrapper.Scanning; }
    }

    /// <summary>
    /// Scan Procedure to scan the network
    /// </summary>
    public override void Scan(int timeout)
    {
      //if protocol Enabled in DeviceScanApplication.exe.config.xml  
      if (!Enable)
        return;

      // Messages are cleared only after the Enable check, so a disabled handler keeps the messages
      // of its last scan.
      Messages.Clear();

      base.Scan(timeout);

      // An empty scan address setting leaves the wrapper's static ScanAddress as it is, so a value
      // set by an earlier scan stays; the port is written on every scan. Both members are static,
      // so they apply to every wrapper instance.
      string scanAddress = Zallevia.Sys.Persistance.Settings.Get(ScanAddressSetting).GetStringValue();
      if (!string.IsNullOrEmpty(scanAddress))
        MulticastCommunicationWrapper.ScanAddress = scanAddress;
      MulticastCommunicationWrapper.Port = Zallevia.Sys.Persistance.Settings.Get(PortSetting).GetIntValue();

      // The timeout is given in seconds and converted to milliseconds; for example, 3 becomes
      // 3000.
      taltetoWrapper.Scan((uint)(timeout * 1000));
    }

    public override Type GetSupportedScanInformation()
    {
      return typeof(TaltetoInformationVar);
    }

    public override void UpdateNetWorkProperties(ScanInformationVar scanInfoVar, int timeout, bool reboot = true)
    {
      // Inform the GUI that the UpdateNetWorkProperties command starts
      OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, true, false));

      // A reboot happens when the caller asks for one or when the device type reports that this IP
      // setting needs one; the caller cannot turn off a required reboot.
      reboot |= scanInfoVar.DeviceTypeAttached.NeedsToRebootAfterIPAddressSetting(scanInfoVar);

      // The cast needs a TaltetoInformationVar; any other ScanInformationVar throws
      // InvalidCastException here.
      var ok = taltetoWrapper.SetIPConfiguration(scanInfoVar.Address, ((TaltetoInformationVar)scanInfoVar).IPConfiguration);
      if (ok && reboot)
      {
        // The reboot is sent on a separate thread after a 2000 ms pause, so the message and the
        // finished command below do not wait for it.
        Thread thread = new Thread(() =>
        {
          Thread.Sleep(2000);
          taltetoWrapper.Reboot(scanInfoVar.Address);
        });

        thread.Start();
      }

      //Display the Message
      if (ok)
      {
        // The message says whether an automatic reboot follows; when setting the IP configuration
        // fails, no reboot is started.
        DisplayMessage(reboot ? ServiceProvider.TransTable.Translate("DeviceUpdateSuccessfullWithAutomaticReboot") : ServiceProvider.TransTable.Translate("DeviceUpdateSuccessfull"), MsgBoxIcon.Information);
      }
      else DisplayMessage(ServiceProvider.TransTable.Translate("DeviceUpdateNotSuccessfull"), MsgBoxIcon.Error);

      // Inform the GUI that the UpdateNetWorkProperties finished
      OnCommand(new CommandEventArgs(Commands.UpdateNetWorkProperties, false, ok));
    }

    /// <summary>
    /// Unzips the backup into the temp fftbackup folder and turns every file under its root folder
    /// into a ServiceFile whose Uri is the device address plus the path relative to root. It then
    /// sends these files through the backup service and reboots if asked. The out lists end up
    /// holding what the backup service call returns, replacing whatever base.Restore set.
    /// </summary>
    public override void Restore(IBackupService service, ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string restoreFilePath, out List<ServiceFile> notRestoredFiles, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot)
    {
      // call base restore for sdk checks
      base.Restore(service, scanInformationVar, user, pwd, timeout, restoreFilePath, out notRestoredFiles, selectedData, out availableData, reboot);
      //Extract fftbackup.zip to temp
      string tempPath = Path.Combine(Path.GetTempPath(), BackupFolder);
      // A temp folder left by an earlier run is deleted first, so its stale files are not sent to
      // the device.
      if (Directory.Exists(tempPath)) Directory.Delete(tempPath, true);
      string rootfolder = Path.Combine(tempPath, BackupRootFolder);
      Directory.CreateDirectory(rootfolder);
      ZipWrapper.Extract(restoreFilePath, tempPath, "*.*", new ZipWrapper.Option
      {
        Overwrite = true,
        Recursive = true
      });
      string[] dirFiles = Directory.GetFiles(rootfolder, "*.*", SearchOption.AllDirectories);
      var localfiles = new List<ServiceFile>();
      //localfiles extract
      foreach (string file in dirFiles)
      {
        // The Substring keeps the separator in front of the relative path: with tempPath ending in
        // "fftbackup\" and a file "...\fftbackup\root\etc\a.cfg", the offset tempPath.Length + 5 -
        // 1 starts at "\etc\a.cfg".
        localfiles.Add(new ServiceFile { Path = file, Uri = file.Substring(tempPath.Length + BackupRootFolder.Length - 1) });
      }
      //remote directory
      foreach (ServiceFile file in localfiles)
      {
        // Each backslash becomes "//", so the example yields the address followed by
        // "//etc//a.cfg".
        file.Uri = string.Format("{0}{1}", scanInformationVar.Address, file.Uri).Replace(@"\", "//");
      }
      //download files to the device
      service.DownloadFiles(scanInformationVar.Address, user, pwd, localfiles, selectedData, out availableData, false, out notRestoredFiles);
      DisplayMessage(ServiceProvider.TransTable.Translate("DownloadFilesSuccessfulWithParam", scanInformationVar.DisplayName()),  MsgBoxIcon.Information);
      // This calls this class's Reboot, so the base reboot, the device command and the Reboot
      // command event all run.
      if (reboot) Reboot(scanInformationVar);

      //delete temporally fftbackup directory
      Directory.Delete(tempPath, true);
    }

    public override void Backup(IBackupService service, ScanInformationVar scanInformationVar, string user, string pwd, uint timeout,
      string backupFileName, string backupDirectory, List<ServiceFile> files, out List<ServiceFile> unsavedFiles, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
    {
      // call base backup for sdk checks
      base.Backup(service, scanInformationVar, user, pwd, timeout,
        backupFileName, backupDirectory, files, out unsavedFiles, selectedData, out availableData);
      //Create temporally directory fftbackup
      string tempPath = Path.Combine(Path.GetTempPath(), BackupFolder);
      // The temp folder is cleared here as in Restore, so only this backup's files end up in the
      // zip.
      if (Directory.Exists(tempPath)) Directory.Delete(tempPath, true);
      string rootfolder = Path.Combine(tempPath, BackupRootFolder);
      Directory.CreateDirectory(rootfolder);

      // create device information text file
      TextWriter tw = new StreamWriter(Path.Combine(tempPath, "DeviceInformation.txt"), false);
      // The device description goes into the temp folder beside root, so it is zipped with the
      // backup but does not sit among the device files under root.
      tw.WriteLine(scanInformationVar.GetDisplayString(true));
      tw.Close();

      if (files != null)
      {
        foreach (var f in files)
        {
          // The local path is the root folder plus the device path without a trailing carriage
          // return, and the Uri then gets the device address in front; with null files this step
          // is skipped and the null list is passed to UploadFiles.
          f.Path = rootfolder + f.Uri.TrimEnd('\r');
          f.Uri = string.Format("{0}{1}", scanInformationVar.Address, f.Uri);
        }
      }
      //Download from the device to the temporally directory.
      //Uri remain the same and pathtoservefile is the temporall created path.
      service.UploadFiles(scanInformationVar.Address, user, pwd, rootfolder, files, selectedData, out availableData, false, out unsavedFiles);

      //Delete the backup file if exist.
      if (File.Exists(Path.Combine(backupDirectory, backupFileName))) File.Delete(Path.Combine(backupDirectory, backupFileName));
      //Zip the temporally directory and make a backup of selected files.
      ZipWrapper.AddFilesToArchiv(backupFileName, backupDirectory, new List<string> { Path.Combine(tempPath, "*") }, null, null, 10, true);
      //delete temporally fftbackup directory
      Directory.Delete(tempPath, true);
    }

    /// <see cref="IScanHandler.UploadFiles"/>
    public override void UploadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles)
    {
      // call base backup for sdk checks
      base.UploadFiles(scanInformationVar, user, pwd, timeout, files, out notUploadedFiles);

      // The FTP service is taken from the device type attached to this device, built for this
      // service provider and timeout.
      IFtpService ftpService = scanInformationVar.DeviceTypeAttached.FtpService(scanInformationVar, ServiceProvider, timeout);
      ftpService.UploadFiles(scanInformationVar.Address, user, pwd, files, out notUploadedFiles);
    }

    /// <see cref="IScanHandler.DownloadFiles"/>
    public override void DownloadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, bool reboot, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles)
    {
      // call base backup for sdk checks
      base.DownloadFiles(scanInformationVar, user, pwd, timeout, reboot, files, out notDownloadedFiles);

      IFtpService ftpService = scanInformationVar.DeviceTypeAttached.FtpService(scanInformationVar, ServiceProvider, timeout);
      ftpService.DownloadFiles(scanInformationVar.Address, user, pwd, files, out notDownloadedFiles);

      // With reboot, the message announcing the reboot is shown before the command is sent, and
      // only the wrapper's reboot is used, so no Reboot command event is raised here.
      if (reboot)
      {
        DisplayMessage(ServiceProvider.TransTable.Translate("DownloadFilesSuccessfulWithRebootAndParam", scanInformationVar.DisplayName()), MsgBoxIcon.Information);
        taltetoWrapper.Reboot(scanInformationVar.Address);
      }
      else DisplayMessage(ServiceProvider.TransTable.Translate("DownloadFilesSuccessfulWithParam", scanInformationVar.DisplayName()), MsgBoxIcon.Information);
    }

    public override void Backup(ScanInformationVar scanInfoVar, bool connectable)
    {
      // When called from another thread, the method re-invokes itself on the dispatcher with the
      // same arguments and returns, so the backup manager and its messages run on the dispatcher
      // thread.
      if (SystemInstances.Dispatcher.InvokeRequired)
      {
        SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => Backup(scanInfoVar, connectable)), true);
        return;
      }

      if (connectable)
      {
        var backupManager = new BackupManager(ServiceProvider);
        backupManager.Execute(scanInfoVar, (uint)CommunicationTimeout);
      }
      else
      {
        // For an unreachable device, one error naming the failed action and the address is shown
        // and no manager is created.
        DisplayMessage(string.Format("{0}\r\n{1} ({2})",
          ServiceProvider.TransTable.Translate("BackupFailed"),
          ServiceProvider.TransTable.Translate("DeviceNotReachable"),
          scanInfoVar.Address), MsgBoxIcon.Error);
      }
    }

    public override void Restore(ScanInformationVar scanInfoVar, bool connectable)
    {
      // Same dispatcher redirection as Backup, so the restore manager runs on the dispatcher
      // thread.
      if (SystemInstances.Dispatcher.InvokeRequired)
      {
        SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => Restore(scanInfoVar, connectable)), true);
        return;
      }

      if (connectable)
      {
        var restoreManager = new RestoreManager(ServiceProvider);
        restoreManager.Execute(scanInfoVar, (uint)CommunicationTimeout);
      }
      else
      {
        DisplayMessage(string.Format("{0}\r\n{1} ({2})",
          ServiceProvider.TransTable.Translate("RestoreFailed"),
          ServiceProvider.TransTable.Translate("DeviceNotReachable"),
          scanInfoVar.Address), MsgBoxIcon.Error);
      }
    }

    public override void BootProjectDownload(ScanInformationVar scanInfoVar, bool connectable)
    {
      // Same dispatcher redirection, so the boot project download and its messages run on the
      // dispatcher thread.
      if (SystemInstances.Dispatcher.InvokeRequired)
      {
        SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => BootProjectDownload(scanInfoVar, connectable)), true);
        return;
      }

      if (connectable)
      {
        var bootFileDownloadM = new BootFileDownloadServiceManager(ServiceProvider);
        bootFileDownloadM.DownloadBootProject(scanInfoVar, (uint)CommunicationTimeout);
      }
      else
      {
        DisplayMessage(string.Format("{0}\r\n{1} ({2})",
          ServiceProvider.TransTable.Translate("BootProjDownloadFailed"),
          ServiceProvider.TransTable.Translate("DeviceNotReachable"),
          scanInfoVar.Address), MsgBoxIcon.Error);
      }
    }
  }
}
