/*
 * Downloads a boot project file to a device. It offers credentials, open-file dialog texts and a
 * pre-download check that returns a message. The download takes a reboot flag and lists files not
 * downloaded, and Reload, CancelDownload and Progress complete the set.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.Services
{
    public interface IBootFileDownloadService
    {
        event EventHandler<BootFileDownloadServiceProgressEventArgs> Progress;

        string User { get; }

        string Password { get; }

        string OpenFileDialogTitle { get; }

        string OpenFileDialogFilter { get; }

        bool BeforeDownloadProject(string bootFile, out string message);

        string GetBeforeDownloadProjectMessage(string ipAddress, string bootFile);

        void DownloadBootProject(string ipAddress, string bootFile, string user, string pwd, bool reboot, out List<ServiceFile> notDownloadedFiles);

        bool Reload(string ipAddress, string bootFile);

        bool CancelDownload();
    }
}
