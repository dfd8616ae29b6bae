/*
 * Code-behind for the autotuning constraint page. Its attribute names ConstraintPageViewModel as
 * the page view model type, and the constructor only loads the markup.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views
{
    /// <summary>
    /// Interaction logic for ConstraintPage.xaml
    /// </summary>
    [PageViewModelType(typeof(ConstraintPageViewModel))]
    public partial class ConstraintPage
    {
        #region Construction

        /// <summary>
        /// C'tor.
        /// </summary>
        public ConstraintPage()
        {
            // Builds the element tree from the paired XAML file, so named controls exist after
            // construction.
            InitializeComponent();
        }
        #endregion
    }
}
