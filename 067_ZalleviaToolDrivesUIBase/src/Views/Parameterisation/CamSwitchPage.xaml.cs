namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
  using System.Windows;

  using Zallevia.Tool.Drives.UIBase.Attributes;
  using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

  /// <summary>
  ///   Interaction logic for CamSwitchPage.xaml.
  /// </summary>
  [PageViewModelType(typeof(CamSwitchPageViewModel))]
  public partial class CamSwitchPage
  {
    #region Constructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="CamSwitchPage" /> class.
    /// </summary>
    public CamSwitchPage()
    {
      // This page overrides no refresh method, so the XAML loaded here is all it sets up.
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Marking the event handled stops it routing further, so no double-click action runs on this
    /// page.
    /// </summary>
    private void OnDoubleClick(object sender, RoutedEventArgs e)
    {
      // Suppress DoubleClick because it clashes with TWO FINGER TOUCH DOWN on the same location
      e.Handled = true;
    }
    #endregion

  }
}
