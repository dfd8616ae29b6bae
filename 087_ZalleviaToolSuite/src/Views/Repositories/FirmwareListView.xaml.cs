namespace Zallevia.ToolSuite.Views.Repositories
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for FirmwareListView.xaml.
    /// </summary>
    public partial class FirmwareListView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareListView"/> class.
        /// </summary>
        public FirmwareListView()
        {
            // Loads the XAML-defined layout; without this call the named elements in the markup
            // stay null.
            this.InitializeComponent();
        }
    }
}
