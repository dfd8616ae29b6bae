using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <inheritdoc cref="IToolPage" />
    [PageViewModelType(typeof(EtherNetIpInterfacePageViewModel))]
    public partial class EtherNetIpInterfacePage : ParameterisationPage
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="EtherNetIpInterfacePage"/> class.
        /// </summary>
        public EtherNetIpInterfacePage()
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
