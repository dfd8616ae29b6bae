namespace Zallevia.ToolSuite.Views.Repositories
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for FirmwareStatusView.xaml.
    /// </summary>
    public partial class FirmwareStatusView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareStatusView"/> class.
        /// </summary>
        public FirmwareStatusView()
        {
            // Loads the XAML-defined layout; the view has no other setup, so its bindings come
            // entirely from the markup.
            this.InitializeComponent();
        }
    }
}
