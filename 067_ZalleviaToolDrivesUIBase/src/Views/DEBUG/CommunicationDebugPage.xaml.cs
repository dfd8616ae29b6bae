/*
 * Code-behind for a WPF debug page that only loads its XAML. The attribute links it to
 * CommunicationDebugPageViewModel, and the page derives from BasePage.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    /// <summary>
    /// Interaktionslogik für CommunicationDebugPage.xaml
    /// </summary>
    [PageViewModelType(typeof(CommunicationDebugPageViewModel))]
    public partial class CommunicationDebugPage : BasePage
    {
        public CommunicationDebugPage()
        {
            // Builds the page's elements from its markup.
            InitializeComponent();
        }
    }
}
