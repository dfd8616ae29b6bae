/*
 * Binds the force measurement page to axis index 1 and names the upload and download methods for
 * that axis.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
    public class MeasureForceYPage : MeasureForcePage
    {
        protected override int AxisIndex
        {
            get { return 1; }
        }

        protected override string UploadMethod
        {
            get { return ("UploadPageMeasureForceY"); }
        }

        protected override string DownloadMethod
        {
            get { return ("DownloadPageMeasureForceY"); }
        }
    }
}
