/*
 * Code-behind for the custom view menu bar, whose constructor only builds the layout declared in
 * XAML.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
  using System.Windows.Controls;

  /// <summary>
  /// Interaction logic for TraceRecordsControlCustomViewMenuBar.xaml
  /// </summary>
  public partial class TraceRecordsControlCustomViewMenuBar
  {
    public TraceRecordsControlCustomViewMenuBar()
    {
      this.InitializeComponent();
    }
  }
}
