/*
 * Messenger debug page code-behind naming MessengerDebugPageViewModel as its view model type.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    [PageViewModelType(typeof(MessengerDebugPageViewModel))]
    public partial class MessengerDebugPage : BasePage
    {
        public MessengerDebugPage()
        {
            // Creates the controls declared in the page's XAML markup.
            InitializeComponent();
        }
    }
}
