namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for EtherCatFieldbusPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(EtherCatFieldbusPageViewModel))]
  public partial class EtherCatFieldbusPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="EtherCatFieldbusPage" /> class.
    /// </summary>
    public EtherCatFieldbusPage()
    {
      // Loads the markup first; ExpertsListControlView is only available once this has run.
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // The EtherCAT parameter list is the single view refreshed when the filter changes.
      ExpertsListControlView.RefreshView();
    }
    #endregion
  }
}
