using System.Windows.Controls;

namespace Zallevia.ProjectModelView.Views
{
    /// <summary>
    /// Interaction logic for NewView.xaml.
    /// </summary>
    public partial class NewView : UserControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NewView"/> class.
        /// </summary>
        public NewView()
        {
            // No code-behind logic; the view is driven by its bound view model.
            InitializeComponent();
        }
        #endregion
    }
}
