namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for AxisPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(AxisPageViewModel))]
  public partial class AxisPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="AxisPage" /> class.
    /// </summary>
    public AxisPage()
    {
      // Loads the XAML, which assigns ExpertsListControlView before any filter refresh can reach
      // it.
      InitializeComponent();
    }
    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // The axis parameter list is the only view refreshed here; other controls on the page keep
      // their state.
      ExpertsListControlView.RefreshView();
    }
    #endregion
  }
}
