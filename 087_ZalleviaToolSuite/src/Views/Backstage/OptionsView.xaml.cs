/*
 * Holds a typed reference to the OptionsViewModel and renews it whenever DataContext changes. Each
 * change in the password box is sent to that view model as a secure string, and the box is cleared
 * on a DataContext change so earlier input is not kept.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.ViewModels.Backstage.Options;

namespace Zallevia.ToolSuite.Views.Backstage
{
    public partial class OptionsView : UserControl
    {
        /// <summary>
        /// Null whenever DataContext is not an OptionsViewModel.
        /// </summary>
        private OptionsViewModel _dataContext;

        public OptionsView()
        {
            InitializeComponent();
            _dataContext = this.DataContext as OptionsViewModel;
            this.DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            _dataContext = this.DataContext as OptionsViewModel;
            PwBox.Clear();
        }

        private void PasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            // Without an OptionsViewModel the typed password is not stored anywhere.
            if (_dataContext != null)
            {
                _dataContext.Password = PwBox.Password.ConvertToSecureString();
            }
        }
    }
}
