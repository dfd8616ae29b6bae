using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.CoDeSys.Contract;
using Zallevia.Notifications.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.IOLinkServices
{
    /// <summary>
    /// Host services available for settings view and settings view model
    /// </summary>
    public interface IHostServices
    {
        /// <summary>
        /// Gets the dialog service.
        /// </summary>
        /// <value>
        /// The dialog service.
        /// </value>
        IHostDialogService DialogService { get; }

        /// <summary>
        /// Device repository root service
        /// </summary>
        IDeviceRepositoryRootService RepoRootService { get; }

        /// <summary>
        /// Notification service
        /// </summary>
        INotificationService NotificationService { get; }

        /// <summary>
        /// Navigation service
        /// </summary>
        INavigationService NavigationService { get; }

        /// <summary>
        /// Intelligent deployment options service
        /// </summary>
        IIntelligentDeploymentOptionsService IdOptionsService { get; }

        /// <summary>
        /// Creates a generic CoDeSys instance
        /// </summary>
        Task<IGenericCoDeSys> GetGenericCodesysAsync();
    }
}
