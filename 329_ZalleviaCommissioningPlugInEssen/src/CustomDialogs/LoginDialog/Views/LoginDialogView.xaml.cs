using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog.Views
{
    /// <summary>
    /// Interaction logic for LoginDialogView.xaml
    /// </summary>
    public partial class LoginDialogView
    {
        #region [Constructors]
        /// <summary>
        /// Default constructor
        /// </summary>
        public LoginDialogView()
        {
            // Must run first in the constructor, since it builds the layout declared in the XAML;
            // any code that touches named elements before this call would find them unset.
            InitializeComponent();
        }       
        #endregion
    }
}
