/*
 * WPF code-behind for a page view deriving from DataPageViewBase.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class DeviceControlPageView : DataPageViewBase
    {
        public DeviceControlPageView()
        {
            // Creates the element tree from the matching XAML.
            InitializeComponent();
        }
    }
}
