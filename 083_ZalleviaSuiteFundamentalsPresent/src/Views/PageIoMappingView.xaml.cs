using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Code-behind for <see cref="PageIoMappingView"/>
    /// </summary>
    public partial class PageIoMappingView
    {
        /// <summary>
        /// Instantiates the content view
        /// </summary>
        public PageIoMappingView()
        {
            // The XAML creates its own IoMappingRootViewModel as data context.
            InitializeComponent();
        }
    }
}
