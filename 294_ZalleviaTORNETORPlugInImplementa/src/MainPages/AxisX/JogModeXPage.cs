/*
 * Binds the jog mode page to axis index 0 and names the upload and download methods for that axis.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class JogModeXPage : JogModePage
    {
        protected override int AxisIndex
        {
            get { return 0; }
        }
        protected override string UploadMethod
        {
            get { return ("UploadPageJogModeX"); }
        }
        protected override string DownloadMethod
        {
            get { return ("DownloadPageJogModeX"); }
        }
    }
}
