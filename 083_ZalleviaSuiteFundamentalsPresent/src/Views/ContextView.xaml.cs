using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Interaction logic for ContextView.xaml
    /// </summary>
    public partial class ContextView
    {
        /// <summary>
        /// Instantiates the content view
        /// </summary>
        public ContextView()
        {
            InitializeComponent();
        }
    }
}
