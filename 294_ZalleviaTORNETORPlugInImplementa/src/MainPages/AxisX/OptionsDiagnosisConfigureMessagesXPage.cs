/*
 * Binds the diagnosis message configuration options page to axis index 0 and names the upload and
 * download methods for that axis.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class OptionsDiagnosisConfigureMessagesXPage : OptionsDiagnosisConfigureMessagesPage
    {
        protected override int AxisIndex
        {
            get { return (0); }
        }

        protected override string UploadMethod
        {
            get { return ("UploadPageOptionsDiagnosisMessagesConfigurationX"); }
        }

        protected override string DownloadMethod
        {
            get { return ("DownloadPageOptionsDiagnosisMessagesConfigurationX"); }
        }
    }
}
