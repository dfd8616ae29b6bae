/*
 * Code-behind for the custom view side bar; its constructor only loads the XAML-defined layout
 * through InitializeComponent and adds no further logic.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
  using System.Windows;
  using System.Windows.Controls;


  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Interaktionslogik für TraceRecordCustomViewSideBar.xaml
  /// </summary>
  public partial class TraceRecordCustomViewSideBar
  {
    public TraceRecordCustomViewSideBar()
    {
      this.InitializeComponent();
    }
  }
}
