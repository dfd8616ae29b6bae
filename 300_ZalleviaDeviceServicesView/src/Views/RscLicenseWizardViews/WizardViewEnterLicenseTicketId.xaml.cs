/*
 * Code-behind for a license wizard step view. It only loads the XAML-defined layout and adds no
 * logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Zallevia.DeviceServices.View.Views.RscLicenseWizardViews
{
    /// <summary>
    /// Interaction logic for WizardViewEnterLicenseTicketId.xaml
    /// </summary>
    public partial class WizardViewEnterLicenseTicketId : System.Windows.Controls.UserControl
    {
        public WizardViewEnterLicenseTicketId()
        {
            InitializeComponent();
        }
    }
}
