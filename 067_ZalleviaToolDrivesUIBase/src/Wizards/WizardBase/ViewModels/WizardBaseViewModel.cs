/*
 * Runs a multi-page wizard in which Pages holds the page view models and WizardHeaderViewModels
 * the matching headers, with one index selecting both, so header i must belong to page i. Every
 * move between pages, whether by the Back and Next commands, by selecting a header or by the
 * protected Navigate methods, follows the same steps. It suspends the current page, changes the
 * index, initialises the new page on its first visit and resumes it, then raises change
 * notifications and re-queries command availability. Resume, suspend and data-model notifications
 * reach only the current page, while every page receives the Messenger and TranslationContainer.
 * Apply and Cancel both hide the overlay, return to the first page and suspend the wizard.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels
{
    public abstract class WizardBaseViewModel : ParameterisationPageViewModel
    {
        private RelayCommand _navigateBackCommand;
        private RelayCommand _navigateNextCommand;
        private RelayCommand _applyCommand;
        private RelayCommand _cancelCommand;
        /// <summary>
        /// This is the shared index into both _pages and WizardHeaderViewModels. It becomes -1
        /// after NavigateLast on an empty page list, and in that case CurrentPage and
        /// SelectedWizardHeaderViewModel both return null.
        /// </summary>
        private int _currentPageIndex;
        private ObservableCollection<WizardHeaderViewModel> _wizardHeaderViewModels;
        private List<WizardBasePageViewModel> _pages;
        private string _backButtonText;
        private string _nextButtonText;
        private string _applyButtonText;
        private string _cancelButtonText;
        private bool _isCancelingAvailable;
        /// <summary>
        /// These defaults are copied into the button texts once, in the constructor, so changing
        /// them afterwards does not update the buttons, and Reset does not restore them.
        /// </summary>
        protected string BackButtonDefaultText = Localisation.Translation.WizardBaseViewModelBackText;
        protected string NextButtonDefaultText = Localisation.Translation.WizardBaseViewModelNextText;
        protected string ApplyButtonDefaultText = Localisation.Translation.WizardBaseViewModelApplyText;
        protected string CancelButtonDefaultText = Localisation.Translation.WizardBaseViewModelCancelText;

        public WizardBaseViewModel()
        {
            NavigateBackCommand = new RelayCommand(OnNavigateBackCommand, NavigateBackCommandCanExecute);
            NavigateNextCommand = new RelayCommand(OnNavigateNextCommand, NavigateNextCommandCanExecute);
            ApplyCommand = new RelayCommand(OnApplyCommand, ApplyCommandCanExecute);
            CancelCommand = new RelayCommand(OnCancelCommand, null);

            BackButtonText = BackButtonDefaultText;
            NextButtonText = NextButtonDefaultText;
            ApplyButtonText = ApplyButtonDefaultText;
            CancelButtonText = CancelButtonDefaultText;
            IsCancelingAvailable = true;

            _currentPageIndex = 0;

            // Pages can only be assigned through its property, so at this point it may still be
            // null. CurrentPage then returns null and these calls do nothing, which leaves
            // initialisation to InitialiseViewModel, ResumeAsync or navigation.
            InitialiseCurrentPageViewModelIfNeeded();
            CurrentPage?.ResumeBase();

            // Subscribes to its own notifications so that a later TranslationContainer change is
            // forwarded to every page.
            PropertyChanged += WizardBaseViewModel_PropertyChanged;
        }

        private void InitialiseCurrentPageViewModelIfNeeded()
        {
            // Runs at most once per page, guarded by InitialiseExecuted. The delegate and the
            // services provider are handed over first so that they are in place while the page's
            // Initialise runs.
            if (CurrentPage != null && !CurrentPage.InitialiseExecuted)
            {
                CurrentPage.LogicRequestDelegate = LogicRequestDelegate;
                CurrentPage.HostServicesProvider = HostServicesProvider;
                CurrentPage.Initialise();
            }
        }

        public ObservableCollection<WizardHeaderViewModel> WizardHeaderViewModels
        {
            get => _wizardHeaderViewModels;
            protected set
            {
                _wizardHeaderViewModels = value;
                OnPropertyChanged();
            }
        }

        public List<WizardBasePageViewModel> Pages
        {
            get => _pages;
            protected set
            {
                _pages = value;
                OnPropertyChanged();
            }
        }


        public RelayCommand NavigateBackCommand
        {
            get => _navigateBackCommand;

            set => _navigateBackCommand = value;
        }

        public RelayCommand NavigateNextCommand
        {
            get => _navigateNextCommand;

            set => _navigateNextCommand = value;
        }

        public RelayCommand ApplyCommand
        {
            get => _applyCommand;

            set => _applyCommand = value;
        }

        public RelayCommand CancelCommand
        {
            get => _cancelCommand;
            set => _cancelCommand = value;
        }

        public bool IsCancelingAvailable
        {
            get => _isCancelingAvailable;
            set => _isCancelingAvailable = value;
        }

        public WizardBasePageViewModel CurrentPage
        {
            get
            {
                // If _pages is null, _pages?.Count is a null int?, the lifted comparison is false
                // and null is returned. An out-of-range index, such as index 3 with three pages,
                // also returns null.
                if (_currentPageIndex >= 0 && _currentPageIndex < _pages?.Count)
                    return _pages[_currentPageIndex];
                else
                    return null;
            }
        }

        /// <summary>
        /// With three pages, index 0 or 1 makes Next the highlighted action and index 2 highlights
        /// Apply instead. Both flags need Pages to be set before they are queried.
        /// </summary>
        public bool IsNavigateNextHero
        {
            get
            {
                return _currentPageIndex < _pages.Count - 1;
            }
        }

        public bool IsApplyHero
        {
            get
            {
                return _currentPageIndex == _pages.Count - 1;
            }
        }

        public WizardHeaderViewModel SelectedWizardHeaderViewModel
        {
            get
            {
                if (WizardHeaderViewModels != null && _currentPageIndex >= 0 && _currentPageIndex < WizardHeaderViewModels.Count)
                    return WizardHeaderViewModels[_currentPageIndex];
                return null;
            }

            set
            {
                // The outgoing page is always suspended first. If value is null or not in the
                // list, or there are no headers, the index stays the same and that same page is
                // resumed again.
                CurrentPage?.SuspendBase();

                if (WizardHeaderViewModels != null && WizardHeaderViewModels.IndexOf(value) >= 0)
                    _currentPageIndex = WizardHeaderViewModels.IndexOf(value);

                InitialiseCurrentPageViewModelIfNeeded();
                CurrentPage?.ResumeBase();

                // Header and page follow the same index, so CurrentPage and both highlight flags
                // are announced again, and Invalidate re-queries the commands that depend on the
                // index.
                OnPropertyChanged(nameof(CurrentPage));
                OnPropertyChanged(nameof(IsApplyHero));
                OnPropertyChanged(nameof(IsNavigateNextHero));
                OnPropertyChanged(nameof(SelectedWizardHeaderViewModel));

                Invalidate();
            }
        }

        public string BackButtonText
        {
            get => _backButtonText;
            set
            {
                _backButtonText = value;
                OnPropertyChanged();
            }
        }

        public string NextButtonText
        {
            get => _nextButtonText;
            set
            {
                _nextButtonText = value;
                OnPropertyChanged();
            }
        }

        public string ApplyButtonText
        {
            get => _applyButtonText;
            set
            {
                _applyButtonText = value;
                OnPropertyChanged();
            }
        }

        public string CancelButtonText
        {
            get => _cancelButtonText;
            set
            {
                _cancelButtonText = value;
                OnPropertyChanged();
            }
        }

        public int CurrentPageIndex
        {
            get
            {
                return _currentPageIndex;
            }
        }

        /// <summary>
        /// Only the current page is resumed, after being initialised if needed; the other pages
        /// stay suspended until they are navigated to.
        /// </summary>
        protected override void ResumeAsync()
        {
            InitialiseCurrentPageViewModelIfNeeded();
            CurrentPage?.ResumeBase();
        }

        protected override void SuspendAsync()
        {
            CurrentPage?.SuspendBase();
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Data-model and role changes are forwarded to the current page only, so a page that is
        /// not shown receives none of them.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {
            CurrentPage?.DeviceDataModelChangedBase();
        }

        protected override void InternalDataModelChanged()
        {
            CurrentPage?.InternalDataModelChangedBase();
        }

        protected override void ActiveRoleChanged()
        {
            CurrentPage?.ActiveRoleChangedBase();
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void InitialiseViewModel()
        {
            InitialiseCurrentPageViewModelIfNeeded();
            base.InitialiseViewModel();
        }

        protected virtual void OnNavigateBackCommand(object dataContext)
        {
            NavigateBack();
        }


        protected virtual void OnNavigateNextCommand(object dataContext)
        {
            NavigateNext();
        }

        /// <summary>
        /// Apply and Cancel run the same steps: hide the overlay, clear the header marks and return
        /// to the first page, then suspend the wizard itself.
        /// </summary>
        protected virtual void OnApplyCommand(object dataContext)
        {
            HostDialogService?.HideOverlayPageAsync();
            Reset();
            SuspendBase();
        }

        protected virtual void OnCancelCommand(object dataContext)
        {
            HostDialogService?.HideOverlayPageAsync();
            Reset();
            SuspendBase();
        }

        /// <summary>
        /// Back is allowed only from index 1 upward and only if the previous header is enabled. For
        /// example, index 2 returns WizardHeaderViewModels[1].IsEnabled and index 0 returns false.
        /// </summary>
        protected virtual bool NavigateBackCommandCanExecute()
        {
            if (_currentPageIndex >= 1)
            {
                if (_currentPageIndex - 1 < WizardHeaderViewModels.Count)
                {
                    return WizardHeaderViewModels[_currentPageIndex - 1].IsEnabled;
                }
            }
            return false;
        }

        /// <summary>
        /// The bound here is the header count, not the page count. With three headers, index 1
        /// returns WizardHeaderViewModels[2].IsEnabled and index 2 returns false.
        /// </summary>
        protected virtual bool NavigateNextCommandCanExecute()
        {
            if (_currentPageIndex + 1 < WizardHeaderViewModels.Count)
            {
                return WizardHeaderViewModels[_currentPageIndex + 1].IsEnabled;
            }
            return false;
        }

        protected virtual bool ApplyCommandCanExecute()
        {
            // Apply is available only on the last page, which matches IsApplyHero.
            return _currentPageIndex == _pages.Count - 1;
        }

        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            // Every page, not just the current one, receives the wizard's Messenger.
            _pages?.ForEach(item => { item.Messenger = Messenger; });
        }

        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();
        }

        protected virtual void Reset()
        {
            // Clears the validity and warning marks on all headers before returning to the first
            // page. Each pass iterates a ToList snapshot rather than the observable collection
            // itself.
            WizardHeaderViewModels?.ToList()?.ForEach(item => item.IsValid = true);
            WizardHeaderViewModels?.ToList()?.ForEach(item => item.IsValidVisible = false);
            WizardHeaderViewModels?.ToList()?.ForEach(item => item.HasWarning = false);
            NavigateFirst();
        }

        /// <summary>
        /// Command availability depends on the index and on the headers' IsEnabled flags, so it
        /// must be re-queried after every navigation.
        /// </summary>
        protected virtual void Invalidate()
        {
            NavigateBackCommand?.InvalidateCanExecute();
            NavigateNextCommand?.InvalidateCanExecute();
            ApplyCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// Every Navigate method keeps the order used by the header setter: suspend the old page,
        /// move the index, initialise and resume the new page, then notify and invalidate.
        /// </summary>
        protected void NavigateFirst()
        {
            CurrentPage?.SuspendBase();

            _currentPageIndex = 0;

            InitialiseCurrentPageViewModelIfNeeded();
            CurrentPage?.ResumeBase();

            OnPropertyChanged(nameof(SelectedWizardHeaderViewModel));
            OnPropertyChanged(nameof(CurrentPage));
            OnPropertyChanged(nameof(IsApplyHero));
            OnPropertyChanged(nameof(IsNavigateNextHero));

            Invalidate();
        }

        protected void NavigateBack()
        {
            CurrentPage?.SuspendBase();

            // The index is clamped at 0, so Back on the first page leaves it unchanged and resumes
            // that same page again.
            if (_currentPageIndex > 0)
                _currentPageIndex--;

            InitialiseCurrentPageViewModelIfNeeded();
            CurrentPage?.ResumeBase();

            OnPropertyChanged(nameof(SelectedWizardHeaderViewModel));
            OnPropertyChanged(nameof(CurrentPage));
            OnPropertyChanged(nameof(IsApplyHero));
            OnPropertyChanged(nameof(IsNavigateNextHero));

            Invalidate();
        }

        protected void NavigateNext()
        {
            CurrentPage?.SuspendBase();

            // The index is clamped at the last page, so with three pages index 2 stays 2.
            if (_currentPageIndex < _pages.Count - 1)
                _currentPageIndex++;

            InitialiseCurrentPageViewModelIfNeeded();
            CurrentPage?.ResumeBase();

            OnPropertyChanged(nameof(SelectedWizardHeaderViewModel));
            OnPropertyChanged(nameof(CurrentPage));
            OnPropertyChanged(nameof(IsApplyHero));
            OnPropertyChanged(nameof(IsNavigateNextHero));

            Invalidate();
        }

        protected void NavigateLast()
        {
            CurrentPage?.SuspendBase();

            // With an empty page list this sets the index to -1, so CurrentPage is null and no
            // page is resumed.
            _currentPageIndex = _pages.Count - 1;

            InitialiseCurrentPageViewModelIfNeeded();
            CurrentPage?.ResumeBase();

            OnPropertyChanged(nameof(SelectedWizardHeaderViewModel));
            OnPropertyChanged(nameof(CurrentPage));
            OnPropertyChanged(nameof(IsApplyHero));
            OnPropertyChanged(nameof(IsNavigateNextHero));

            Invalidate();
        }

        protected void NavigateTo(WizardBasePageViewModel specificPage)
        {
            CurrentPage?.SuspendBase();

            // A page that is not in the list, including null, makes IndexOf return -1, and the
            // wizard then falls back to the first page.
            _currentPageIndex = _pages.IndexOf(specificPage);
            if (_currentPageIndex == -1)
            {
                _currentPageIndex = 0;
            }

            InitialiseCurrentPageViewModelIfNeeded();
            CurrentPage?.ResumeBase();

            OnPropertyChanged(nameof(SelectedWizardHeaderViewModel));
            OnPropertyChanged(nameof(CurrentPage));
            OnPropertyChanged(nameof(IsApplyHero));
            OnPropertyChanged(nameof(IsNavigateNextHero));

            Invalidate();
        }

        private void WizardBaseViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Translations are pushed to all pages, not only the current one, whenever this
            // wizard's TranslationContainer changes.
            if (e.PropertyName == nameof(TranslationContainer))
            {
                _pages?.ForEach(item => { item.TranslationContainer = TranslationContainer; });
            }
        }
    }
}
