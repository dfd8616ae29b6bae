using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus.ViewModels;

/// <summary>
/// View model base class for toolbar menus.
/// </summary>
public abstract class ToolbarMenuViewModelBase : PlugInEssentialsViewModelBase
{
    /// <summary>
    /// Gets the default disabled title.
    /// </summary>
    protected override string DefaultDisabledTitle => null;
    
    /// <summary>
    /// Gets the default disabled message.
    /// </summary>
    protected override string DefaultDisabledMessage => null;
}
