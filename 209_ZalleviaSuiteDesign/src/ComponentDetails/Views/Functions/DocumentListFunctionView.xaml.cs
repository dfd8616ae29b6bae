/*
 * Code-behind for the document list function view; the constructor only loads the layout defined
 * in XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.Suite.Design.ComponentDetails.Views.Functions
{
    /// <summary>
    /// Interaction logic for DocumentListFunctionView.xaml
    /// </summary>
    public partial class DocumentListFunctionView : UserControl
    {
        public DocumentListFunctionView()
        {
            InitializeComponent();
        }
    }
}
