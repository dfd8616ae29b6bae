using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Interaction logic for PluginContextLoadingView.xaml
    /// </summary>
    public partial class PluginContextLoadingView
    {
        /// <summary>
        /// Instantiates the content view
        /// </summary>
        public PluginContextLoadingView()
        {
            // One instance is shared by the tool view for every context that is still loading.
            InitializeComponent();
        }
    }
}
