namespace Zallevia.Tool.CmmtAs.UI.Views.Parameterisation
{
    using Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation;
    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.Views;

    /// <summary>
    /// Interaction logic for DeviceSettingsPage.xaml
    /// </summary>
    [PageViewModelType(typeof(CmmtAsDeviceSettingsPageViewModel))]
    public partial class DeviceSettingsPage : ParameterisationPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceSettingsPage"/> class.
        /// </summary>
        public DeviceSettingsPage()
        {
            // Must run first: it creates ExpertsListControlView, which the filter refresh
            // dereferences.
            this.InitializeComponent();
        }

        /// <inheritdoc />
        protected override void FilterTargetRefreshMethod()
        {
            // Refreshes only the expert parameter list, the page's single filter target, so a
            // filter change updates the visible parameters without rebuilding the page.
            this.ExpertsListControlView.RefreshView();
        }
    }
}
