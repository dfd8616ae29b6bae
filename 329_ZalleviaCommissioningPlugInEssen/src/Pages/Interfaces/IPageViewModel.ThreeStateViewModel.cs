using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces
{
    /// <summary>
    /// A page that can switch between list, diagram and page views.
    /// </summary>
    public interface IThreeStateViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// the mode the page is in; it can be switched by the page itself
        /// </summary>
        PageState PageStateDisplay { get; set; }

        /// <summary>
        /// the mode as per current display state, e.g. display could be diagram although Diagram isn't selected as per wishes
        /// </summary>
        PageState PageStateSystem { get; set; }

        /// <summary>
        /// These three set the displayed state to one mode each, so callers need not assign
        /// PageStateDisplay directly.
        /// </summary>
        void SetPageStatePageDisplayed();

        void SetPageStateListDisplayed();

        void SetPageStateDiagramDisplayed();
    }

    /// <summary>
    /// Defines the mode that is displayed within the cockpit page
    /// </summary>
    public enum PageState
    {
        /// <summary>
        /// display grid list view
        /// </summary>
        List,

        /// <summary>
        /// display device page
        /// </summary>
        Diagram,

        /// <summary>
        /// display page
        /// </summary>
        Page,
    }
}
