/*
 * Internal debug state page code-behind naming InternalDebugFormulaManagerStatePageViewModel as
 * its view model type.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    [PageViewModelType(typeof(InternalDebugFormulaManagerStatePageViewModel))]
    public partial class InternalDebugStatePageView : BasePage
    {
        public InternalDebugStatePageView()
        {
            // Creates the page's XAML-declared controls.
            InitializeComponent();
        }
    }
}
