/*
 * Concrete sidebar that fills the two factory methods of CustomSidebarBase with the parameterless
 * constructors of TView and TViewModel, so a sidebar is defined by its type arguments alone. The
 * base caches what they return, and keepActiveOnSuspended defaults to false.
 */
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base;
using System;
using System.Windows;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars
{
    public class GenericCustomSidebar<TView, TViewModel> : CustomSidebarBase where TView : FrameworkElement, new () where TViewModel : SidebarViewModelBase, new ()
    {
        public GenericCustomSidebar(string name, Action<object> resolveNeeds, string iconKey, string toolTip,  bool keepActiveOnSuspended = false) : base(name, resolveNeeds, iconKey, toolTip, keepActiveOnSuspended)
        {
        }

        protected override FrameworkElement CreateSidebarView()
        {
            return new TView();
        }

        protected override IViewModel CreateSidebarViewModel()
        {
            return new TViewModel();
        }
    }
}
