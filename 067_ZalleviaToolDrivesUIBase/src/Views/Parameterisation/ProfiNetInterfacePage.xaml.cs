using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <inheritdoc cref="IToolPage" />
    [PageViewModelType(typeof(ProfiNetInterfacePageViewModel))]
    public partial class ProfiNetInterfacePage : ParameterisationPage
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ProfiNetInterfacePage"/> class.
        /// </summary>
        public ProfiNetInterfacePage()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        protected override void FilterTargetRefreshMethod()
        {
            ExpertsListControlView.RefreshView();
        }
    }
}
