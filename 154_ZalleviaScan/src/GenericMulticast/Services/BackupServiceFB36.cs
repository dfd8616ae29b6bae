using System.Collections.Generic;
using System.IO;
using EnterpriseDT.Net.Ftp;
using System.Windows.Forms;

using Zallevia.EditorSDK;

using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    public class BackupServiceFB36 : FtpServiceFB36, IBackupService
    {
        public BackupServiceFB36(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Collect the service files to be downloaded based on the selected information.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <param name="files"></param>
        /// <param name="selection"></param>
        /// <returns></returns>
        private List<ServiceFile> GetDownloadServiceFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection)
        {
            List<ServiceFile> downloadServiceFiles = new List<ServiceFile>();
            // Files are collected only when the selection includes the Files flag; otherwise an
            // empty list is returned and nothing is transferred.
            if ((selection & DeviceType.BackupSelection.Files) != 0)
            {
                foreach (ServiceFile file in files)
                {
                    // The same ServiceFile instances are passed on, so later changes made by the
                    // transfer are visible to the caller.
                    downloadServiceFiles.Add(file);
                }
            }

            return downloadServiceFiles;
        }

        /// <summary>
        /// Collect the service files to be uploaded based on the selected information.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <param name="files"></param>
        /// <param name="selection"></param>
        /// <returns></returns>
        private List<ServiceFile> GetUploadServiceFiles(string directory, string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection)
        {
            List<ServiceFile> uploadServiceFiles = new List<ServiceFile>();
            if ((selection & DeviceType.BackupSelection.Files) != 0)
            {
                // A null file list is treated like an empty one here, unlike the download path,
                // which iterates without a null check.
                if (files != null)
                {
                    foreach (ServiceFile file in files)
                    {
                        // The local target folder of each file is created before transfer so the
                        // upload step can write into it.
                        Directory.CreateDirectory(Path.GetDirectoryName(file.Path));
                        uploadServiceFiles.Add(file);
                    }
                }
            }
            return uploadServiceFiles;
        }

        /// <summary>
        /// Download the files that should be downloaded.
        /// </summary>
        /// <param name="ipAddress">The IP address to be used.</param>
        /// <param name="user">The username to be used.</param>
        /// <param name="pwd">The password to be used.</param>
        /// <param name="files">The files and directories that should be downloaded.</param>
        /// <param name="notdownloadedFiles">The files that could not be downloaded.</param>
        /// <param name="selection">The type of data that should be downloaded.</param>
        /// <returns>The list of files that have been downloaded - maybe not all files!</returns>
        public List<ServiceFile> DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notdownloadedFiles, DeviceType.BackupSelection selection)
        {
            // The returned list is what was requested, not what arrived; check notdownloadedFiles
            // for failures.
            List<ServiceFile> downloadServiceFiles = GetDownloadServiceFiles(ipAddress, user, pwd, files, selection);
            DownloadFiles(ipAddress, user, pwd, downloadServiceFiles, out notdownloadedFiles);
            return downloadServiceFiles;
        }


        /// <summary>
        /// Upload the files that should be uploaded.
        /// </summary>
        /// <param name="ipAddress">The IP address to be used.</param>
        /// <param name="user">The username to be used.</param>
        /// <param name="pwd">The password to be used.</param>
        /// <param name="destinationDir">The directory where the files should be uploaded to.</param>
        /// <param name="files">The files and directories that should be uploaded.</param>
        /// <param name="notUploadedFiles">The files that could not be uploaded.</param>
        /// <param name="selection">The type of data that should be uploaded.</param>
        /// <returns>The list of files that have been uploaded - not the files themselves!</returns>
        public List<ServiceFile> UploadFiles(string ipAddress, string user, string pwd, string destinationDir, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles, DeviceType.BackupSelection selection)
        {
            List<ServiceFile> uploadServiceFiles = GetUploadServiceFiles(destinationDir, ipAddress, user, pwd, files, selection);

            // With nothing selected the transfer is skipped and the empty list doubles as the
            // not-uploaded result, so the out value is never null.
            if (uploadServiceFiles.Count > 0)
                UploadFiles(ipAddress, user, pwd, uploadServiceFiles, out notUploadedFiles);
            else
                notUploadedFiles = uploadServiceFiles;

            return uploadServiceFiles;
        }


        /// <summary>
        /// Login to a device with a telnet session - for now only diagnostics have been implemented.
        /// <remarks>This function can be a public function because this is not a standard download service and therefore not shown on the GUI.</remarks>
        /// </summary>
        /// <param name="ipAddress">The IP address to be used.</param>
        /// <param name="user">The username to be used.</param>
        /// <param name="pwd">The password to be used.</param>
        public void TelnetLogin(string ipAddress, string user, string pwd)
        {
            // The session waits for the device prompt defined by the base class before it is
            // considered logged in.
            TelnetLogin(ipAddress, user, pwd, new string[] { Prompt });
        }

        /// <summary>
        /// Close a telnet session on the device.
        /// <remarks>This function can be a public function because this is not a standard download service and therefore not shown on the GUI.</remarks>
        /// </summary>
        public void TelnetClose()
        {
            // Closing assumes a session opened by TelnetLogin; calling this first depends on how
            // the base class handles an unopened client.
            telnet.Close();
        }

        public void StartFtpServer()
        {
            StartFTPServer();
        }

        public void StopFtpServer()
        {
            StopFTPServer();
        }
    }
}
