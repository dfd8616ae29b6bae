/*
 * WPF code-behind for a page view deriving from DataPageViewBase.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class ProcessDataPageView : DataPageViewBase
    {
        public ProcessDataPageView()
        {
            // Builds the controls declared in the matching XAML file.
            InitializeComponent();
        }
    }
}
