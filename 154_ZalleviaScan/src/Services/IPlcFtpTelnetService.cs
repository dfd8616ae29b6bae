/*
 * Adds transfer overloads with two flags each, one for stopping the CodeSys runtime before the
 * transfer and one for starting it afterwards; the inherited overloads without flags remain.
 */
using System.Collections.Generic;

namespace Zallevia.Scan.Services
{
    public interface IPlcFtpTelnetService : IFtpService
    {
        void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files,
                           bool killCodeSysRuntimeBeforeDownload, bool startCodeSysRuntimeAfterDownload, out List<ServiceFile> notDownloadedFiles);

        void UploadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files,
                         bool killCodeSysRuntimeBeforeUpload, bool startCodeSysRuntimeAfterUpload, out List<ServiceFile> notUploadedFiles);
    }
}
