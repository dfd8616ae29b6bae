namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for FieldbusFhpp2Page.xaml.
  /// </summary>
  [PageViewModelType(typeof(FieldbusFhpp2PageViewModel))]
  public partial class FieldbusFhpp2Page
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="FieldbusFhpp2Page" /> class.
    /// </summary>
    public FieldbusFhpp2Page()
    {
      // Loads the XAML so that ExpertsListControlView is assigned before any filter refresh
      // reaches it.
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // The fieldbus parameter list is the only view this page refreshes when the filter changes.
      ExpertsListControlView.RefreshView();
    }
    #endregion
  }
}
