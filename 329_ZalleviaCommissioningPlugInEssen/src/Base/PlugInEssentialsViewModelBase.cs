/*
 * Provides a base view model whose lifecycle steps (initialize, resume, suspend, dispose and
 * online-state notifications) are queued one after another on a single task chain. The constructor
 * fetches a StaticClassAnalysis for the concrete type. Resume and suspend pass that analysis to
 * EventHandlersByAttributeHelper to register and deregister handlers. Resume runs PreResume,
 * Resume and PostResume and marks the instance activated. Suspend first forces a pending
 * focus-lost update on the focused value template, then reverses resume. Availability combines a
 * protected flag, a user override with its own title and message, and the activation state.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base
{
    public abstract class PlugInEssentialsViewModelBase : ViewModelBase, IViewModel
    {
        #region Syncronization

        /// <summary>
        /// The lock only guards reassignment of _currentTask. The chain starts as an already
        /// completed task, so the first queued action is scheduled at once.
        /// </summary>
        private readonly object _currentTaskLock = new object();
        private Task _currentTask = Task.FromResult(0);

        #endregion

        #region Single Static Class Instance

        /// <summary>
        /// GetType() returns the runtime type, so the analysis describes the concrete subclass
        /// rather than this base class.
        /// </summary>
        protected PlugInEssentialsViewModelBase()
        {
            StaticClassAnalysis = StaticClassAnalysis.GetStaticClassAnalysis(GetType());
        }

        #endregion

        #region Messenger

        private IMessenger _messenger;

        public IMessenger Messenger
        {
            get { return _messenger; }
            // Assigning the same instance does nothing. The old messenger is deregistered before
            // the new one is registered, and assigning null only deregisters.
            set
            {
                if (_messenger == value)
                {
                    return;
                }

                if (_messenger != null)
                {
                    DeregisterMessenger(_messenger);
                }

                _messenger = value;

                if (_messenger != null)
                {
                    RegisterMessenger(_messenger);
                }

                OnPropertyChanged(nameof(Messenger));
            }
        }

        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        #endregion

        public StaticClassAnalysis StaticClassAnalysis { get; }

        public string ContextKey { get; set; }

        #region Availability

        /// <summary>
        /// True means no override is in effect, not that the model is available. SetUnavailable
        /// clears it and SetAvailable restores it.
        /// </summary>
        private bool _isAvailableUserDefined = true;
        private string _isAvailableMessageUserDefined;
        private string _isAvailableTitleUserDefined;
        /// <summary>
        /// Subclasses may change this flag directly, but doing so raises no notification here.
        /// </summary>
        protected bool _isAvailable = true;

        /// <summary>
        /// Without an override the subclass defaults are shown. After SetUnavailable the supplied
        /// message is shown instead.
        /// </summary>
        public string IsAvailableMessage => _isAvailableUserDefined ? DefaultDisabledMessage : _isAvailableMessageUserDefined;

        public string IsAvailableTitle => _isAvailableUserDefined ? DefaultDisabledTitle : _isAvailableTitleUserDefined;

        protected abstract string DefaultDisabledTitle { get; }

        protected abstract string DefaultDisabledMessage { get; }

        /// <summary>
        /// Raises notifications for all three dependent properties, so bindings refresh their title
        /// and message together with the flag.
        /// </summary>
        public void SetUnavailable(string title, string message)
        {
            _isAvailableTitleUserDefined = title;
            _isAvailableMessageUserDefined = message;
            _isAvailableUserDefined = false;

            OnPropertyChanged(nameof(IsAvailable));
            OnPropertyChanged(nameof(IsAvailableTitle));
            OnPropertyChanged(nameof(IsAvailableMessage));
        }

        public void SetAvailable()
        {
            _isAvailableTitleUserDefined = null;
            _isAvailableMessageUserDefined = null;
            _isAvailableUserDefined = true;

            OnPropertyChanged(nameof(IsAvailable));
            OnPropertyChanged(nameof(IsAvailableTitle));
            OnPropertyChanged(nameof(IsAvailableMessage));
        }

        #endregion

        #region EventHandling

        public virtual void ClipboardChanged()
        {
        }

        #endregion

        #region Activation

        private bool _isActivated;

        public bool IsActivated
        {
            get { return _isActivated; }
            // Only PostResume and PreSuspend change this. IsAvailable depends on it, so the
            // availability properties are re-notified too.
            private set
            {
                if (_isActivated == value)
                {
                    return;
                }

                _isActivated = value;
                OnPropertyChanged(nameof(IsActivated));
                OnPropertyChanged(nameof(IsAvailable));
                OnPropertyChanged(nameof(IsAvailableTitle));
                OnPropertyChanged(nameof(IsAvailableMessage));
            }
        }

        /// <summary>
        /// An inactive model always reports available. For example, activated with _isAvailable
        /// true and an override set gives false, and the same state while not activated gives true.
        /// </summary>
        public bool IsAvailable => (_isAvailable && _isAvailableUserDefined) || !IsActivated;

        public bool IsDisplayed
        {
            get { return _isDisplayed; }
            private set
            {
                _isDisplayed = value;
                OnPropertyChanged(nameof(IsDisplayed));
            }
        }

        public bool IsInitialized
        {
            get { return _isInitialized; }
            private set
            {
                _isInitialized = value;
                OnPropertyChanged(nameof(IsInitialized));
            }
        }

        /// <summary>
        /// Returns false at once only if the model is both displayed and initialized.
        /// _resumeTriggered is set before queueing, so a SuspendAsync issued before the queued step
        /// runs cancels it. A resume followed immediately by a suspend therefore makes both queued
        /// steps skip and return false.
        /// </summary>
        public async Task<bool> ResumeAsync()
        {
            if (IsDisplayed && IsInitialized)
            {
                return false;
            }

            IsDisplayed = true;
            _resumeTriggered = true;

            var result = false;

            await ContinueWith(() =>
            {
                // The step runs only if this is still the latest request and the model is not
                // already resumed. result becomes true only when the resume really happened.
                if (!_resumeTriggered || _resumed)
                {
                    return;
                }

                PreResume();
                Resume();

                PostResume();
                _resumed = true;
                result = true;
            }).ConfigureAwait(continueOnCapturedContext: false);

            return result;
        }

        protected virtual void PreResume()
        {
        }

        protected virtual void Resume()
        {
        }

        /// <summary>
        /// Overrides must call the base, which registers attribute-declared handlers and sets
        /// IsActivated. An empty property name is treated by WPF bindings as all properties
        /// changed.
        /// </summary>
        protected virtual void PostResume()
        {
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);

            OnPropertyChanged(string.Empty);
            IsActivated = true;
        }

        public async Task<bool> SuspendAsync()
        {
            // Mirrors ResumeAsync. Clearing _resumeTriggered before queueing makes a still-pending
            // resume step skip itself.
            if (!IsDisplayed)
            {
                return false;
            }

            IsDisplayed = false;
            _resumeTriggered = false;

            var result = false;

            await ContinueWith(() =>
            {
                if (_resumeTriggered || !_resumed)
                {
                    return;
                }

                // Runs before PreSuspend so a value still being edited is committed while the
                // handlers are still registered.
                ForceFocusLostIfNeededBecauseOfHosting();

                PreSuspend();

                Suspend();

                PostSuspend();
                _resumed = false;
                result = true;
            }).ConfigureAwait(continueOnCapturedContext: false);

            return result;
        }

        /// <summary>
        /// Overrides must call the base, which deregisters the attribute handlers and clears
        /// IsActivated.
        /// </summary>
        protected virtual void PreSuspend()
        {
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

            IsActivated = false;
        }

        protected virtual void Suspend()
        {
        }

        protected virtual void PostSuspend()
        {
        }

        /// <summary>
        /// Chaining under the lock gives concurrent callers a strict order. Each action starts only
        /// after the previous task ends. No continuation options are given, so it runs even if that
        /// task faulted. An exception from the action faults only the task returned to this caller.
        /// TaskScheduler.Current is the default scheduler when the caller is not inside a task.
        /// </summary>
        protected Task ContinueWith(Action action)
        {
            lock (_currentTaskLock)
            {
                _currentTask = _currentTask.ContinueWith(t =>
                    {
                        action();
                    },
                    scheduler: TaskScheduler.Current);

                return _currentTask;
            }
        }

        #endregion

        #region Initialization

        public async Task InitializeAsync()
        {
            if (IsInitialized)
            {
                return;
            }

            // IsInitialized is checked again inside the queued step, because another
            // InitializeAsync may have been queued before this one ran.
            await ContinueWith(() =>
            {
                if (IsInitialized)
                {
                    return;
                }

                PreInitialize();

                Initialize();

                PostInitialize();
                IsInitialized = true;
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        protected virtual void PreInitialize()
        {
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void PostInitialize()
        {
        }

        #endregion

        #region Dispose

        public async Task DisposeAsync()
        {
            // Queues an empty step, so the returned task completes only after every previously
            // queued step has run.
            await ContinueWith(() =>
            {
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        #endregion

        private bool _isOnline;

        public bool IsOnline
        {
            get { return _isOnline; }
            set
            {
                if (_isOnline == value)
                {
                    return;
                }

                _isOnline = value;
                OnPropertyChanged(nameof(IsOnline));

#pragma warning disable 4014
                // The notification is queued behind any pending lifecycle steps and is not
                // awaited, so the setter never sees a fault from it. Each assigned value is
                // captured, so quick toggles arrive in order.
                ContinueWith(() => { OnlineStateChanged(value); });
#pragma warning restore 4014
            }
        }

        protected virtual void OnlineStateChanged(bool onlineState)
        {
        }

        /// <summary>
        /// Skipped under NUnit. It reads keyboard focus through the main-thread dispatcher, then
        /// executes LostFocusUpdateCommand with a null parameter, but only if the focused element's
        /// DataContext implements IValueTemplateUser.
        /// </summary>
        private static void ForceFocusLostIfNeededBecauseOfHosting()
        {
            if (IsUnitTest)
            {
                return;
            }

            IValueTemplateUser valueTemplateUser = null;

            ApplicationDispatcher.InvokeOnMainThread(() =>
            {
                valueTemplateUser = (Keyboard.FocusedElement as FrameworkElement)?.DataContext as IValueTemplateUser;
            });

            valueTemplateUser?.LostFocusUpdateCommand?.Execute(null);
        }

        private static bool IsUnitTest
        {
            // Scans every loaded assembly on each call, comparing names case-insensitively.
            get { return AppDomain.CurrentDomain.GetAssemblies().Any(assembly => assembly.FullName.ToLowerInvariant().StartsWith("nunit.framework")); }
        }

        private bool _isDisplayed;
        /// <summary>
        /// _resumeTriggered records the latest request, while _resumed records whether a resume
        /// step actually completed.
        /// </summary>
        private bool _resumeTriggered;
        private bool _resumed;
        private bool _isInitialized;
    }
}
