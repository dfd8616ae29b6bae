/*
 * Code-behind for the sidebar login view that copies each password change into the view model as a
 * secure string. The cast requires the data context to be a SidebarLoginViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels;

namespace Zallevia.DeviceServices.View.Views.SidebarFunctionViews
{
    public partial class SidebarLoginView : UserControl
    {
        public SidebarLoginView()
        {
            InitializeComponent();
        }

        private void PasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            ((SidebarLoginViewModel)DataContext).Password = PasswordBox.Password.ConvertToSecureString();
        }
    }
}
