/*
 * Code-behind for a WPF user control whose content comes entirely from its paired XAML markup.
 */
using System.Windows.Controls;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles
{
  /// <summary>
  /// Interaction logic for TraceConfigurationProfilesMenuBarControl.xaml
  /// </summary>
  public partial class TraceConfigurationProfilesMenuBarControl : UserControl
  {
    public TraceConfigurationProfilesMenuBarControl()
    {
      // The XAML-generated InitializeComponent builds the visual tree, so it must run before any
      // named element is used.
      InitializeComponent();
    }
  }
}
