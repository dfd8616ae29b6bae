using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views
{
    // Written for this build with its markup (ServiceRequestInformationView.xaml): the content of the service request
    // dialog that the support list opens.
    public partial class ServiceRequestInformationView : UserControl
    {
        public ServiceRequestInformationView()
        {
            InitializeComponent();
        }
    }
}
