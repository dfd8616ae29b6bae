using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Code-behind for <see cref="PageView"/>
    /// </summary>
    public partial class PageView
    {
        /// <summary>
        /// Instantiates the content view
        /// </summary>
        public PageView()
        {
            // The XAML creates a PageViewModel, which the window's ViewModel setter can replace.
            InitializeComponent();
        }
    }
}
