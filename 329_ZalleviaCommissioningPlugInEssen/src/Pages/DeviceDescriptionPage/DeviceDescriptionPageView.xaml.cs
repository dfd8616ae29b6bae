using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DeviceDescriptionPage
{
    /// <summary>
    /// The device description page: the data models of the device and the sub pages of the selected one.
    /// </summary>
    public partial class DeviceDescriptionPageView : DataPageViewBase
    {
        public DeviceDescriptionPageView()
        {
            InitializeComponent();
        }
    }
}
