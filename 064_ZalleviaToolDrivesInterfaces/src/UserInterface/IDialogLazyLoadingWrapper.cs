/*
 * Wraps a dialog for lazy loading and raises Finished with an ObjectEventArgs. The messenger,
 * logic request delegate, host services provider, translations and user interface are set on it.
 * The dialog, its view model and the host dialog and navigation services are read back, and
 * Initialise is declared here.
 */
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IDialogLazyLoadingWrapper : ILazyLoadingWrapper, ICustomDialog, IDisposable
    {
        event EventHandler<ObjectEventArgs> Finished;

        IMessenger Messenger { get; set; }
        LogicRequestDelegate LogicRequestDelegate { get; set; }
        IBaseDialog Dialog { get; }
        IHostServicesProvider HostServicesProvider { get; set; }
        IHostDialogService HostDialogService { get; }
        ITranslationContainer TranslationContainer { get; set; }
        INavigationService NavigationService { get; }
        IUserInterface UserInterface { get; set; }
        object ViewModel { get; }
        void Initialise();
    }
}
