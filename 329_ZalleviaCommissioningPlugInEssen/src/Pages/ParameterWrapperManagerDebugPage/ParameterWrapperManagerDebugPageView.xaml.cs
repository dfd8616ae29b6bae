namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterWrapperManagerDebugPage
{
    using System.Diagnostics.CodeAnalysis;

    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

    /// <summary>
    ///     Interaction logic for ParameterWrapperManagerDebugPageView.xaml.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ParameterWrapperManagerDebugPageView : PageViewBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ParameterWrapperManagerDebugPageView" /> class.
        /// </summary>
        public ParameterWrapperManagerDebugPageView()
        {
            // Loads the XAML markup. Controls declared there are not built until this runs.
            this.InitializeComponent();
        }
    }
}
