using System.Collections.Generic;
using Zallevia.Scan.Net;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using System.Threading;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    /// <summary>
    /// Service which manages the download and upload communication with a hardware device.
    /// </summary>
    public abstract class BackupService : FtpFileService
    {
        protected const string BackupFile = "fram0";
        protected abstract string SaveFramCommand { get; }
        protected abstract string RestoreFramCommand { get;  }
        protected abstract string CoDeSysProcess { get;}
        


        /// <summary>
        /// Initializes a new instance of the BackupService.
        /// </summary>
        /// <param name="serviceProvider">The provide to access services.</param>
        /// <param name="prompt">The prompt of a linux shell.</param>
        protected BackupService(IEditorServiceProvider serviceProvider, string prompt)
            : base(serviceProvider, prompt)
        {
        }
        
        protected override void OnBeforeDownloadingFiles(string ipAddress, string user, string pwd)
        {
            base.OnBeforeDownloadingFiles(ipAddress, user, pwd);
            // The runtime is stopped before any file is written to the device; if it does not
            // stop, an exception is thrown and no file is transferred.
            KillPlcLinux();
        }
        protected override void OnAfterDownloadingFiles(bool connected, bool success)
        {
            // Restores the retained memory from the transferred files before the runtime restarts,
            // so the runtime starts with the restored values. This also runs when the transfer
            // failed.
            telnet.SendCommand(RestoreFramCommand);
            StartPlcLinux(connected);
            base.OnAfterDownloadingFiles(connected, success);
        }
        
        /// <summary>
        /// Downloads a list of files to the device.
        /// </summary>
        /// <param name="ipAddress">The IP-Address of the device.</param>
        /// <param name="user">The user name.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="directory">The source directory of the files.</param>
        /// <param name="files">The list of files.</param>
        /// <param name="notdownloadedFiles">The list of files which could not be downloaded.</param>
        /// <remarks>The paths of the files used by this function must not include the local path.</remarks>
        public void DownloadFiles(string ipAddress, string user, string pwd, string directory, List<ServiceFile> files, out List<ServiceFile> notdownloadedFiles)
        {
            List<ServiceFile> serviceFiles = GetDownloadServiceFiles(directory, ipAddress, user, pwd, files);

            DownloadFiles(ipAddress, user, pwd, serviceFiles, out notdownloadedFiles);
        }

        protected override void OnAfterUploadingFiles(bool connected, bool success)
        {
            StartPlcLinux(connected);
            base.OnAfterUploadingFiles(connected, success);
        }

        protected override void OnBeforeUploadingFiles(string ipAddress, string user, string pwd)
        {
            base.OnBeforeUploadingFiles(ipAddress, user, pwd);
            KillPlcLinux();
            // The runtime is stopped first so the retained memory is saved while nothing is
            // changing it; the saved copy is then picked up by the upload.
            telnet.SendCommand(SaveFramCommand);
        }
        
        /// <summary>
        /// Upload a list of files from the device to the target directory.
        /// </summary>
        /// <param name="ipAddress">The IP-Address of the device.</param>
        /// <param name="user">The user name.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="backupDirectory">The target directory of the backup.</param>
        /// <param name="files">The list of files.</param>
        /// <param name="notUploadedFiles">The list of files which could not be uploaded.</param>
        /// <remarks>The paths of the files used by this function must not include the local path.</remarks>
        public void UploadFiles(string ipAddress, string user, string pwd, string backupDirectory, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles)
        {
            List<ServiceFile> serviceFiles = GetUploadServiceFiles(backupDirectory, ipAddress, user, pwd, files);

            // An empty list skips the whole session, so the device is not logged into and the
            // runtime is never stopped; the empty list is returned as the not-uploaded files.
            if (serviceFiles.Count > 0)
            {
                UploadFiles(ipAddress, user, pwd, serviceFiles, out notUploadedFiles);
            }
            else
            {
                // if no files to upload, exit
                notUploadedFiles = serviceFiles;
            }
        }

        //Used to upload files
        protected abstract List<ServiceFile> GetUploadServiceFiles(string directory, string ipAddress, string user, string pwd, List<ServiceFile> files);

        //used to download files
        protected abstract List<ServiceFile> GetDownloadServiceFiles(string directory, string ipAddress, string user, string pwd, List<ServiceFile> files);


        #region private helpers
        private void KillPlcLinux()
        {
            KillAllProcesses(CoDeSysProcess);
            // wait for process to stop
            uint i = 5; 
            bool processRunning;
            // Checks up to six times, with 500 ms between checks, about 2.5 s in all, before
            // giving up on the stop.
            while ((processRunning = telnet.IsProcessRunning(CoDeSysProcess)) && (i != 0))
            {
                Thread.Sleep(500);
                i--;
            }
            if (processRunning)
                throw new FtpFileServiceException(FtpFileServiceException.Errors.ProcessNotStopped, "Could not stop PlcLinux");
        }

        private void StartPlcLinux(bool connected)
        {
            // Without a connection there is no shell session to send commands on, so the restart
            // is skipped.
            if (connected)
            {
                if (!telnet.IsProcessRunning(CoDeSysProcess))
                {

                    // initiate start up of plc
                    telnet.SendCommand("/ffx/codesys/start");

                    // wait for process to start
                    uint i = 5;
                    bool processRunning;
                    while (!(processRunning = telnet.IsProcessRunning(CoDeSysProcess)) && (i != 0))
                    {
                        Thread.Sleep(500);
                        i--;
                    }
                    if (!processRunning)
                        throw new FtpFileServiceException(FtpFileServiceException.Errors.ProcessNotStarted, "Could not start PlcLinux");
                }
            }
        }
        #endregion
    }
}
