namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.Views
{
  using System.Windows;
  using System.Windows.Controls;
  using Zallevia.Commissioning.Common;

  /// <summary>
  /// Defines the DynamicParameterCreatorsView class
  /// Provides the view initialization
  /// </summary>
  public partial class DynamicParameterCreatorsView: UserControl
  {
    #region Initialization

    /// <summary>
    /// Initializes a new instance of the <see cref="DynamicParameterCreatorsView"/> class.
    /// </summary>
    public DynamicParameterCreatorsView()
    {
      // The markup for this view is empty, so InitializeComponent builds only the bare user
      // control; created parameters need content added to the XAML first.
      this.InitializeComponent();
    }
    #endregion
  }
}
