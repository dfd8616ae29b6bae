// The lazily created dialogs and tool context menus of a drives tool. The tool user interfaces (DrivesUserInterface of
// this part, CmmtAsUserInterface of 055) create a wrapper per dialog and per tool context menu, initialise it with the
// logic, messenger and host services and show the dialog through the host's dialog service; the view provider service
// hands the suite their views.
using System;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels;
using Zallevia.Tool.Drives.UIBase.Dialogs.Views;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Tool.Drives.UIBase.Views;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    /// <summary>
    /// A dialog of the tool as the host shows it (a custom dialog with a caption and a view): <see cref="Initialise"/>
    /// creates its view and view model; the view model's result ends the dialog and is passed on in <see cref="Finished"/>.
    /// </summary>
    public abstract class BaseDialogLazyLoadingWrapper : IDialogLazyLoadingWrapper, ICustomDialog2
    {
        private BaseDialog _dialog;
        private BaseDialogViewModel _viewModel;

        public event EventHandler<ObjectEventArgs> Finished;

        public event EventHandler ClosingRequired;

        public abstract Type InstanceType { get; }

        public abstract string HelpPageKey { get; }

        public string Name => Caption ?? InstanceType?.Name;

        public string ContextKey { get; set; }

        public string Caption { get; set; }

        public ViewReference Content { get; set; } = new ViewReference(Guid.NewGuid());

        public DialogStyle DialogStyle => default(DialogStyle);

        public DialogIcon Icon => default(DialogIcon);

        public IMessenger Messenger { get; set; }

        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        public IHostServicesProvider HostServicesProvider { get; set; }

        public IHostDialogService HostDialogService => HostServicesProvider?.GetHostDialogService();

        public ITranslationContainer TranslationContainer { get; set; }

        public INavigationService NavigationService => HostServicesProvider?.GetNavigationService();

        public IUserInterface UserInterface { get; set; }

        public IBaseDialog Dialog => _dialog;

        public object ViewModel => _viewModel;

        /// <summary>
        /// Creates the dialog's view and view model (again after <see cref="Dispose"/>) and starts the view model.
        /// </summary>
        public void Initialise()
        {
            if (_dialog == null)
            {
                _dialog = CreateNewDialogInstance();
            }

            if (_viewModel == null && _dialog?.DataContext is BaseDialogViewModel viewModel)
            {
                _viewModel = viewModel;
                _viewModel.LogicRequestDelegate = LogicRequestDelegate;
                _viewModel.HostServicesProvider = HostServicesProvider;
                _viewModel.TranslationContainer = TranslationContainer;
                _viewModel.UserInterface = UserInterface;
                _viewModel.Messenger = Messenger;
                _viewModel.Finished += ViewModelOnFinished;
            }

            _viewModel?.InitialiseBase();
        }

        public void FireClosingRequired()
        {
            ClosingRequired?.Invoke(this, EventArgs.Empty);
        }

        protected abstract BaseDialog CreateNewDialogInstance();

        private void ViewModelOnFinished(object sender, ObjectEventArgs e)
        {
            Finished?.Invoke(this, e);
            FireClosingRequired();
        }

        /// <summary>
        /// Drops the view and view model; the next <see cref="Initialise"/> creates them anew.
        /// </summary>
        public virtual void Dispose()
        {
            if (_viewModel != null)
            {
                _viewModel.Finished -= ViewModelOnFinished;
                _viewModel.DisposeBase();
                _viewModel.Messenger = null;
            }

            _viewModel = null;
            _dialog = null;
        }
    }

    /// <summary>
    /// A tool context menu (the ribbon of a workspace) as the suite shows it, created with its view model on first use.
    /// </summary>
    public abstract class BaseToolContextMenuLazyLoadingWrapper : IToolContextMenuLazyLoadingWrapper
    {
        private BaseToolContextMenu _menu;

        protected BaseToolContextMenuLazyLoadingWrapper(string helpPageKey)
        {
            HelpPageKey = helpPageKey;
        }

        public abstract Type InstanceType { get; }

        public string Name => InstanceType?.Name;

        public string HelpPageKey { get; }

        public string ContextKey { get; set; }

        public string FullQualifiedHelpPageName => string.IsNullOrEmpty(ContextKey) ? HelpPageKey : $"{ContextKey}.{HelpPageKey}";

        public IMessenger Messenger { get; set; }

        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public Guid ContentGuid { get; } = Guid.NewGuid();

        public IHostServicesProvider HostServicesProvider { get; set; }

        public ITranslationContainer TranslationContainer { get; set; }

        public IUserInterface UserInterface { get; set; }

        public IHostDialogService HostDialogService => HostServicesProvider?.GetHostDialogService();

        public INavigationService NavigationService => HostServicesProvider?.GetNavigationService();

        /// <summary>
        /// The menu's view, created on first use; its view model gets the wrapper's services and initialises.
        /// </summary>
        public IBaseContextMenu Menu
        {
            get
            {
                if (_menu == null)
                {
                    _menu = CreateNewToolContextMenuInstance();
                    if (_menu?.DataContext is BasePageViewModel viewModel)
                    {
                        viewModel.LogicRequestDelegate = LogicRequestDelegate;
                        viewModel.HostServicesProvider = HostServicesProvider;
                        viewModel.TranslationContainer = TranslationContainer;
                        viewModel.FullQualifiedHelpPageName = FullQualifiedHelpPageName;
                        viewModel.Messenger = Messenger;
                        viewModel.Initialise();
                    }
                }

                return _menu;
            }
        }

        public void DeviceDataModelChanged() => _menu?.DeviceDataModelChanged();

        public void InternalDataModelChanged() => _menu?.InternalDataModelChanged();

        public void ActiveRoleChanged() => _menu?.ActiveRoleChanged();

        protected abstract BaseToolContextMenu CreateNewToolContextMenuInstance();
    }
}
