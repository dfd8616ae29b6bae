/*
 * A base view model for a multi-page assistant: a derived class supplies the pages through
 * CreateAssistantPageViewModels, which Initialize calls on the main thread, and implements Apply
 * and Cancel. The back, next, apply and cancel commands move CurrentAssistantSubPageViewModel
 * through the page collection, and their can-execute checks look at page position and at the
 * target page's IsPageAccessible. Every page switch is queued on one chained task, which suspends
 * the old page and, only while this view model is resumed, initializes and resumes the new one, so
 * transitions run one after another. ResumeAsync and SuspendAsync pass down to the current page
 * and park the messenger while suspended; the messenger is handed to each page that implements
 * INeedMessenger.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.Localization;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.ViewModels;

public abstract class MultiPageAssistantControlViewModel : ViewModelBase, ISuspendableViewModel, INeedMessenger, INeedResolveNeedsMethod, INeedHostDialogService, INeedInitialization
{
    #region Fields

    /// <summary>
    /// Changed only through the AssistantPageViewModels setter, which moves the PropertyChanged
    /// subscriptions from the old pages to the new ones.
    /// </summary>
    private ObservableCollection<AssistantSubPageViewModelBase> _assistantPageViewModels;
    /// <summary>
    /// Updated at once by the property setter, before the queued suspend and resume work for the
    /// switch has run.
    /// </summary>
    private AssistantSubPageViewModelBase _currentAssistantSubPageViewModel;

    /// <summary>
    /// Tail of the chain of page transitions; it starts completed so the first switch runs at once,
    /// each later switch continues from it, and disposal waits on it before disposing the pages.
    /// </summary>
    private Task _runnerTask = Task.CompletedTask;

    /// <summary>
    /// Holds the messenger while suspended: SuspendAsync copies Messenger here before clearing it,
    /// and ResumeAsync puts it back.
    /// </summary>
    private IMessenger _messengerTemp;
    private IMessenger _messenger;

    private RelayCommand _applyCommand;

    private RelayCommand _cancelCommand;
    private RelayCommand _navigateBackCommand;
    private RelayCommand _navigateNextCommand;
    private bool _isCancelingAvailable;

    private bool _isInitialized;

    private string _backButtonText;
    private string _nextButtonText;
    private string _applyButtonText;
    private string _cancelButtonText;
    private string _finishButtonText;
    /// <summary>
    /// Null lets apply availability follow the page position; true or false forces the result of
    /// ApplyCommandCanExecute.
    /// </summary>
    private bool? _canApplyOverride;

    #endregion

    #region Code

    #region Construction and Initialization

    protected MultiPageAssistantControlViewModel()
    {
        NavigateBackCommand = new RelayCommand(OnNavigateBackCommand, NavigateBackCommandCanExecute);
        NavigateNextCommand = new RelayCommand(OnNavigateNextCommand, NavigateNextCommandCanExecute);
        ApplyCommand = new RelayCommand(OnApplyCommand, ApplyCommandCanExecute);
        // No can-execute predicate is given, so cancel never depends on the current page.
        CancelCommand = new RelayCommand(OnCancelCommand);

        IsCancelingAvailable = true;

        BackButtonText = LocalizedTexts.AssistantBottomControlBackText;
        NextButtonText = LocalizedTexts.AssistantBottomControlNextText;
        ApplyButtonText = LocalizedTexts.AssistantBottomControlApplyText;
        FinishButtonText = LocalizedTexts.AssistantBottomControlFinishText;
        CancelButtonText = LocalizedTexts.AssistantBottomControlCancelText;

        // Starting suspended means page switches before the first ResumeAsync only suspend the old
        // page; the new page is initialized and resumed later by ResumeAsync.
        IsSuspended = true;
    }

    public bool? CanApplyOverride
    {
        get => _canApplyOverride;
        set
        {
            if (value == _canApplyOverride)
            {
                return;
            }

            _canApplyOverride = value;
            OnPropertyChanged();
            // ApplyCommandCanExecute reads this value, so the apply button state has to be
            // re-queried after a change.
            ApplyCommand?.InvalidateCanExecuteAsync();
        }
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// <see cref="IMessenger"/> instance.
    /// </summary>
    public IMessenger Messenger
    {
        get => _messenger;
        set
        {
            if (Equals(value, _messenger))
            {
                return;
            }

            // Detaching comes before the field changes so that, in the base implementation, every
            // INeedMessenger page is cleared and then given the new value; assigning null, as
            // SuspendAsync does, leaves the pages without a messenger.
            DeregisterMessenger(_messenger);

            _messenger = value;

            RegisterMessenger(value);

            OnPropertyChanged();
        }
    }

    /// <inheritdoc />
    public Action<object> ResolveNeeds { get; set; }

    /// <summary>
    /// <see cref="IToolHostDialogService" /> instance.
    /// </summary>
    public Func<IToolHostDialogService> HostDialogService { get; set; }

    /// <summary>
    /// The given page view models.
    /// </summary>
    public ObservableCollection<AssistantSubPageViewModelBase> AssistantPageViewModels
    {
        get => _assistantPageViewModels;
        protected set
        {
            if (ReferenceEquals(_assistantPageViewModels, value))
            {
                return;
            }

            // Unsubscribing first keeps the old pages from triggering Invalidate after they are
            // replaced; subscription covers only the items present at assignment, not pages added
            // to the collection later.
            DeregisterAssistantPageViewModels();

            _assistantPageViewModels = value;

            RegisterAssistantPageViewModels();

            // A current page that is missing from the new collection is replaced by its first
            // page, or by null for a null or empty collection; for example, replacing [A, B, C]
            // while B is current with [D, E] makes D current.
            if (_assistantPageViewModels == null ||
                !_assistantPageViewModels.Contains(CurrentAssistantSubPageViewModel))
            {
                NavigateFirst();
            }

            // Both hero flags compare against the last page, which can differ in the new
            // collection.
            OnPropertyChanged(nameof(IsNavigateNextHero));
            OnPropertyChanged(nameof(IsApplyHero));
            OnPropertyChanged();
        }
    }

    private void DeregisterAssistantPageViewModels()
    {
        if (_assistantPageViewModels == null)
        {
            return;
        }

        foreach (var viewModel in _assistantPageViewModels)
        {
            viewModel.PropertyChanged -= AssistantPageViewModelOnPropertyChanged;
        }
    }

    private void RegisterAssistantPageViewModels()
    {
        if (_assistantPageViewModels == null)
        {
            return;
        }

        foreach (var viewModel in _assistantPageViewModels)
        {
            viewModel.PropertyChanged += AssistantPageViewModelOnPropertyChanged;
        }
    }

    /// <summary>
    /// Any property change on any page, such as the next page becoming accessible, re-evaluates
    /// back, next and apply together.
    /// </summary>
    private void AssistantPageViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        Invalidate();
    }

    /// <summary>
    /// Back <see cref="RelayCommand"/> instance.
    /// </summary>
    public RelayCommand NavigateBackCommand
    {
        get => _navigateBackCommand;
        set
        {
            if (Equals(value, _navigateBackCommand))
            {
                return;
            }

            _navigateBackCommand = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Next <see cref="RelayCommand"/> instance.
    /// </summary>
    public RelayCommand NavigateNextCommand
    {
        get => _navigateNextCommand;
        set
        {
            if (Equals(value, _navigateNextCommand))
            {
                return;
            }
            _navigateNextCommand = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Apply <see cref="RelayCommand"/> instance.
    /// </summary>
    public RelayCommand ApplyCommand
    {
        get => _applyCommand;
        set
        {
            if (Equals(value, _applyCommand))
            {
                return;
            }
            _applyCommand = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Cancel <see cref="RelayCommand"/> instance.
    /// </summary>
    public RelayCommand CancelCommand
    {
        get => _cancelCommand;
        private set
        {
            if (Equals(value, _cancelCommand))
            {
                return;
            }
            _cancelCommand = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// If <c>true</c> the cancelling of a <see cref="AssistantSubPageViewModelBase" /> is available.
    /// </summary>
    public bool IsCancelingAvailable
    {
        get => _isCancelingAvailable;
        set
        {
            if (value == _isCancelingAvailable)
            {
                return;
            }
            _isCancelingAvailable = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The current <see cref="AssistantSubPageViewModelBase" />.
    /// </summary>
    public AssistantSubPageViewModelBase CurrentAssistantSubPageViewModel
    {
        get => _currentAssistantSubPageViewModel;
        set
        {
            // Reference equality means assigning the current page again queues no suspend or
            // resume.
            if (ReferenceEquals(_currentAssistantSubPageViewModel, value))
            {
                return;
            }

            // Captured before the field is overwritten, so the queued work suspends the page that
            // was current when this assignment happened.
            var oldCurrentAssistantSubPageViewModel = _currentAssistantSubPageViewModel;

            // The lock keeps two threads assigning at once from both reading the same tail and
            // dropping one transition from the chain.
            lock (this)
            {
                // ContinueWith with an async lambda hands back a Task<Task>; Unwrap makes the chain
                // wait for the whole transition.
                this._runnerTask = this._runnerTask.ContinueWith(async (d) =>
                {
                    if (oldCurrentAssistantSubPageViewModel != null)
                    {
                        await oldCurrentAssistantSubPageViewModel.SuspendAsync().ConfigureAwait(false);
                    }

                    // IsSuspended is read when the transition runs, not when it was queued, so a
                    // resume in between still initializes and resumes the new page.
                    if (this.IsSuspended == false)
                    {
                        await this.InitializePageViewModelIfNeededAsync(value).ConfigureAwait(false);
                        if (value != null)
                        {
                            await value.ResumeAsync().ConfigureAwait(false);
                        }
                    }

                    // The hero flags and command states are refreshed only after the old page is
                    // suspended and the new one resumed.
                    OnPropertyChanged(nameof(IsApplyHero));
                    OnPropertyChanged(nameof(IsNavigateNextHero));
                    Invalidate();
                }).Unwrap();
            }

            // The getter returns the new page right away, even while the old page's SuspendAsync
            // may still be running in the queued task.
            _currentAssistantSubPageViewModel = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Indicates if the next page hero is shown.
    /// </summary>
    public bool IsNavigateNextHero
    {
        // True on every page except the last; for [A, B, C] it is true on A and B and false on C,
        // and false when no page is current.
        get
        {
            if (CurrentAssistantSubPageViewModel == null)
            {
                return false;
            }

            var viewModel = _assistantPageViewModels.LastOrDefault();
            return viewModel != CurrentAssistantSubPageViewModel;
        }
    }

    /// <summary>
    /// Indicates if the apply hero is shown.
    /// </summary>
    public bool IsApplyHero
    {
        // The complement of IsNavigateNextHero while a page is current; both are false when none
        // is.
        get
        {
            if (CurrentAssistantSubPageViewModel == null)
            {
                return false;
            }

            var viewModel = this._assistantPageViewModels.LastOrDefault();
            return viewModel == CurrentAssistantSubPageViewModel;
        }
    }

    /// <summary>
    /// Pages are initialized lazily, the first time they become current while this view model is
    /// resumed; null or already initialized pages are skipped.
    /// </summary>
    private async Task InitializePageViewModelIfNeededAsync(AssistantSubPageViewModelBase assistantSubPageViewModel)
    {
        if (assistantSubPageViewModel == null || assistantSubPageViewModel.IsInitialized)
        {
            return;
        }

        // ResolveNeeds runs before InitializeAsync so the page has its dependencies when it
        // initializes.
        this.ResolveNeeds?.Invoke(assistantSubPageViewModel);

        await assistantSubPageViewModel.InitializeAsync().ConfigureAwait(false);
    }

    #endregion

    #region ISuspendableViewModel

    /// <summary>
    /// <see cref="ISuspendableViewModel.IsSuspended"/> implementation.
    /// </summary>
    public bool IsSuspended { get; private set; }

    /// <inheritdoc />
    public async Task ResumeAsync()
    {
        // A second call while already resumed does nothing, so the current page is not resumed
        // twice.
        if (this.IsSuspended == false)
        {
            return;
        }

        // The flag is cleared before any await, so page switches queued during this resume already
        // initialize and resume their page.
        this.IsSuspended = false;

        // Restores the messenger parked by SuspendAsync; on the first resume nothing is parked,
        // Messenger is assigned to itself and the setter's equality check makes that a no-op.
        this.Messenger = this._messengerTemp ?? this.Messenger;

        // The current page may have been set while suspended and so never initialized.
        await this.InitializePageViewModelIfNeededAsync(this.CurrentAssistantSubPageViewModel).ConfigureAwait(false);

        if (this.CurrentAssistantSubPageViewModel != null)
        {
            await this.CurrentAssistantSubPageViewModel.ResumeAsync().ConfigureAwait(false);
        }

        // Runs only after the current page has finished resuming.
        await PostResumeAsync();
    }

    /// <summary>
    /// Executed after the view model was resumed.
    /// </summary>
    protected virtual Task PostResumeAsync() => Task.CompletedTask;

    /// <inheritdoc />
    public async Task SuspendAsync()
    {
        if (this.IsSuspended)
        {
            return;
        }

        // The flag is set first so that a repeated call returns immediately and transitions queued
        // from now on skip resuming their page.
        this.IsSuspended = true;
        this._messengerTemp = this.Messenger;
        // Clearing through the setter also removes the messenger from every INeedMessenger page.
        this.Messenger = null;

        if (this.CurrentAssistantSubPageViewModel != null)
        {
            await this.CurrentAssistantSubPageViewModel.SuspendAsync().ConfigureAwait(false);
        }

        // Runs only after the current page has finished suspending.
        await PostSuspendAsync();
    }

    /// <summary>
    /// Executed after the view model was suspended.
    /// </summary>
    protected virtual Task PostSuspendAsync() => Task.CompletedTask;

    #endregion

    #region INeedInitialization

    /// <summary>
    /// <see cref="INeedInitialization.IsInitialized" /> implementation.
    /// </summary>
    public bool IsInitialized
    {
        get => _isInitialized;
        private set
        {
            if (value == _isInitialized)
            {
                return;
            }

            _isInitialized = value;

            OnPropertyChanged();
        }
    }

    /// <summary>The back button text.</summary>
    public string BackButtonText
    {
        get => _backButtonText;
        set
        {
            if (value == _backButtonText)
            {
                return;
            }

            _backButtonText = value;

            OnPropertyChanged();
        }
    }

    /// <summary>The next button text.</summary>
    public string NextButtonText
    {
        get => _nextButtonText;
        set
        {
            if (value == _nextButtonText)
            {
                return;
            }

            _nextButtonText = value;

            OnPropertyChanged();
        }
    }

    /// <summary>The apply button text.</summary>
    public string ApplyButtonText
    {
        get => _applyButtonText;
        set
        {
            if (value == _applyButtonText)
            {
                return;
            }

            _applyButtonText = value;

            OnPropertyChanged();
        }
    }

    /// <summary>The finish button text.</summary>
    public string FinishButtonText
    {
        get => _finishButtonText;
        set
        {
            if (value == _finishButtonText)
            {
                return;
            }

            _finishButtonText = value;

            OnPropertyChanged();
        }
    }

    /// <summary>The cancel button text.</summary>
    public string CancelButtonText
    {
        get => _cancelButtonText;
        set
        {
            if (value == _cancelButtonText)
            {
                return;
            }

            _cancelButtonText = value;

            OnPropertyChanged();
        }
    }

    /// <inheritdoc />
    public virtual void Initialize()
    {
        // Initialization runs once; later calls return without creating pages again.
        if (IsInitialized == true)
        {
            return;
        }

        ApplicationDispatcher.InvokeOnMainThread(() =>
        {
            // Assigning the pages through the setter also subscribes to them and moves to the
            // first page.
            AssistantPageViewModels = CreateAssistantPageViewModels();
        });

        // Set after the dispatch call returns.
        IsInitialized = true;
    }

    #endregion

    #region Command methods

    private void OnNavigateBackCommand(object dataContext)
    {
        NavigateBack();
    }

    private void OnNavigateNextCommand(object dataContext)
    {
        NavigateNext();
    }

    /// <summary>
    /// Will be called if the apply button was pressed.
    /// </summary>
    /// <param name="dataContext"></param>
    private void OnApplyCommand(object dataContext)
    {
        // The task from HideOverlayPageAsync is not awaited, so Apply runs without waiting for the
        // overlay to hide.
        HostDialogService?.Invoke()?.HideOverlayPageAsync();

        // Order matters: Apply sees the pages as the user left them, Reset then clears their
        // validation state and warnings, and NavigateFirst prepares the assistant for its next
        // use.
        Apply();

        Reset();

        NavigateFirst();
    }

    /// <summary>
    /// Will be called when the cancel button was pressed.
    /// </summary>
    /// <param name="dataContext"></param>
    private void OnCancelCommand(object dataContext)
    {
        // Same sequence as apply, with Cancel in place of Apply.
        HostDialogService?.Invoke()?.HideOverlayPageAsync();

        Cancel();

        Reset();

        NavigateFirst();
    }

    /// <summary>
    /// Determines if the <see cref="NavigateBackCommand"/> can be executed.
    /// </summary>
    /// <returns></returns>
    protected virtual bool NavigateBackCommandCanExecute()
    {
        if (AssistantPageViewModels == null)
        {
            return false;
        }

        // IndexOf gives -1 when no page is current or the current page is not in the collection,
        // so both -1 and 0 disable back; at index 2 the result is page 1's IsPageAccessible.
        var currentIndex = AssistantPageViewModels.IndexOf(CurrentAssistantSubPageViewModel);
        if (currentIndex < 1)
        {
            return false;
        }

        var previousIndex = currentIndex - 1;
        return
            previousIndex < AssistantPageViewModels.Count &&
            AssistantPageViewModels[previousIndex].IsPageAccessible;
    }

    /// <summary>
    /// Determines if the <see cref="NavigateNextCommand"/> can be executed.
    /// </summary>
    /// <returns></returns>
    protected virtual bool NavigateNextCommandCanExecute()
    {
        if (AssistantPageViewModels == null)
        {
            return false;
        }

        // A current page not in the collection gives -1, so the first page is checked; for [A, B,
        // C] with B current, C.IsPageAccessible decides, and with C current the next index 3 is
        // not below 3, giving false.
        var currentIndex = this.AssistantPageViewModels.IndexOf(this.CurrentAssistantSubPageViewModel);
        var nextIndex = currentIndex + 1;
        return
            nextIndex < AssistantPageViewModels.Count &&
            AssistantPageViewModels[nextIndex].IsPageAccessible;
    }

    /// <summary>
    /// Determines if the <see cref="ApplyCommand"/> can be executed.
    /// </summary>
    /// <returns></returns>
    protected virtual bool ApplyCommandCanExecute()
        => this.CanApplyOverride ?? this.CurrentAssistantSubPageViewModel == this.AssistantPageViewModels?.LastOrDefault();

    #endregion Command methods

    #region Overridable

    /// <summary>
    /// Call this method within the <see cref="DeregisterMessenger"/> in your implemented <see cref="MultiPageAssistantControlViewModel"/>.
    /// </summary>
    /// <param name="messenger">The old messenger instance.</param>
    protected virtual void DeregisterMessenger(IMessenger messenger)
    {
        // The base version ignores its argument and clears the messenger on each page that
        // implements INeedMessenger.
        if (this.AssistantPageViewModels == null)
        {
            return;
        }

        foreach (var assistantSubPageViewModel in this.AssistantPageViewModels)
        {
            if (assistantSubPageViewModel is INeedMessenger needMessenger)
            {
                needMessenger.Messenger = null;
            }
        }
    }

    /// <summary>
    /// Call this method within the <see cref="RegisterMessenger"/> in your implemented <see cref="MultiPageAssistantControlViewModel"/>.
    /// </summary>
    /// <param name="messenger">The new messenger instance.</param>
    protected virtual void RegisterMessenger(IMessenger messenger)
    {
        if (this.AssistantPageViewModels == null)
        {
            return;
        }

        // Each INeedMessenger page gets the new messenger, which can be null.
        foreach (var assistantSubPageViewModel in this.AssistantPageViewModels)
        {
            if (assistantSubPageViewModel is INeedMessenger needMessenger)
            {
                needMessenger.Messenger = messenger;
            }
        }
    }

    /// <summary>
    /// Executed when the <see cref="MultiPageAssistantControlViewModel"/> has to be set in the correct reset state.
    /// This is executed when apply or cancel was pressed.
    /// </summary>
    protected virtual void Reset()
    {
        // Each page loses its validity indicator and gets an empty warnings array rather than
        // null.
        foreach (var assistantSubPageViewModel in this.AssistantPageViewModels)
        {
            assistantSubPageViewModel.IsValidVisible = false;
            assistantSubPageViewModel.Warnings = Array.Empty<string>();
        }
    }

    #endregion Overridable

    #region Protected

    /// <summary>
    /// Creates your derived <see cref="AssistantSubPageViewModelBase"/> instances.
    /// </summary>
    /// <returns>The <see cref="AssistantSubPageViewModelBase"/> instances.</returns>
    protected abstract ObservableCollection<AssistantSubPageViewModelBase> CreateAssistantPageViewModels();

    /// <summary>
    /// Executed when an apply is happening.
    /// </summary>
    protected abstract void Apply();

    /// <summary>
    /// Executed when a cancel is happening.
    /// </summary>
    protected abstract void Cancel();

    /// <summary>
    /// Call this method to navigate to the first page.
    /// </summary>
    protected void NavigateFirst()
    {
        if (this.IsDisposed)
        {
            return;
        }

        // Goes through the property setter, so the switch is queued like any other; a null or
        // empty collection leaves no current page.
        CurrentAssistantSubPageViewModel = _assistantPageViewModels?.FirstOrDefault();
    }

    /// <summary>
    /// Call this method to navigate to the last page.
    /// </summary>
    protected void NavigateLast()
    {
        if (this.IsDisposed)
        {
            return;
        }

        // A null or empty collection leaves no current page.
        CurrentAssistantSubPageViewModel = _assistantPageViewModels?.LastOrDefault();
    }

    /// <summary>
    /// Invalidates all commands which are executed on clicking.
    /// </summary>
    protected virtual void Invalidate()
    {
        // The task returned by each call is not awaited; each command re-queries its can-execute
        // method.
        NavigateBackCommand?.InvalidateCanExecuteAsync();
        NavigateNextCommand?.InvalidateCanExecuteAsync();
        ApplyCommand?.InvalidateCanExecuteAsync();
    }

    /// <summary>
    /// Call this method to navigate to previous page.
    /// </summary>
    protected virtual void NavigateBack()
    {
        if (this.IsDisposed)
        {
            return;
        }

        if (this.AssistantPageViewModels == null)
        {
            return;
        }

        var currentIndex = this.AssistantPageViewModels.IndexOf(this.CurrentAssistantSubPageViewModel);
        // Nothing happens on the first page or when the current page is not in the collection
        // (index -1).
        if (currentIndex <= 0)
        {
            return;
        }

        // IsPageAccessible is not checked here; only NavigateBackCommandCanExecute checks it.
        this.CurrentAssistantSubPageViewModel = this.AssistantPageViewModels[currentIndex - 1];
        Invalidate();
    }

    /// <summary>
    /// Call this method to navigate to the next page.
    /// </summary>
    protected virtual void NavigateNext()
    {
        if (this.IsDisposed)
        {
            return;
        }

        if (this.AssistantPageViewModels == null)
        {
            return;
        }

        var currentIndex = this.AssistantPageViewModels.IndexOf(this.CurrentAssistantSubPageViewModel);
        // On the last page nothing happens; for three pages, index 2 returns, while a current page
        // not in the collection (-1) moves to index 0, and an empty collection returns because -1
        // is not below -1.
        if (currentIndex >= this._assistantPageViewModels.Count - 1)
        {
            return;
        }

        // IsPageAccessible is checked only by NavigateNextCommandCanExecute, not here.
        this.CurrentAssistantSubPageViewModel = this.AssistantPageViewModels[currentIndex + 1];
    }

    /// <summary>
    /// Call this method to navigate to a specific page.
    /// </summary>
    /// <param name="specificSubPage">The <see cref="AssistantSubPageViewModelBase"/>.</param>
    protected void NavigateTo(AssistantSubPageViewModelBase specificSubPage)
    {
        if (this.IsDisposed)
        {
            return;
        }

        if (this.AssistantPageViewModels == null)
        {
            return;
        }

        // Pages outside the collection are ignored; accessibility of the target is not checked.
        if (!this.AssistantPageViewModels.Contains(specificSubPage))
        {
            return;
        }

        this.CurrentAssistantSubPageViewModel = specificSubPage;
    }

    #endregion Protected

    #region IDispose

    protected override void DisposeManaged()
    {
        base.DisposeManaged();

        // Clearing the commands raises PropertyChanged, so bound buttons lose their commands.
        this.ApplyCommand = null;
        this.CancelCommand = null;
        this.NavigateBackCommand = null;
        this.NavigateNextCommand = null;

        // Queues a last transition that suspends the page that was current, without resuming
        // anything.
        this.CurrentAssistantSubPageViewModel = null;

        if (this.AssistantPageViewModels == null)
        {
            return;
        }

        // Chained on the task that already holds the suspend queued above, so pages are disposed
        // only after it finishes; the collection is read when the continuation runs, and the
        // returned task is not kept.
        this._runnerTask.ContinueWith(_ =>
        {
            foreach (var assistantSubPageViewModel in this.AssistantPageViewModels)
            {
                assistantSubPageViewModel.Dispose();
            }
        });
    }

    #endregion IDispose

    #endregion Code
}
