/*
 * Code-behind for the trace records menu bar; construction only loads its XAML-defined content.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
  using System.Windows.Controls;

  /// <summary>
  /// Interaction logic for TraceRecordsControlMenuBar.xaml
  /// </summary>
  public partial class TraceRecordsControlMenuBar
  {
    public TraceRecordsControlMenuBar()
    {
      this.InitializeComponent();
    }
  }
}
