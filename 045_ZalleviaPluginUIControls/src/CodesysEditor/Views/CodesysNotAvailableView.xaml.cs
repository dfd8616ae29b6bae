/*
 * Code-behind for a page view with no logic of its own; the constructor only builds its
 * XAML-declared content through InitializeComponent.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor.Views;

/// <summary>
///     Interaction logic for CodesysNotAvailableView.xaml
/// </summary>
public partial class CodesysNotAvailableView : PageViewBase
{
    public CodesysNotAvailableView()
    {
        InitializeComponent();
    }
}
