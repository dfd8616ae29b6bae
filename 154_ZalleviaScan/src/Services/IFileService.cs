/*
 * Declares the file descriptor passed to the FTP services and the service contracts: IFtpService
 * for plain transfers, and IPlcFtpTelnetService, which adds transfer overloads taking two extra
 * boolean flags.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.Services
{   
    public class ServiceFile
    {
        public string Uri { get; set; }
        public string Name { get; set; }
        public string Directory { get; set; }

        /// <summary>
        /// Stored as Directory and Name: setting C:\data\a.txt keeps Name a.txt and Directory
        /// C:\data, and reading Path combines them again.
        /// </summary>
        public string Path
        {
            get { return System.IO.Path.Combine(Directory, Name); }
            set
            {
                Name = System.IO.Path.GetFileName(value);
                Directory = System.IO.Path.GetDirectoryName(value);
            }
        }

        public bool IsTempFile { get; set; }

        /// <summary>
        /// When set, FtpFileServiceBase calls it with the FTP client, the file, the user and the
        /// password in place of its own transfer.
        /// </summary>
        public FtpHandler CustomHandler { get; set; }

        public object Parameters { get; set; }
    };

    public interface IFtpService
    {
		uint Timeout { get; set; }        
        event System.EventHandler<FtpFileServiceBaseEventArgs> Progress;
        bool Connected { get; }
        bool FTPServerRunning { get; }
        void StartFTPServer(string ipAddress, string user, string pwd);
        void StopFTPServer();
        void UploadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles);
        void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles);
    }

    public interface IPlcFtpTelnetService : IFtpService
    {		
        void StartFTPServer(string ipAddress, string user, string pwd);
        void StopFTPServer();
        bool FTPServerRunning { get; }
        /// <summary>
        /// Same as the IFtpService methods plus two flags; PlcFtpTelnetServiceBase stores the flags
        /// in fields and then runs the ordinary transfer.
        /// </summary>
        void UploadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, bool killCodeSysRuntimeBeforeUpload, bool startCodeSysRuntimeAfterUpload, out List<ServiceFile> notUploadedFiles);
        void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, bool killCodeSysRuntimeBeforeDownload, bool startCodeSysRuntimeAfterDownload, out List<ServiceFile> notDownloadedFiles);
    }    
}
