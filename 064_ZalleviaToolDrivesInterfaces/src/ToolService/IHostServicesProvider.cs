/*
 * Hands out host services: dialog, navigation and notification services directly, and any other by
 * type, with or without an instance id.
 */
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.Tool.Drives.Interfaces.ToolService
{
    public interface IHostServicesProvider
    {
        IHostDialogService GetHostDialogService();

        INavigationService GetNavigationService();

        IDrivesNotificationService GetNotificationService();

        TService GetOtherHostService<TService>();

        TService GetHostServiceWithoutInstanceId<TService>();
    }
}
