/*
 * Code-behind for a WPF debug page whose constructor only loads its XAML. The attribute links it
 * to AutomaticParameterFileApplyPageViewModel, and the page derives from BasePage.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    /// <summary>
    /// Interaktionslogik für AutomaticParameterFileApplyPage.xaml
    /// </summary>
    [PageViewModelType(typeof(AutomaticParameterFileApplyPageViewModel))]
    public partial class AutomaticParameterFileApplyPage : BasePage
    {
        public AutomaticParameterFileApplyPage()
        {
            // Builds the element tree from the XAML markup.
            InitializeComponent();
        }
    }
}
