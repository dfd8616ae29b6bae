using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    /// <summary>
    /// Boot project download to a CDPX (CODESYS V3): the application file and its files of the same base name
    /// (the .crc above all) go over FTP into the boot application directory that BackupServiceCDPX saves.
    /// The CDPX has no telnet session, so the runtime is not stopped first; the user is asked to stop the device.
    /// </summary>
    public class BootFileDownloadServiceCDPX : IBootFileDownloadService
    {
        private const string ExtensionAPP = ".app";
        private const string ExtensionCRC = ".crc";

        private readonly IEditorServiceProvider serviceProvider;
        private readonly FtpFileServiceBase ftpService;

        public event EventHandler<BootFileDownloadServiceProgressEventArgs> Progress;

        public string User { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The device's subnet mask as scanned, kept with the service the device type made for that device.
        /// </summary>
        public string SubnetMask { get; private set; }

        public BootFileDownloadServiceCDPX(IEditorServiceProvider serviceProvider, uint timeout, string subnetMask)
        {
            this.serviceProvider = serviceProvider;
            SubnetMask = subnetMask;
            ftpService = new FtpFileServiceBase(serviceProvider) { Timeout = timeout };
            var backupService = new BackupServiceCDPX(serviceProvider, subnetMask);
            User = backupService.DefaultUser;
            Password = backupService.DefaultPassword;
        }

        public string OpenFileDialogTitle
        {
            get { return serviceProvider.TransTable.Translate("CoDeSysAppFileSelection"); }
        }

        public string OpenFileDialogFilter
        {
            get { return string.Format("CoDeSys V3.x Applications (*{0})|*{0}", ExtensionAPP); }
        }

        private static List<ServiceFile> GetBootApplicationFiles(string bootFile, string ipAddress)
        {
            var files = new List<ServiceFile>();
            foreach (var file in Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(bootFile)), Path.GetFileNameWithoutExtension(bootFile) + ".*"))
                files.Add(new ServiceFile
                {
                    Path = file,
                    Uri = string.Format("{0}//{1}/{2}", ipAddress, BackupServiceCDPX.BootAppDirectory, Path.GetFileName(file))
                });
            return files;
        }

        /// <summary>
        /// Refused when the .crc file of the application is not beside it.
        /// </summary>
        public bool BeforeDownloadProject(string bootFile, out string message)
        {
            message = string.Empty;
            var crc = Path.ChangeExtension(bootFile, ExtensionCRC);
            if (!File.Exists(crc))
            {
                message = serviceProvider.TransTable.Translate("CoDeSysCRCFileDoesNotExist", crc);
                return false;
            }
            return true;
        }

        public string GetBeforeDownloadProjectMessage(string ipAddress, string bootFile)
        {
            string message;
            if (!BeforeDownloadProject(bootFile, out message)) throw new BootFileDownloadServiceException(message);

            var question = serviceProvider.TransTable.Translate("FollowingFilesWillBeDownloadedToTheDevice") + "\r\n";
            foreach (var file in GetBootApplicationFiles(bootFile, ipAddress))
                question += "\r\n" + file.Name;
            return string.Format("{0}{1}{1}{2}", question, Environment.NewLine, serviceProvider.TransTable.Translate("StopDeviceForFileDownload"));
        }

        public void DownloadBootProject(string ipAddress, string bootFile, string user, string pwd, bool reboot, out List<ServiceFile> notDownloadedFiles)
        {
            string message;
            if (!BeforeDownloadProject(bootFile, out message)) throw new BootFileDownloadServiceException(message);

            var files = GetBootApplicationFiles(bootFile, ipAddress);
            ftpService.LastError = null;
            ftpService.Progress += FtpServiceProgress;
            try
            {
                ftpService.DownloadFiles(ipAddress, user, pwd, files, out notDownloadedFiles);
            }
            finally
            {
                ftpService.Progress -= FtpServiceProgress;
            }
        }

        public bool Reload(string ipAddress, string bootFile)
        {
            return false;
        }

        public bool CancelDownload()
        {
            return false;
        }

        private void FtpServiceProgress(object sender, FtpFileServiceBaseEventArgs e)
        {
            var message = e.Action;
            if (!string.IsNullOrEmpty(e.File)) message = message + " " + e.File;
            if (Progress != null) Progress(this, new BootFileDownloadServiceProgressEventArgs(e.OverallProgress, e.SubProgress, message));
        }
    }
}
