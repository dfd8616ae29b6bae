/*
 * Binds the homing page to axis index 0 and names the upload and download methods used to transfer
 * that axis's homing data.
 */
using Zallevia.Common.Communication.PNU;

using Zallevia.TORNETOR.PlugInBase.Drives.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class HomingXPage : HomingPage
    {
        protected override int AxisIndex
        {
            get { return 0; }
        }

        protected override string UploadMethod
        {
            get { return ("UploadPageHomingX"); }
        }

        protected override string DownloadMethod
        {
            get { return ("DownloadPageHomingX"); }
        }
    }
}
