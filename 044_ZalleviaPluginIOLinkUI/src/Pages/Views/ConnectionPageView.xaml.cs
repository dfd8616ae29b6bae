/*
 * WPF code-behind for a page view built on DataPageViewBase.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class ConnectionPageView : DataPageViewBase
    {
        public ConnectionPageView()
        {
            // Builds the controls declared in the paired XAML.
            InitializeComponent();
        }
    }
}
