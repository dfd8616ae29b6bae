namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.Views
{
  using System.Windows;
  using System.Windows.Controls;
  using Zallevia.Commissioning.Common;

  /// <summary>
  /// Defines the DiagnosisView class
  /// Provides the view initialization
  /// </summary>
  public partial class DiagnosisView: UserControl
  {
    #region Initialization

    /// <summary>
    /// Initializes a new instance of the <see cref="DiagnosisView"/> class.
    /// </summary>
    public DiagnosisView()
    {
      // InitializeComponent loads the markup layout, which holds no elements, so this view shows
      // nothing until content is added to its XAML.
      this.InitializeComponent();
    }
    #endregion 
  }
}
