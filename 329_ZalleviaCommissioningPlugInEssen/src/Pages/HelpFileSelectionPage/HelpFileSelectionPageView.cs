/*
 * WPF page view built on DataPageViewBase; its only logic is a constructor that loads the page's
 * XAML markup.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.HelpFileSelectionPage
{
    /// <summary>
    ///     Interaction logic for HelpFileSelectionPageView.xaml
    /// </summary>
    public partial class HelpFileSelectionPageView : DataPageViewBase
    {
        public HelpFileSelectionPageView()
        {
            // Builds the element tree from the XAML, so named elements and bindings exist only
            // after this call.
            InitializeComponent();
        }
    }
}
