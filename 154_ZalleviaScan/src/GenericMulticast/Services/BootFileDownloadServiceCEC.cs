/*
 * Adapts the CodeSys V2 boot-file download service by overriding its project directory and its
 * file transfer. The constructor builds an FtpServiceCEC with the given timeout and sets the
 * default login values. DownloadFiles hands each file list to that service and relays its progress
 * while the transfer runs.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Net.FTP;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    public class BootFileDownloadServiceCEC : CodeSysV2BootFileDownloadService
	{
		public static string CoDeSysProjectDir = "ffx/codesys/prj";

		private readonly FtpServiceCEC ftpServiceCec;

		protected override string CoDeSysProjectDirectory
		{
			get
			{
				return BootFileDownloadServiceCEC.CoDeSysProjectDir;
			}
		}

		public BootFileDownloadServiceCEC(IEditorServiceProvider serviceProvider, uint timeout):base(serviceProvider, timeout)
		{ 
			ftpServiceCec = new FtpServiceCEC(serviceProvider)
			{
				Timeout = timeout
			};
			User = "root";
			Password = "Zallevia";
		}

	    protected override void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, bool reboot, out List<ServiceFile> notDownloadedFiles)
        {
            // Clearing LastError first means any error found afterwards comes from this transfer.
            ftpServiceCec.LastError = null;
            ftpServiceCec.Progress += FtpServiceProgress;
            // The fifth argument is always true and the reboot flag is inverted for the sixth. The
            // progress handler is attached only for this call, which keeps handlers from piling up
            // across completed calls.
            ftpServiceCec.DownloadFiles(ipAddress, user, pwd, files, true, !reboot, out notDownloadedFiles);
            ftpServiceCec.Progress -= FtpServiceProgress;
        }
	}
}
