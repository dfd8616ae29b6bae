/*
 * Code-behind for the trace records control: it exposes a bindable context-menu flag and passes
 * selection changes from the multi-select list box behaviour on to the view model.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
  using System;
  using System.Diagnostics;
  using System.Windows;
  using System.Windows.Controls;

  using Zallevia.Commissioning.Modules.Trace.UI.WPF.Behaviors;

  /// <summary>
  /// Interaktionslogik für TraceRecordsControl.xaml
  /// </summary>
  public partial class TraceRecordsControl
  {
    /// <summary>
    /// The default of true lets the context menu open unless a binding or setter turns the flag
    /// off.
    /// </summary>
    public static readonly DependencyProperty CanOpenContextMenuProperty = DependencyProperty.Register(
      "CanOpenContextMenu",
      typeof(bool),
      typeof(TraceRecordsControl),
      new PropertyMetadata(true));

    public TraceRecordsControl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Context menu can be suppressed by control.
    /// </summary>
    public bool CanOpenContextMenu
    {
      get => (bool)this.GetValue(CanOpenContextMenuProperty);
      set => this.SetValue(CanOpenContextMenuProperty, value);
    }

    private void TraceRecordWrappersGroupingControl_OnSelectedItemsChanged(object sender, EventArgs e)
    {
      // The handler acts only when both the sender and the DataContext have the expected types;
      // otherwise the selection change is ignored.
      if (sender is TraceRecordsMultiSelectListBoxBehaviour behaviour
          && this.DataContext is TraceRecordsControlViewModel viewModel)
      {
        viewModel.SelectTraceRecordChannelViewModel(behaviour.SelectedItems);
      }
    }
  }
}
