using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Interaction logic for LoadingView.xaml
    /// </summary>
    public partial class LoadingView
    {
        public LoadingView()
        {
            // The XAML creates its own LoadingViewModel as data context.
            InitializeComponent();
        }
    }
}
