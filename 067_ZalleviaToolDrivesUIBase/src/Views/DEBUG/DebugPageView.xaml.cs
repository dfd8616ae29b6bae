/*
 * Debug page code-behind naming DebugPageViewModel as its view model type.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    [PageViewModelType(typeof(DebugPageViewModel))]
    public partial class DebugPageView: BasePage
    {
        public DebugPageView()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
