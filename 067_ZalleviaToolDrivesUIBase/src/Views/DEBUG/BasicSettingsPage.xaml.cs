/*
 * Code-behind for a WPF debug page that only loads its XAML. The attribute ties it to
 * BasicSettingsPageViewModel, and the page derives from BasePage.
 */
namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

    /// <summary>
    /// Interaktionslogik für BasicSettingsPage.xaml
    /// </summary>
    [PageViewModelType(typeof(BasicSettingsPageViewModel))]
    public partial class BasicSettingsPage : BasePage
    {
        public BasicSettingsPage()
        {
            // Loads the markup from BasicSettingsPage.xaml.
            InitializeComponent();
        }
    }
}
