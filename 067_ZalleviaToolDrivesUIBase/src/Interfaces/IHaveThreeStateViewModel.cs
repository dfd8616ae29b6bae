using Zallevia.Tool.Drives.Interfaces.UserInterface;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    /// <summary>
    /// This is a view model with separate display and system page states. The three setters switch
    /// the view between page, list and diagram.
    /// </summary>
    public interface IHaveThreeStateViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Front end display state
        /// </summary>
        PageState PageStateDisplay { get; set; }

        /// <summary>
        /// Backend LM state
        /// </summary>
        PageState PageStateSystem { get; set; }

        /// <summary>
        /// Update view to reflect the state where the page is displayed
        /// </summary>
        void SetPageStatePageDisplayed();

        /// <summary>
        /// Update view to reflect the state where the list is displayed
        /// </summary>
        void SetPageStateListDisplayed();

        /// <summary>
        /// Update view to reflect the state where the diagram is displayed
        /// </summary>
        void SetPageStateDiagramDisplayed();
    }
}
