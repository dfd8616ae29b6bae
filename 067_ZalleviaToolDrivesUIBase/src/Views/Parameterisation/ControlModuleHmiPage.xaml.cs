namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using System.Windows;

  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.ControlModuleHmiPageViewModel;

  /// <summary>
  ///   Interaction logic for ControlModuleHmiPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(ControlModuleHmiPageViewModel))]
  public partial class ControlModuleHmiPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="ControlModuleHmiPage" /> class.
    /// </summary>
    public ControlModuleHmiPage()
    {
      // This page has no parameter list to refresh, so the XAML loaded here is its only setup.
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
    }
    #endregion
  }
}
