/*
 * Code-behind for the connection definitions control view; the constructor only loads the
 * XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.Controls.Views
{
    /// <summary>
    /// Interaction logic for ConnectionDefinitionsControlView.xaml
    /// </summary>
    public partial class ConnectionDefinitionsControlView : UserControl
    {
        public ConnectionDefinitionsControlView()
        {
            InitializeComponent();
        }
    }
}
