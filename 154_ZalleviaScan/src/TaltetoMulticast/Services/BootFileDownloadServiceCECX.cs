/*
 * Sets up the CoDeSys V2 boot file download for CECX controllers. It names the device project
 * directory, sets default credentials, and routes downloads through its own FTP file service. That
 * service's progress events are forwarded to this service only while a transfer runs.
 */
using Zallevia.Sys.Net.FtpClient;
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.TaltetoMulticast.Services
{
    public class BootFileDownloadServiceCECX : CodeSysV2BootFileDownloadService
    {
        /// <summary>
        /// The field is public and static, so BackupServiceCECX reads it to build both local and
        /// remote boot file paths, and assigning it changes those paths as well.
        /// </summary>
        public static string CoDeSysProjectDir = "harddisk0/application/CONTROL/ieccontrol";

        private readonly FtpFileServiceBase ftpService;

        protected override string CoDeSysProjectDirectory => CoDeSysProjectDir;

        public BootFileDownloadServiceCECX(IEditorServiceProvider serviceProvider, uint timeout) : base(serviceProvider, timeout)
        {
            ftpService = new FtpFileServiceBase(serviceProvider) { Timeout = timeout };
            User = "talteto";
            Password = "talteto";
        }

        protected override void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, bool reboot, out List<ServiceFile> notDownloadedFiles)
        {
            ftpService.LastError = null;
            ftpService.Progress += new EventHandler<FtpFileServiceBaseEventArgs>(FtpServiceProgress);

            ftpService.DownloadFiles(ipAddress, user, pwd, files, out notDownloadedFiles);
            // Unsubscribing with a new delegate works because delegates to the same target and
            // method compare equal.
            ftpService.Progress -= new EventHandler<FtpFileServiceBaseEventArgs>(FtpServiceProgress);
        }
    }
}
