using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    /// <inheritdoc cref="IToolPage" />
    [PageViewModelType(typeof(ControlSummaryPageViewModel))]
    public partial class ControlSummaryPage : ControlPage
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ControlSummaryPage"/> class.
        /// </summary>
        public ControlSummaryPage()
        {
            InitializeComponent();
        }
    }

    internal class DesignerControlSummaryPageViewModel : ControlSummaryPageViewModel { }
}
