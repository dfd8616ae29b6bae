/*
 * Binds the position controller data page to axis index 0 and names the upload and download
 * methods for that axis.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class ControllerDataPositionXPage : ControllerDataPositionPage
    {
        protected override int AxisIndex
        {
            get { return 0; }
        }

        protected override string UploadMethod
        {
            get { return ("UploadPageControllerDataPositionX"); }
        }

        protected override string DownloadMethod
        {
            get { return ("DownloadPageControllerDataPositionX"); }
        }
    }
}
