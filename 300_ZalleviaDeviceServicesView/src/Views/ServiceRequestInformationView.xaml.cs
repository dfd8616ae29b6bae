using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views
{
    // The content of the service request dialog that the support list opens.
    public partial class ServiceRequestInformationView : UserControl
    {
        public ServiceRequestInformationView()
        {
            InitializeComponent();
        }
    }
}
