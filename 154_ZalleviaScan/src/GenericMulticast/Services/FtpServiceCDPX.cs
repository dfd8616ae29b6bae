/*
 * Wraps FtpClientCDPX in the shared FTP file service. PreparePackageDownload only sets a flag, and
 * the next connection runs the client's preparation once and clears it; CreateInnerClient must
 * have run first so InnerClient is set.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Net.FTP;
using Zallevia.Scan.Services;
using Zallevia.Sys;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.GenericMulticast.Services
{
	public class FtpServiceCDPX : FtpFileServiceBase
	{
		private bool needPreparation;

		public FtpServiceCDPX(IEditorServiceProvider serviceProvider) : 
			base(serviceProvider)
		{
		}

		protected override FtpClient CreateInnerClient()
		{
			return InnerClient = new FtpClientCDPX();
		}

		private FtpClientCDPX InnerClient { get; set; }

		public void PreparePackageDownload()
		{
			needPreparation = true;
		}

		protected override void OnAfterConnected(string ipAddress, string user, string pwd)
		{
			if (needPreparation) InnerClient.PreparePackageDownload();
			needPreparation = false;
		}
	}
}
