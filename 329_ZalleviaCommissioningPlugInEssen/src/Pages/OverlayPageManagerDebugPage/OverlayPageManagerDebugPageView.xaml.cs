using System.Diagnostics.CodeAnalysis;

using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.OverlayPageManagerDebugPage
{
    /// <summary>
    /// Interaction logic for OverlayPageManagerDebugPageView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class OverlayPageManagerDebugPageView : PageViewBase
    {
        #region construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="OverlayPageManagerDebugPageView"/> class.
        /// </summary>
        public OverlayPageManagerDebugPageView()
        {
            // Loads the layout from OverlayPageManagerDebugPageView.xaml and wires its named
            // elements; it must run before any code touches those elements, since they stay null
            // until this call returns.
            InitializeComponent();
        }

        #endregion
    }
}
