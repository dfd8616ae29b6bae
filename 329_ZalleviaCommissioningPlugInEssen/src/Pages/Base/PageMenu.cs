using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base
{
    /// <summary>
    /// Represents the pages menu, want used by a <see cref="PageViewBase"/> .
    /// </summary>
    /// <seealso cref="System.Windows.Controls.ItemsControl" />
    [ExcludeFromCodeCoverage]
    public class PageMenu : ItemsControl
    {
    }
}
