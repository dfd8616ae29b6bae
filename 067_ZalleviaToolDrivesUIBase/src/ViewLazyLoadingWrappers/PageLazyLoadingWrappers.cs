// The lazily created pages of a drives tool. The tool user interfaces (DrivesUserInterface of this part,
// CmmtAsUserInterface of 055) create a wrapper per page and initialise it with the logic, messenger and host services;
// the view provider service hands the suite the page and its menu; the workspaces link them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Tool.Drives.UIBase.Views;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    /// <summary>
    /// A page of the tool as the suite sees it (name, status, counts, view references), whose view and view model are
    /// created on first use and then given the services the wrapper holds.
    /// </summary>
    public abstract class BasePageLazyLoadingWrapper : IPageLazyLoadingWrapper, IPage4
    {
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>();
        private IMessenger _messenger;
        private BasePage _page;
        private PageStatus _status;
        private string _statusMessage;
        private int _issueCount;
        private int _errorCount;
        private int _warningCount;
        private int _infoCount;
        private bool _isUndocked;
        private IEnumerable<string> _errorKeys = Enumerable.Empty<string>();
        private IEnumerable<string> _warningKeys = Enumerable.Empty<string>();
        private bool _isSuspended = true;

        protected BasePageLazyLoadingWrapper(string name, string contextKey, string previousContextKey = null)
        {
            Name = name;
            PageKey = contextKey;
            ContextKey = contextKey;
            PreviousContextKey = previousContextKey;
            Content = new ViewReference(Guid.NewGuid());
            ContentHeader = new ViewReference(Guid.NewGuid());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler ContentHeaderRefresh;

        #region ILazyLoadingWrapper

        public abstract Type InstanceType { get; }

        public string Name { get; }

        /// <summary>
        /// The key of the page's help topic and of the page in the tool's navigation.
        /// </summary>
        public string HelpPageKey => PageKey;

        public string ContextKey { get; set; }

        /// <summary>
        /// The navigation key of the page this one follows (e.g. the cam controller page before its cam switch pages).
        /// </summary>
        public string PreviousContextKey { get; }

        #endregion

        #region IPage

        public Guid Id { get; } = Guid.NewGuid();

        public string IconKey => null;

        public bool IsUndockAllowed => true;

        public ViewReference ContentHeader { get; }

        public ViewReference Content { get; }

        public PageStatus Status => _status;

        public string StatusMessage => _statusMessage;

        public int IssueCount => _issueCount;

        public bool IsUndocked
        {
            get => _isUndocked;
            set
            {
                _isUndocked = value;
                (_page?.DataContext as BasePageViewModel)?.SetIsPageUndocked(value);
                OnPropertyChanged();
            }
        }

        public int ErrorCount { get => _errorCount; set => Set(ref _errorCount, value); }

        public int WarningCount { get => _warningCount; set => Set(ref _warningCount, value); }

        public int InfoCount { get => _infoCount; set => Set(ref _infoCount, value); }

        public int MinHeight => 0;

        public int MinWidth => 0;

        public IEnumerable<KeyValuePair<string, string>> Attributes => _attributes.ToList();

        public void SetAttribute(string key, string value)
        {
            _attributes[key] = value;
            (_page?.DataContext as BasePageViewModel)?.SetAttribute(key, value);
            OnPropertyChanged(nameof(Attributes));
        }

        public bool IsSafety => false;

        public bool IsSafetyActive => false;

        public SafetyPageStatus SafetyPageStatus => SafetyPageStatus.Undefined;

        #endregion

        #region IPageLazyLoadingWrapper

        public string PageKey { get; }

        public string FullQualifiedHelpPageName => string.IsNullOrEmpty(ContextKey) || ContextKey == PageKey ? PageKey : $"{ContextKey}.{PageKey}";

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                if (_messenger != null)
                {
                    DeregisterMessenger();
                }

                _messenger = value;
                if (_messenger != null)
                {
                    RegisterMessenger();
                }

                if (_page?.DataContext is BaseViewModel viewModel)
                {
                    viewModel.Messenger = value;
                }
            }
        }

        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public IHostServicesProvider HostServicesProvider { get; set; }

        public ITranslationContainer TranslationContainer { get; set; }

        public IHostDialogService HostDialogService => HostServicesProvider?.GetHostDialogService();

        public INavigationService NavigationService => HostServicesProvider?.GetNavigationService();

        public IUserInterface UserInterface { get; set; }

        /// <summary>
        /// The page's view, created (with its view model) on first use.
        /// </summary>
        public IBasePage Page
        {
            get
            {
                if (_page == null)
                {
                    _page = CreatePage();
                }

                return _page;
            }
        }

        public IBaseMenu PageMenu => (Page as BasePage)?.PageMenu;

        /// <summary>
        /// The view model of the page, once the page exists.
        /// </summary>
        public BasePageViewModel ViewModel => _page?.DataContext as BasePageViewModel;

        public IEnumerable<string> ErrorKeys => _errorKeys;

        public IEnumerable<string> WarningKeys => _warningKeys;

        public bool ForceResume { get; private set; }

        public void Suspend()
        {
            _isSuspended = true;
            _page?.Suspend(_ => { });
        }

        public void Resume()
        {
            _isSuspended = false;
            ForceResume = false;
            (Page as BasePage)?.Resume(_ => { });
        }

        public void DeviceDataModelChanged() => _page?.DeviceDataModelChanged();

        public void InternalDataModelChanged() => _page?.InternalDataModelChanged();

        public void ActiveRoleChanged() => _page?.ActiveRoleChanged();

        public void SetIssueCount(int issueCount)
        {
            Set(ref _issueCount, issueCount, nameof(IssueCount));
            ErrorCount = issueCount;
            _page?.SetHasPageError(issueCount > 0);
        }

        public void SetWarningCount(int issueCount)
        {
            WarningCount = issueCount;
            _page?.SetHasPageWarning(issueCount > 0);
        }

        public void SetStatus(PageStatus status) => Set(ref _status, status, nameof(Status));

        public void SetStatusMessage(string statusMessage) => Set(ref _statusMessage, statusMessage, nameof(StatusMessage));

        public void SetWarningKeys(IEnumerable<string> warningKeys) => _warningKeys = warningKeys?.ToList() ?? new List<string>();

        public void SetErrorKeys(IEnumerable<string> errorKeys) => _errorKeys = errorKeys?.ToList() ?? new List<string>();

        public void PublishAction(int keyDataModifierKeys, int keyDataKey)
        {
            (_page as BasePage)?.PublishAction((ModifierKeys)keyDataModifierKeys, (Key)keyDataKey);
        }

        /// <summary>
        /// The parameter addresses the page's view model names in its attributes, with how each is named.
        /// </summary>
        public IEnumerable<KeyValuePair<string, RequiresMethodsAttributeType>> GetParameterAddresses()
        {
            var viewModelType = ViewModelType;
            if (viewModelType == null)
            {
                return Enumerable.Empty<KeyValuePair<string, RequiresMethodsAttributeType>>();
            }

            return BaseViewModel.GetAllEssentialAddressStrings(viewModelType, ViewModel)
                .Select(x => new KeyValuePair<string, RequiresMethodsAttributeType>(x, RequiresMethodsAttributeType.StringAddresses))
                .ToList();
        }

        /// <summary>
        /// A page that is shown while suspended has to be resumed when it is shown next.
        /// </summary>
        public void SetForceResumeIfNeeded()
        {
            if (_isSuspended && _page != null)
            {
                ForceResume = true;
            }
        }

        #endregion

        /// <summary>
        /// The type of the page's view model: the one given, else the one the view names.
        /// </summary>
        protected virtual Type ViewModelType => (Attribute.GetCustomAttribute(InstanceType, typeof(PageViewModelTypeAttribute)) as PageViewModelTypeAttribute)?.ViewModelType;

        protected abstract BasePage CreateNewPageInstance();

        /// <summary>
        /// Creates the view model of the page, or null when the view sets its own.
        /// </summary>
        protected virtual BasePageViewModel CreateNewViewModelInstance()
        {
            var type = ViewModelType;
            if (type == null || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }

            return (BasePageViewModel)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Hands the services to the view model before it initialises.
        /// </summary>
        protected virtual void PrepareViewModel(BasePageViewModel viewModel)
        {
            viewModel.LogicRequestDelegate = LogicRequestDelegate;
            viewModel.HostServicesProvider = HostServicesProvider;
            viewModel.TranslationContainer = TranslationContainer;
            viewModel.FullQualifiedHelpPageName = FullQualifiedHelpPageName;
            viewModel.Messenger = Messenger;
        }

        protected virtual void RegisterMessenger()
        {
        }

        protected virtual void DeregisterMessenger()
        {
        }

        private BasePage CreatePage()
        {
            var page = CreateNewPageInstance();
            var viewModel = page.DataContext as BasePageViewModel ?? CreateNewViewModelInstance();
            if (viewModel != null)
            {
                PrepareViewModel(viewModel);
                page.DataContext = viewModel;
                OnViewModelCreated(page, viewModel);
                viewModel.Initialise();
            }

            ContentHeaderRefresh?.Invoke(this, EventArgs.Empty);
            return page;
        }

        /// <summary>
        /// Called once the page has its view model and before the view model initialises.
        /// </summary>
        protected virtual void OnViewModelCreated(BasePage page, BasePageViewModel viewModel)
        {
        }

        public virtual void Dispose()
        {
            Messenger = null;
            (_page?.DataContext as IDisposable)?.Dispose();
            _page = null;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }

    /// <summary>
    /// A page whose view model is the one its view names (<see cref="PageViewModelTypeAttribute"/>) or the view's own.
    /// </summary>
    public class GenericPageLazyLoadingWrapper<TType> : BasePageLazyLoadingWrapper
        where TType : BasePage, new()
    {
        public GenericPageLazyLoadingWrapper(string name, string contextKey, string previousContextKey = null)
            : base(name, contextKey, previousContextKey)
        {
        }

        public override Type InstanceType => typeof(TType);

        protected override BasePage CreateNewPageInstance() => new TType();
    }

    /// <summary>
    /// A page with the given view model type.
    /// </summary>
    public class GenericPageLazyLoadingWrapper<TType, TTypeViewModel> : GenericPageLazyLoadingWrapper<TType>
        where TType : BasePage, new()
        where TTypeViewModel : BasePageViewModel, new()
    {
        public GenericPageLazyLoadingWrapper(string name, string contextKey, string previousContextKey = null)
            : base(name, contextKey, previousContextKey)
        {
        }

        protected override Type ViewModelType => typeof(TTypeViewModel);

        protected override BasePageViewModel CreateNewViewModelInstance() => new TTypeViewModel();
    }

    /// <summary>
    /// A parameterisation page: it shows the parameter group named by its key, for one component where the device has
    /// several (cam tables, touch probes).
    /// </summary>
    public class GenericParameterPageLazyLoadingWrapper<TType> : GenericPageLazyLoadingWrapper<TType>, IParameterPageLazyLoadingWrapper
        where TType : BasePage, new()
    {
        public GenericParameterPageLazyLoadingWrapper(string name, string contextKey, string previousContextKey = null)
            : base(name, contextKey, previousContextKey)
        {
        }

        public ushort? ComponentIndexer { get; private set; }

        public void SetComponentIndexer(ushort? componentIndexer)
        {
            ComponentIndexer = componentIndexer;
            if (componentIndexer.HasValue && ViewModel is ParameterisationPageViewModel viewModel)
            {
                viewModel.SetComponentIndexer(componentIndexer.Value);
            }
        }

        protected override void OnViewModelCreated(BasePage page, BasePageViewModel viewModel)
        {
            (page as ParameterisationPage)?.SetParameterGroup(PageKey);
            if (viewModel is ParameterisationPageViewModel parameterisationPageViewModel)
            {
                parameterisationPageViewModel.ParameterGroupKey = PageKey;
                if (ComponentIndexer.HasValue)
                {
                    parameterisationPageViewModel.SetComponentIndexer(ComponentIndexer.Value);
                }
            }
        }
    }

    /// <summary>
    /// A parameterisation page with the given view model type.
    /// </summary>
    public class GenericParameterPageLazyLoadingWrapper<TType, TTypeViewModel> : GenericParameterPageLazyLoadingWrapper<TType>
        where TType : BasePage, new()
        where TTypeViewModel : BasePageViewModel, new()
    {
        public GenericParameterPageLazyLoadingWrapper(string name, string contextKey, string previousContextKey = null)
            : base(name, contextKey, previousContextKey)
        {
        }

        protected override Type ViewModelType => typeof(TTypeViewModel);

        protected override BasePageViewModel CreateNewViewModelInstance() => new TTypeViewModel();
    }
}
