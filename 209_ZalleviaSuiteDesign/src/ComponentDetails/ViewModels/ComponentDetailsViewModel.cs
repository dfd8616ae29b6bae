/*
 * Drives a component details page: a header with image, title and subtitle, plus a hosted function
 * view model managed through FunctionHostBase. Init stores the first function and shows it; later
 * navigation either goes one step back along PreviousFunctionViewModel or returns to that first
 * function after resetting it. GoForward is cleared while a back or home navigation runs, and
 * focus after a switch goes to a list function or else to the back button when AutoFocus is set.
 * Dispose detaches the handlers the host placed on the current function.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using System.Windows.Media.Imaging;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    public class ComponentDetailsViewModel : FunctionHostBase, IDisposable
    {
        private IFunctionViewModel _initialFunctionViewModel;
        private BitmapSource _image;
        private string _title;
        private string _subtitle;
        private bool _autoFocus;
        private bool _goForward;

        /// <summary>
        /// Back navigation runs asynchronously without being awaited, with exceptions routed to
        /// ApplyExceptionHandler; home navigation runs synchronously.
        /// </summary>
        public ComponentDetailsViewModel()
        {
            NavigateToPreviousFunction = new RelayCommand(o => NavigateToPreviousFunctionActionAsync().ApplyExceptionHandler());
            NavigateToInitialFunction = new RelayCommand(o => NavigateToInitialFunctionAction());
            BackButtonAutomationId = HomeAutomationIds.NavigateBackButtonId;
            GoForward = true;
        }

        /// <summary>
        /// Must run before NavigateToInitialFunction or Reset is used, since both rely on the
        /// stored initial function. SetContent blocks until the switch completes, and with no prior
        /// content the function is also recorded as InitialFunctionViewModelBase.
        /// </summary>
        public void Init(BitmapSource image, IFunctionViewModel mainFunctionViewModel, string title, string subtitle)
        {
            Image = image;
            Subtitle = subtitle;
            Title = title;
            _initialFunctionViewModel = mainFunctionViewModel;
            SetContent(_initialFunctionViewModel);
        }

        /// <summary>
        /// Updates only the header and the focus behaviour; the hosted function is left as it is.
        /// </summary>
        public void RefreshData(BitmapSource image, string title, string subtitle, bool autoFocus = true)
        {
            Image = image;
            Subtitle = subtitle;
            Title = title;
            AutoFocus = autoFocus;
        }

        #region Public Properties
        public bool AutoFocus
        {
            get { return _autoFocus; }
            private set { SetProperty(ref _autoFocus, value); }
        }

        public BitmapSource Image
        {
            get { return _image; }
            private set { SetProperty(ref _image, value); }
        }

        public string Title
        {
            get { return _title; }
            private set { SetProperty(ref _title, value); }
        }

        public string Subtitle
        {
            get { return _subtitle; }
            private set { SetProperty(ref _subtitle, value); }
        }

        /// <summary>
        /// Both titles are computed from the current function, so they are re-announced whenever it
        /// changes.
        /// </summary>
        protected override void OnCurrentFunctionViewModelChanged(IFunctionViewModel oldVm, IFunctionViewModel newVm)
        {
            OnPropertyChanged(nameof(CurrentFunctionViewModelTitle));
            OnPropertyChanged(nameof(PreviousFunctionTitle));
        }

        public ICommand NavigateToPreviousFunction { get; }
        public ICommand NavigateToInitialFunction { get; }
        public string BackButtonAutomationId { get;}

        #endregion

        #region Public Command Methods
        public string CurrentFunctionViewModelTitle => CurrentFunctionViewModel?.Title;

        /// <summary>
        /// GoForward stays false until the await finishes, so the whole switch happens with it
        /// cleared. A previous list item is re-activated through its own ActivateCommand instead of
        /// being shown directly; with no previous function nothing switches.
        /// </summary>
        private async Task NavigateToPreviousFunctionActionAsync()
        {
            GoForward = false;
            if (CurrentFunctionViewModel?.PreviousFunctionViewModel != null)
            {
                if (CurrentFunctionViewModel.PreviousFunctionViewModel is BaseListItemFunctionViewModel)
                {
                    ((BaseListItemFunctionViewModel) CurrentFunctionViewModel.PreviousFunctionViewModel).ActivateCommand.Execute(null);
                }
                else
                {
                    await SetContentAsync(CurrentFunctionViewModel.PreviousFunctionViewModel);
                }
            }
            GoForward = true;
        }

        /// <summary>
        /// Reset runs on the initial function before it is shown, and SetContent blocks, so
        /// GoForward is restored only after the switch. If the initial function is already current,
        /// SetContentAsync returns early and only the reset takes effect.
        /// </summary>
        private void NavigateToInitialFunctionAction()
        {
            GoForward = false;
            _initialFunctionViewModel.Reset();
            SetContent(_initialFunctionViewModel);
            GoForward = true;
        }
        #endregion

        #region Public Read-Only-Properties

        /// <summary>
        /// E.g. a previous function titled "Documents" gives "&lt; Documents"; with no previous
        /// function the text is empty.
        /// </summary>
        public string PreviousFunctionTitle => (CurrentFunctionViewModel?.PreviousFunctionViewModel != null) ? "< " + CurrentFunctionViewModel.PreviousFunctionViewModel.Title : string.Empty;

        #endregion

        /// <summary>
        /// Does nothing when AutoFocus is false; a list function takes focus itself, any other
        /// content sends focus to the back button.
        /// </summary>
        public override void SetFocus()
        {
            if (AutoFocus)
            {
                (CurrentFunctionViewModel as ListFunctionViewModel)?.SetFocus();
                if (!(CurrentFunctionViewModel is ListFunctionViewModel))
                {
                    FocusToBackButton();
                }
            }
        }

        /// <summary>
        /// Returns to the initial function without moving focus; when that function is a list with
        /// items, its first item is preselected.
        /// </summary>
        public void Reset()
        {
            InternalGoToInitFunction(false);
        }

        public bool GoForward
        {
            get { return _goForward; }
            set { SetProperty(ref _goForward, value); }
        }

        protected override IFunctionViewModel GetInitialFunctionViewModel()
        {
            return _initialFunctionViewModel;
        }

        #region Dispose

        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the current function carries this host's handlers, because SetContentAsync detaches
        /// them from the old content on each switch.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (CurrentFunctionViewModel != null)
            {
                var haveAdditionalCommand = CurrentFunctionViewModel as IHaveAdditionalCommand;
                if (haveAdditionalCommand != null)
                {
                    haveAdditionalCommand.AdditionalCommandEnabledChanged -= AdditionalCommandEnabledChanged;
                    haveAdditionalCommand.AdditionalCommandsChanged -= SetAdditionalCommands;
                }
                CurrentFunctionViewModel.PropertyChanged -= CurrentFunctionViewModelPropertyChanged;
            }
        }

        #endregion
    }
}
