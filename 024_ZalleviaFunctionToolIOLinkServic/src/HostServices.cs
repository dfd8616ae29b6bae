/*
 * Bundles the services the IO-Link code takes from the host into one object. The constructor
 * stores the dialog, repository root, notification, navigation and deployment options services for
 * read-only access. The host itself stays private and is reached only through
 * GetGenericCodesysAsync. Dispose releases nothing, and the stored services are not disposed here.
 */
namespace Zallevia.FunctionTool.IOLinkServices
{
    using System;
    using System.Linq;
    using Zallevia.CoDeSys.Contract;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.Notifications.Contract;
    using Zallevia.SuiteUI.Contract.Dialog;
    using Zallevia.SuiteUI.Contract.Navigation;
    using Zallevia.Tool.Contract;

    public class HostServices : IHostServices, IDisposable
    {
        private readonly IHost _host;

        public HostServices(
            IHost host,
            IHostDialogService dialogService,
            IDeviceRepositoryRootService repoRootService,
                                INotificationService notificationService,
            INavigationService navigationService,
            IIntelligentDeploymentOptionsService idOptionsService)
        {
            this._host = host;
            this.DialogService = dialogService;
            this.RepoRootService = repoRootService;
            this.NotificationService = notificationService;
            this.NavigationService = navigationService;
            this.IdOptionsService = idOptionsService;
        }

        public IHostDialogService DialogService { get; }

        public IDeviceRepositoryRootService RepoRootService { get; }

        public INotificationService NotificationService { get; }

        public INavigationService NavigationService { get; }

        public IIntelligentDeploymentOptionsService IdOptionsService { get; }

        public async System.Threading.Tasks.Task<IGenericCoDeSys> GetGenericCodesysAsync()
        {
            // Asks the host for every registered IGenericCoDeSys service and unwraps the first
            // one; returns null when the host returns none.
            return (await this._host.GetServicesAsync<IGenericCoDeSys>()).FirstOrDefault()?.Service;
        }

        public void Dispose()
        {
            // no-op
        }
    }
}
