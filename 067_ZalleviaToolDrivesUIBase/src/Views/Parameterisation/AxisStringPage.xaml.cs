namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for AxisStringPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(AxisStringPageViewModel))]
  public partial class AxisStringPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="AxisStringPage" /> class.
    /// </summary>
    public AxisStringPage()
    {
      // Loads the markup first so that ExpertsListControlView exists before
      // FilterTargetRefreshMethod is called.
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // The axis string list is the one view refreshed here, so filter changes show up without the
      // page being rebuilt.
      ExpertsListControlView.RefreshView();
    }
    #endregion
  }
}
