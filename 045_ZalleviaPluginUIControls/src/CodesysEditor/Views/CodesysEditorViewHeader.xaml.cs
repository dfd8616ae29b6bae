/*
 * Code-behind for a page menu header; the constructor only runs InitializeComponent to build the
 * controls declared in the matching XAML.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor.Views;

/// <summary>
///     Interaction logic for CodesysEditorViewHeader.xaml
/// </summary>
public partial class CodesysEditorViewHeader : PageMenu
{
    public CodesysEditorViewHeader()
    {
        InitializeComponent();
    }
}
