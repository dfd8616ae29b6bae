using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Interaction logic for EmptyToolView.xaml
    /// </summary>
    public partial class EmptyToolView
    {
        /// <summary>
        /// Instantiates the view for an empty tool context
        /// </summary>
        public EmptyToolView()
        {
            // The XAML sets an EmptyToolViewModel as its own data context.
            InitializeComponent();
        }
    }
}
