/*
 * Ties the application data page to axis index 1 and supplies the names of the upload and download
 * methods for this Y variant.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	public class ApplicationDataYPage : ApplicationDataPage
	{
		protected override int AxisIndex
		{
			get
			{
				return 1;
			}
		}

		protected override string UploadMethod
		{
			get
			{
				return "UploadPageApplicationDataY";
			}
		}

		protected override string DownloadMethod
		{
			get
			{
				return "DownloadPageApplicationDataY";
			}
		}
	}
}
