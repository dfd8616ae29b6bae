/*
 * Code-behind for the ID filter view, which builds its markup and reports a fixed needed width of
 * 350.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Theme;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.Views
{
    /// <summary>
    /// Interaction logic for IdFilterControl.xaml.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class IdFilterControl : BaseFilterControl
    {
        public IdFilterControl()
        {
            // This runs before InitializeComponent, so whatever it loads is in place when the
            // markup is built.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        public override double NeededWidth
        {
            get { return 350; }
        }
    }
}
