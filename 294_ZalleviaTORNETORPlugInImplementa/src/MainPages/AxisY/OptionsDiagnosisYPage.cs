/*
 * Binds the diagnosis filter options page to axis index 1 and names the upload and download
 * methods for that axis.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
    public class OptionsDiagnosisYPage : OptionsDiagnosisPage
    {
        protected override int AxisIndex
        {
            get { return (1); }
        }

        protected override string UploadMethod
        {
            get { return ("UploadPageOptionsDiagnosisFilterY"); }
        }

        protected override string DownloadMethod
        {
            get { return ("DownloadPageOptionsDiagnosisFilterY"); }
        }
    }
}
