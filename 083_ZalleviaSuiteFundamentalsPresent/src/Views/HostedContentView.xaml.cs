using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Content-View that support a hosted content
    /// </summary>
    public partial class HostedContentView
    {
        public HostedContentView()
        {
            // The hosted content is bound from the Host property of the data context.
            InitializeComponent();
        }
    }
}
