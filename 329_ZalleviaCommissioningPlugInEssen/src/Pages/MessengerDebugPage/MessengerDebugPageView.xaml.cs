/*
 * WPF page view deriving from PageViewBase whose only work is loading its XAML-declared content
 * when constructed.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.MessengerDebugPage;

[ExcludeFromCodeCoverage]
public partial class MessengerDebugPageView : PageViewBase
{
  public MessengerDebugPageView()
  {
    // Builds the controls declared in the paired XAML; without this call the page stays empty.
    InitializeComponent();
  }
}
