namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for CamControllerPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(CamControllerPageViewModel))]
  public partial class CamControllerPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="CamControllerPage" /> class.
    /// </summary>
    public CamControllerPage()
    {
      // Loads the XAML, which assigns ExpertsListControlView; a refresh before this point would
      // find no list.
      InitializeComponent();
    }
    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // The cam controller list is this page's only filter target, so refreshing it updates
      // everything the filter affects.
      ExpertsListControlView.RefreshView();
    }
    #endregion
  }
}
