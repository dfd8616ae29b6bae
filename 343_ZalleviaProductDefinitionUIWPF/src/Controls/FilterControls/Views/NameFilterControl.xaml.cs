/*
 * Code-behind for the name filter view, which only builds its markup and reports a fixed needed
 * width of 350; unlike the ID filter view, it loads no application resources first.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.Views
{
    /// <summary>
    /// Interaction logic for NameFilterControl.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class NameFilterControl : BaseFilterControl
    {
        public NameFilterControl()
        {
            InitializeComponent();
        }

        public override double NeededWidth
        {
            get { return 350; }
        }
    }
}
