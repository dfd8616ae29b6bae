namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.Views
{
  using System.Windows;
  using Zallevia.Commissioning.Common;

  /// <summary>
  /// Defines the MethodsView class
  /// Provides the view initialization
  /// </summary>
  public partial class MethodsView: System.Windows.Controls.UserControl
  {
    #region Initialization

    /// <summary>
    /// Initializes a new instance of the <see cref="MethodsView"/> class.
    /// </summary>
    public MethodsView()
    {
      // InitializeComponent creates the MethodListControl declared in the markup; it must run
      // before code here touches that named field, which is null until then.
      this.InitializeComponent();
    }
  }
  #endregion Initialization
}
