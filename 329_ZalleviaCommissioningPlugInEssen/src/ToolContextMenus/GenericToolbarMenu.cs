/*
 * Supplies a toolbar menu whose view and view model are simply new instances of the two type
 * arguments, so a concrete menu needs no subclass of its own; caching, wiring and startup stay in
 * ToolbarMenuBase.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Controls;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus.ViewModels;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus
{
    public class GenericToolbarMenu<TView, TViewModel> : ToolbarMenuBase
        where TView : BaseControl, new()
        where TViewModel : ToolbarMenuViewModelBase, new()
    {
        /// <summary>
        /// Both arguments pass unchanged to the base constructor.
        /// </summary>
        public GenericToolbarMenu(Action<object> resolveNeeds, bool keepActiveOnSuspended = false) : base(resolveNeeds, keepActiveOnSuspended)
        {
        }

        protected override System.Windows.FrameworkElement CreateToolbarMenuView()
        {
            return new TView();
        }

        protected override Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite.IViewModel CreateToolbarMenuViewModel()
        {
            return new TViewModel();
        }
    }
}
