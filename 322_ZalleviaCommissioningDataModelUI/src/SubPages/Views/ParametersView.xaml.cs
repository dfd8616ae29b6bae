namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.Views
{
  using System.Windows;
  using Zallevia.Commissioning.Common;

  /// <summary>
  /// Defines the ParametersView class
  /// </summary>
  public partial class ParametersView: System.Windows.Controls.UserControl
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ParametersView"/> class.
    /// </summary>
    public ParametersView()
    {
      // InitializeComponent creates the ParameterListControl named in the markup; that field stays
      // null until this call.
      this.InitializeComponent();
    }
  }
}
