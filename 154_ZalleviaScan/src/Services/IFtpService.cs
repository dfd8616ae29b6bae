/*
 * Starts, stops and reports an FTP server, and moves service file lists to and from a device
 * address. Files that failed come back through out parameters, with a Progress event.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.Services
{
    public interface IFtpService
    {
        event EventHandler<FtpFileServiceBaseEventArgs> Progress;

        bool Connected { get; }

        bool FTPServerRunning { get; }

        void StartFTPServer(string ipAddress, string user, string pwd);

        void StopFTPServer();

        void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles);

        void UploadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles);
    }
}
