/*
 * Code-behind for a WPF debug page that only loads its XAML. The attribute links it to
 * ConnectionQualityPageViewModel, and the page derives from BasePage.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    /// <summary>
    /// Interaktionslogik für ConnectionQualityPage.xaml
    /// </summary>
    [PageViewModelType(typeof(ConnectionQualityPageViewModel))]
    public partial class ConnectionQualityPage : BasePage
    {
        public ConnectionQualityPage()
        {
            // Loads the page's XAML layout.
            InitializeComponent();
        }
    }
}
