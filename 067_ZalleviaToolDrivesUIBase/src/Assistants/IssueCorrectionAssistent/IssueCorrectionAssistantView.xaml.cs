/*
 * Code-behind for the issue-correction assistant page. The attribute ties the page to
 * IssueCorrectionAssistantViewModel, and the constructor only loads the XAML.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Views;

namespace Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent
{
    /// <summary>
    /// Interaction logic for IssueCorrectionAssistantView.xaml
    /// </summary>
    [PageViewModelType(typeof(IssueCorrectionAssistantViewModel))]
    public partial class IssueCorrectionAssistantView : BasePage
    {
        public IssueCorrectionAssistantView()
        {
            InitializeComponent();
        }
    }
}
