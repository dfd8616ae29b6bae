/*
 * Lets a type receive a factory delegate that supplies a
 * ThreeContextsPageStateSynchronizationManager on demand, not the instance itself.
 */
using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.ThreeContexts
{
    public interface INeedThreeContextsPageStateSynchronisationManger
    {
        Func<ThreeContextsPageStateSynchronizationManager> ThreeContextsPageStateSynchronisationManger { get; set; }
    }
}
