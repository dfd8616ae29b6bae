/*
 * WPF code-behind for a page view on DataPageViewBase.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class DevicePageView : DataPageViewBase
    {
        public DevicePageView()
        {
            // Without this call the XAML-defined content is never created.
            InitializeComponent();
        }
    }
}
