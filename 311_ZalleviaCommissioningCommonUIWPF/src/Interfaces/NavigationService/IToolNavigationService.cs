using System;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces.NavigationService
{
    // The plug-in essentials' page view models and link items open help and web links through it, the plug-in workspaces
    // and tool view services are handed it; NavigationServiceCompositor (the plug-in essentials) implements it and passes
    // the address on to the suite host.

    /// <summary>
    /// Opens an address (a help page or a web link) for a plug-in.
    /// </summary>
    public interface IToolNavigationService : INavigationService
    {
    }

    public interface INeedNavigationService
    {
        Func<IToolNavigationService> NavigationService { get; set; }
    }
}
