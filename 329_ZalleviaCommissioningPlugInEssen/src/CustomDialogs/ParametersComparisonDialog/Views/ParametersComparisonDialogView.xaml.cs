/*
 * Code-behind for the parameters comparison dialog view, whose constructor only builds the
 * XAML-defined element tree and which is excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Views
{
    /// <summary>
    /// Interaction logic for ParametersComparisonDialogView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ParametersComparisonDialogView
    {
        #region [Constructors]
        /// <summary>
        /// Default constructor
        /// </summary>
        public ParametersComparisonDialogView()
        {
            // This call must run before anything reads the view's named XAML elements, because
            // until it runs those fields are still null.
            InitializeComponent();
        }       
        #endregion
    }
}
