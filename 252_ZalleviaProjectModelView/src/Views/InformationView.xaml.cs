using System.Windows.Controls;

namespace Zallevia.ProjectModelView.Views
{
    /// <summary>
    /// Interaction logic for InformationView.xaml.
    /// </summary>
    public partial class InformationView : UserControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InformationView"/> class.
        /// </summary>
        public InformationView()
        {
            // No code-behind logic; the view is driven by its bound view model.
            InitializeComponent();
        }
        #endregion
    }
}
