namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for AutotuningPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(AutotuningPageViewModel))]
  public partial class AutotuningPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="AutotuningPage" /> class.
    /// </summary>
    public AutotuningPage()
    {
      // Must run before any refresh, since ExpertsListControlView is only assigned while the
      // markup loads.
      InitializeComponent();
    }
    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // The autotuning parameter list is the single view this page refreshes when its filter
      // target changes.
      ExpertsListControlView.RefreshView();
    }
    #endregion
  }
}
