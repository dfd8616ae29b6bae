/*
 * Code-behind for a WPF user control whose only logic is loading its XAML-defined content when
 * constructed.
 */
using System.Windows.Controls;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.DisablableStateControl
{
    /// <summary>
    /// Interaction logic for DisablableStateControl.xaml
    /// </summary>
    public partial class DisablableStateControl : UserControl
    {
        public DisablableStateControl()
        {
            // Loads the compiled XAML; without this call the control's visual content is never
            // built.
            this.InitializeComponent();
        }
    }
}
