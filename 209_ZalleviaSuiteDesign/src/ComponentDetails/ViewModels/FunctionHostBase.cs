/*
 * Hosts one function view model at a time and mirrors its state into bindable properties for the
 * view. SetContentAsync performs a switch: it deactivates and unsubscribes the old content, makes
 * the new content current, activates it, subscribes to its additional-command events and
 * optionally requests focus. While a function is current, the host listens to its PropertyChanged
 * to keep CommandButtonSettings in step, and to its AdditionalCommandsChanged and
 * AdditionalCommandEnabledChanged events to keep the extra buttons in step. Focus requests are
 * short true-then-false pulses of bool properties posted to the dispatcher of the thread that
 * created the host.
 */
using System;
using Zallevia.ToolSuite.SDK;
using System.ComponentModel;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK.Threading;
using System.Windows.Threading;
using System.Collections.Generic;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    public class FunctionHostBase : BindableBase, IFunctionHost
    {
        /// <summary>
        /// Captured when the host is constructed; content switches and focus pulses are marshalled
        /// back to this thread.
        /// </summary>
        protected readonly UIContext UIContext = UIContext.FromCurrentThread();
        /// <summary>
        /// Records the first content shown, and is refreshed from GetInitialFunctionViewModel when
        /// returning to the initial function.
        /// </summary>
        protected IFunctionViewModel InitialFunctionViewModelBase;
        /// <summary>
        /// Backing field of CommandButtonSettings, holding the current function's button settings.
        /// </summary>
        protected CommandButtonSettings CommandButtonSettingsBase;
        private IFunctionViewModel _currentFunctionViewModel;
        private bool _setFocusToBackButton;
        private bool _setFocusToHeroButton;
        private bool _isAdditionalCommandEnabled;
        private IList<CommandButtonSettingsBase> _additionalCommands;


        #region Commands
        public CommandButtonSettings CommandButtonSettings
        {
            get { return CommandButtonSettingsBase; }
            set { SetProperty(ref CommandButtonSettingsBase, value); }
        }

        public IList<CommandButtonSettingsBase> AdditionalCommands
        {
            get { return _additionalCommands; }
            set
            {
                // IsAdditionalCommandAvailable depends on this list, so it is re-announced only
                // when the reference actually changes.
                if (SetProperty(ref _additionalCommands, value))
                {
                    OnPropertyChanged(nameof(IsAdditionalCommandAvailable));
                }
            }
        }

        #endregion

        public IFunctionViewModel CurrentFunctionViewModel
        {
            get
            {
                return _currentFunctionViewModel;
            }
            protected set
            {
                // The PropertyChanged handler moves from the old function to the new one;
                // assigning the same instance detaches and re-attaches it, so exactly one
                // subscription remains. The hook runs only on a real change.
                var oldValue = _currentFunctionViewModel;
                if (_currentFunctionViewModel != null)
                {
                    _currentFunctionViewModel.PropertyChanged -= CurrentFunctionViewModelPropertyChanged;
                }
                var changed = SetProperty(ref _currentFunctionViewModel, value);
                if (_currentFunctionViewModel != null)
                {
                    _currentFunctionViewModel.PropertyChanged += CurrentFunctionViewModelPropertyChanged;
                }
                if (changed)
                {
                    this.OnCurrentFunctionViewModelChanged(oldValue, _currentFunctionViewModel);
                }
            }
        }

        protected virtual void OnCurrentFunctionViewModelChanged(IFunctionViewModel oldVm, IFunctionViewModel newVm)
        {

        }
        /// <summary>
        /// False for both a null list and an empty one.
        /// </summary>
        public bool IsAdditionalCommandAvailable => _additionalCommands != null && _additionalCommands.Count != 0;

        public bool IsAdditionalCommandEnabled
        {
            get { return _isAdditionalCommandEnabled; }
            set { SetProperty(ref _isAdditionalCommandEnabled, value); }
        }

        public bool SetFocusToBackButton
        {
            get { return _setFocusToBackButton; }
            set { SetProperty(ref _setFocusToBackButton, value); }
        }

        public bool SetFocusToHeroButton
        {
            get { return _setFocusToHeroButton; }
            set { SetProperty(ref _setFocusToHeroButton, value); }
        }

        /// <summary>
        /// Fire-and-forget, like InitFocusToHeroButton; exceptions from the pulse are routed to
        /// ApplyExceptionHandler.
        /// </summary>
        public void FocusToBackButton()
        {
            FocusToBackButtonAsync().ApplyExceptionHandler();
        }

        public void InitFocusToHeroButton()
        {
            InitFocusToHeroButtonAsync().ApplyExceptionHandler();
        }

        protected async Task FocusToBackButtonAsync()
        {
            // Two separate Input-priority posts make the flag rise and then fall, so a view bound
            // to it sees a fresh change on every request; a flag left true would swallow the next
            // one.
            await UIContext.Dispatcher.InvokeAsync(() =>
            {
                SetFocusToBackButton = true;
            }, DispatcherPriority.Input);

            await UIContext.Dispatcher.InvokeAsync(() =>
            {
                SetFocusToBackButton = false;
            }, DispatcherPriority.Input);
        }

        private async Task InitFocusToHeroButtonAsync()
        {
            await UIContext.Dispatcher.InvokeAsync(() =>
            {
                SetFocusToHeroButton = true;
            }, DispatcherPriority.Input);

            await UIContext.Dispatcher.InvokeAsync(() =>
            {
                SetFocusToHeroButton = false;
            }, DispatcherPriority.Input);
        }

        /// <summary>
        /// Blocks the caller until the asynchronous switch has finished.
        /// </summary>
        public void SetContent(IFunctionViewModel content, bool focus = true)
        {
            SetContentAsync(content, focus).WaitEx();
        }

        protected virtual async Task SetContentAsync(IFunctionViewModel newContent, bool focus = true)
        {
            var oldContent = CurrentFunctionViewModel;

            // Showing the content that is already current is a no-op: no re-activation, no event
            // resubscription and no focus request.
            if (oldContent != null && oldContent.Equals(newContent))
            {
                return;
            }

            // Button settings are taken before the thread switch, on the caller's thread; a null
            // new content clears them.
            CommandButtonSettings = newContent?.CommandButtonSettings;
            // Everything after this point runs on the host's UI thread at Render priority.
            await UIContext.SwitchToAsync(DispatcherPriority.Render);

            if (oldContent != null)
            {
                // The old content is deactivated and detached before the current function changes.
                oldContent.IsActive = false;
                UnsubscribeFromAdditionalCommandEvents(oldContent);
            }
            else
            {
                // With no old content this is the first switch, and the new content ends up
                // recorded as the initial function.
                InitialFunctionViewModelBase = GetInitialFunctionViewModel();
                InitialFunctionViewModelBase = newContent;
            }

            CurrentFunctionViewModel = newContent;

            if (newContent != null)
            {
                // The new content is activated only after it is current, then its additional
                // commands are copied and watched.
                newContent.IsActive = true;
                SubscribeToAdditionalCommandEvents(newContent);
            }

            if (focus)
            {
                this.SetFocus();
            }
        }

        public virtual void SetFocus()
        {
        }

        public void GoToInitFunction()
        {
            InternalGoToInitFunction();
        }

        /// <summary>
        /// Implementers supply the extra command list and its enabled flag and keep both updated
        /// through events; any other content clears the list, which makes
        /// IsAdditionalCommandAvailable false while leaving IsAdditionalCommandEnabled as it was.
        /// </summary>
        protected void SubscribeToAdditionalCommandEvents(IFunctionViewModel newContent)
        {
            var haveAdditionalCommand = newContent as IHaveAdditionalCommand;
            if (haveAdditionalCommand != null)
            {
                AdditionalCommands = haveAdditionalCommand.AdditionalCommands;
                IsAdditionalCommandEnabled = haveAdditionalCommand.Enabled;
                haveAdditionalCommand.AdditionalCommandEnabledChanged += AdditionalCommandEnabledChanged;
                haveAdditionalCommand.AdditionalCommandsChanged += SetAdditionalCommands;
            }
            else
            {
                AdditionalCommands = null;
            }
        }

        /// <summary>
        /// Detaches the two handlers that SubscribeToAdditionalCommandEvents attached; content
        /// without additional commands is ignored.
        /// </summary>
        protected void UnsubscribeFromAdditionalCommandEvents(IFunctionViewModel newContent)
        {
            var haveAdditionalCommand = newContent as IHaveAdditionalCommand;
            if (haveAdditionalCommand != null)
            {
                haveAdditionalCommand.AdditionalCommandEnabledChanged -= AdditionalCommandEnabledChanged;
                haveAdditionalCommand.AdditionalCommandsChanged -= SetAdditionalCommands;
            }
        }

        protected void AdditionalCommandEnabledChanged(object sender, EnabledChangedEventArgs e)
        {
            IsAdditionalCommandEnabled = e.Enabled;
        }

        protected void SetAdditionalCommands(object sender, AdditionalCommandsChangedEventArgs args)
        {
            AdditionalCommands = args.AdditionalCommands;
        }

        protected virtual void CurrentFunctionViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the current function has this handler attached, so the settings are re-read
            // from it when it announces a change of that property.
            if (e.PropertyName == nameof(CommandButtonSettings))
            {
                CommandButtonSettings = CurrentFunctionViewModel?.CommandButtonSettings;
            }
        }

        /// <summary>
        /// The default host has no initial function, which makes InternalGoToInitFunction do
        /// nothing.
        /// </summary>
        protected virtual IFunctionViewModel GetInitialFunctionViewModel()
        {
            return null;
        }

        protected virtual void InternalGoToInitFunction(bool focus = true)
        {
            // The override is asked again each time, so the stored initial function follows it.
            // E.g. a list with three items gets Items[0] selected before being shown.
            // SetContentAsync is not awaited, so this returns before the switch completes.
            InitialFunctionViewModelBase = GetInitialFunctionViewModel();
            if (InitialFunctionViewModelBase != null)
            {
                var listViewModel = InitialFunctionViewModelBase as ListFunctionViewModel;
                if (listViewModel != null && listViewModel.Items.Count > 0)
                {
                    listViewModel.SelectedFunction = listViewModel.Items[0];
                }
                this.SetContentAsync(InitialFunctionViewModelBase, focus);
            }
        }
    }
}
