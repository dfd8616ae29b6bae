namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for TouchProbePage.xaml.
  /// </summary>
  [PageViewModelType(typeof(TouchProbePageViewModel))]
  public partial class TouchProbePage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="TouchProbePage" /> class.
    /// </summary>
    public TouchProbePage()
    {
      // Loads the XAML first, which assigns ExpertsListControlView; until then any refresh call
      // would find that field null.
      InitializeComponent();
    }
    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // The touch probe list is this page's only filter target, so refreshing it brings the whole
      // page in line with the filter.
      ExpertsListControlView.RefreshView();
    }
    #endregion
  }
}
