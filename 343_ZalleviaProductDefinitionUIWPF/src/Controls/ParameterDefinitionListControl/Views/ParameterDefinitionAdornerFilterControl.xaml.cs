/*
 * Code-behind for a filter control derived from BaseFilterControl; it loads its XAML-defined
 * content and reports a fixed width instead of measuring one.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using System.Windows;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.Views
{
    /// <summary>
    /// Interaction logic for ParameterDefinitionAdornerFilterControl.xaml.
    /// </summary>
    public partial class ParameterDefinitionAdornerFilterControl : BaseFilterControl
    {
        #region Constructors

        public ParameterDefinitionAdornerFilterControl()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Constant width of 350 that overrides the base class value, whatever the content holds.
        /// </summary>
        public override double NeededWidth => 350;

        #endregion Properties
    }
}
