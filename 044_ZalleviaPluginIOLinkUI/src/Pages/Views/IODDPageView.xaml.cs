/*
 * WPF code-behind for a page view built on DataPageViewBase.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class IODDPageView : DataPageViewBase
    {
        public IODDPageView()
        {
            // Loads the XAML markup into this view instance.
            InitializeComponent();
        }
    }
}
