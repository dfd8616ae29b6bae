namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using System.Windows;

  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for ClosedLoopPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(ClosedLoopPageViewModel))]
  public partial class ClosedLoopPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="ClosedLoopPage" /> class.
    /// </summary>
    public ClosedLoopPage()
    {
      // Loads the XAML, which assigns both ExpertsListControlView and
      // SmallClosedLoopOverviewDiagram before the handlers below use them.
      InitializeComponent();
    }
    #endregion

    /// <summary>
    ///   Refresh the views content referenced in this Method
    /// </summary>
    protected override void FilterTargetRefreshMethod()
    {
      // Only the parameter list is refreshed; the overview diagram's visibility depends on size
      // alone.
      ExpertsListControlView.RefreshView();
    }

    private void DiagramResizeReferenceGrid_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
      this.SetSimpleClosedLoopOverviewDiagramVisibility(e);
    }

    /// <summary>
    /// Collapsed rather than Hidden, so the diagram gives up its layout space to the rest of the
    /// page.
    /// </summary>
    private void SetSimpleClosedLoopOverviewDiagramVisibility(SizeChangedEventArgs e)
    {
      // Width-only changes leave visibility unchanged; a null argument is ignored rather than
      // treated as a resize.
      if (e == null || !e.HeightChanged)
      {
        return;
      }

      // The cut-off is strict: a height of 599.9 hides the diagram and exactly 600.0 shows it.
      if (e.NewSize.Height < 600.0)
      {
        this.SmallClosedLoopOverviewDiagram.Visibility = Visibility.Collapsed;
      }
      else
      {
        this.SmallClosedLoopOverviewDiagram.Visibility = Visibility.Visible;
      }
    }
  }
}
