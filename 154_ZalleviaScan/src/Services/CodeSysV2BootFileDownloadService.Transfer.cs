using System;
using System.Collections.Generic;

namespace Zallevia.Scan.Services
{
    public partial class CodeSysV2BootFileDownloadService
    {
        /// <summary>
        /// Transfers the boot project files to the device (and reboots it when asked); the device specific services
        /// supply the transfer (FTP with the device's runtime handling).
        /// </summary>
        protected virtual void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, bool reboot, out List<ServiceFile> notDownloadedFiles)
        {
            throw new NotSupportedException(GetType().FullName + " has no file transfer for boot projects.");
        }
    }
}
