/*
 * WPF code-behind whose page layout lives entirely in XAML.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class ConsolePageView : DataPageViewBase
    {
        public ConsolePageView()
        {
            // Loads that markup and wires up its named elements.
            InitializeComponent();
        }
    }
}
