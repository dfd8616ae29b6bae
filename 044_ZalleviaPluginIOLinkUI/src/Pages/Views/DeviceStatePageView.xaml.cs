/*
 * WPF code-behind for a page view derived from DataPageViewBase.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class DeviceStatePageView : DataPageViewBase
    {
        public DeviceStatePageView()
        {
            // Instantiates the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
