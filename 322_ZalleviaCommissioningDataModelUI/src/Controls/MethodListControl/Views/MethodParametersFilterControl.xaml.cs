namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.MethodListControl.Views
{
  using System.Diagnostics;
  using System.Windows;
  using System.Windows.Controls;
  using Common.UI.WPF.Controls.BaseFilterControl;
  using ViewModels;

  public partial class MethodParametersFilterControl : BaseFilterControl
  {
    /// <summary>
    /// The panel is shown in a popup of the method list; closing the panel closes that popup.
    /// </summary>
    private void CloseHostingPopup()
    {
      if (Parent is System.Windows.Controls.Primitives.Popup popup)
      {
        popup.IsOpen = false;
      }
    }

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
      // The reset only works when the panel is bound to a MethodParametersFilterViewModel; any
      // other or null DataContext leaves nothing to reset.
      var filter = DataContext as MethodParametersFilterViewModel;
      if (filter == null)
      {
        // Asserts in debug builds so a wrong binding is noticed; release builds just ignore the
        // click.
        Debug.Assert(false);
        return;
      }
      filter.ResetFilter();
    }

    /// <summary>
    ///    <see cref = "E:ButtonBase.Click" /> event handler.
    /// </summary>
    /// <param name = "sender">The source of the event.</param>
    /// <param name = "e">The <see cref = "RoutedEventArgs" /> instance containing the event data.</param>
    private void OnCancelClicked(object sender, RoutedEventArgs e)
    {
      CloseHostingPopup();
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
      CloseHostingPopup();
    }
  }
}
