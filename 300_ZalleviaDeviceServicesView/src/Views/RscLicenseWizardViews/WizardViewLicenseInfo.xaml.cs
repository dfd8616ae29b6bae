/*
 * Code-behind for a license wizard view that copies each password change from the sending password
 * box through PasswordDialog.SetPasswordValue. WPF's Password property is not a dependency
 * property and cannot be bound directly.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.CustomWindow.Dialogs;

namespace Zallevia.DeviceServices.View.Views.RscLicenseWizardViews
{
    /// <summary>
    /// Interaction logic for WizardViewLicenseInfo.xaml
    /// </summary>
    public partial class WizardViewLicenseInfo : UserControl
    {
        public WizardViewLicenseInfo()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
             var passwordBox = (PasswordBox)sender;
             PasswordDialog.SetPasswordValue(passwordBox, passwordBox.Password);
        }
    }

}
