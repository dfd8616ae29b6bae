using System.ComponentModel;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract.MainView
{
    /// <summary>
    /// Service that describes one entry in the main navigation on the left side of the user interface. Every tool
    /// plugin is able to register an instance of this service in the service collection.
    /// </summary>
    public interface IMainViewService : INotifyPropertyChanged
    {
        /// <summary>
        /// Navigation key for navigation actions.
        /// </summary>
        string NavigationKey { get; }

        /// <summary>
        /// Name of the main navigation item. Please match to other tools IContextView.Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Icon of the main navigation item. Please match to other tools IContextView.Icon.
        /// </summary>
        string IconKey { get; }

        /// <summary>
        /// View that is provided by this interface implementation.
        /// </summary>
        ViewReference View { get; }
    }
}
