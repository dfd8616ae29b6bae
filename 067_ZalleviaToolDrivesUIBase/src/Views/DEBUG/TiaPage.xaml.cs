/*
 * Code-behind for a debug page that only loads its XAML. The attribute names TiaPageViewModel, and
 * the page derives from BasePage.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    /// <summary>
    /// Interaktionslogik für TiaPage.xaml
    /// </summary>
    [PageViewModelType(typeof(TiaPageViewModel))]
    public partial class TiaPage : BasePage
    {
        public TiaPage()
        {
            // Loads the page's markup.
            InitializeComponent();
        }
    }
}
