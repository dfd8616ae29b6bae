/*
 * Binds the IO data options page to axis index 1 and names the upload and download methods for
 * that axis.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
    public class OptionsIODataYPage : OptionsIODataPage
    {
        protected override int AxisIndex
        {
            get { return (1); }
        }

        protected override string UploadMethod
        {
            get { return ("UploadPageOptionsIODataY"); }
        }

        protected override string DownloadMethod
        {
            get { return ("DownloadPageOptionsIODataY"); }
        }
    }
}
