/*
 * An empty BaseControl subclass, used as the type of SidebarViewBase's SidebarMenu property.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Controls;


namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base
{
    [ExcludeFromCodeCoverage]
    public class SidebarMenu : BaseControl
    {
    }
}
