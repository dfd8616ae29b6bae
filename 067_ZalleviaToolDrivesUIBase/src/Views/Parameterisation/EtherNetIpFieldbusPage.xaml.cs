namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for EtherNetIpFieldbusPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(EtherNetIpFieldbusPageViewModel))]
  public partial class EtherNetIpFieldbusPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="EtherNetIpFieldbusPage" /> class.
    /// </summary>
    public EtherNetIpFieldbusPage()
    {
      // InitializeComponent must run before FilterTargetRefreshMethod can use
      // ExpertsListControlView, because the named XAML elements are only assigned once the markup
      // has loaded.
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // Refreshes the list's view so it shows the current filter state; the list keeps its items
      // and only re-evaluates what it displays.
      ExpertsListControlView.RefreshView();
    }
    #endregion
  }
}
