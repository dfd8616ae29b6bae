/*
 * Code-behind for the toggle button function view; the constructor only loads the layout defined
 * in XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.Suite.Design.ComponentDetails.Views.Functions
{
    /// <summary>
    /// Interaction logic for ToggleButtonFunctionView.xaml
    /// </summary>
    public partial class ToggleButtonFunctionView : UserControl
    {
        public ToggleButtonFunctionView()
        {
            InitializeComponent();
        }
    }
}
