/*
 * Binds the force controller data page to axis index 0 and names the upload and download methods
 * for that axis.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class ControllerDataForceXPage : ControllerDataForcePage
    {
        protected override int AxisIndex
        {
            get { return 0; }
        }

        protected override string UploadMethod
        {
            get { return ("UploadPageControllerDataForceX"); }
        }

        protected override string DownloadMethod
        {
            get { return ("DownloadPageControllerDataForceX"); }
        }
    }
}
