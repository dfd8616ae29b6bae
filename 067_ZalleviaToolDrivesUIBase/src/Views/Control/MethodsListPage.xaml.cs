using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    /// <inheritdoc cref="IToolPage" />
    [PageViewModelType(typeof(MethodsListPageViewModel))]
    public partial class MethodsListPage : ControlPage
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="MethodsListPage"/> class.
        /// </summary>
        public MethodsListPage()
        {
            InitializeComponent();
        }
    }
}
