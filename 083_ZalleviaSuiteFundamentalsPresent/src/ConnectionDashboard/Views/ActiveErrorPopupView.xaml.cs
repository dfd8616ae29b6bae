/*
 * Code-behind for a user control that does nothing beyond loading the content defined in its XAML.
 */
using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard.Views
{
    /// <summary>
    /// Interaction logic for ActiveErrorPopupView.xaml
    /// </summary>
    public partial class ActiveErrorPopupView : UserControl
    {
        public ActiveErrorPopupView()
        {
            InitializeComponent();
        }
    }
}
