namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.MethodListControl.Views
{
  using System.Diagnostics;
  using System.Windows;
  using System.Windows.Controls;
  using Common.UI.WPF.Controls.BaseFilterControl;

  public partial class MethodParametersFilterControl : BaseFilterControl
  {
    public MethodParametersFilterControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Fixed width of 400 reported to the hosting pop-up, regardless of content.
    /// </summary>
    public override double NeededWidth
    {
      get { return 400; }
    }

    /// <summary>
    ///    <see cref = "E:ButtonBase.Click" /> event handler.
    /// </summary>
    /// <param name = "sender">The source of the event.</param>
    /// <param name = "e">The <see cref = "RoutedEventArgs" /> instance containing the event data.</param>
    private void OnResetClicked(object sender, RoutedEventArgs e)
    {
      // The reset only works when the panel is bound to a MethodParametersFilter; any other or
      // null DataContext leaves nothing to reset.
      var filter = DataContext as MethodParametersFilter;
      if (filter == null)
      {
        // Asserts in debug builds so a wrong binding is noticed; release builds just ignore the
        // click.
        Debug.Assert(false);
        return;
      }
      filter.Reset();
    }

    /// <summary>
    ///    <see cref = "E:ButtonBase.Click" /> event handler.
    /// </summary>
    /// <param name = "sender">The source of the event.</param>
    /// <param name = "e">The <see cref = "RoutedEventArgs" /> instance containing the event data.</param>
    private void OnCancelClicked(object sender, RoutedEventArgs e)
    {
      IsOpen = false;
    }

    /// <summary>
    ///    <see cref = "E:ButtonBase.Click" /> event handler.
    /// </summary>
    /// <param name = "sender">The source of the event.</param>
    /// <param name = "e">The <see cref = "RoutedEventArgs" /> instance containing the event data.</param>
    private void OnApplyClicked(object sender, RoutedEventArgs e)
    {
      // Apply only closes the panel, the same as cancel; nothing here copies or commits filter
      // values.
      IsOpen = false;
    }
  }
}
