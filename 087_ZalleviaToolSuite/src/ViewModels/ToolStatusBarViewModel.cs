/*
 * Mirrors the status bar text and style of whichever suite component is current. Setting
 * SuiteComponent queues a switch on a runner bound to the creating thread's synchronization
 * context; the switch unhooks the old service, fetches or reuses the component's IStatusBar and
 * hooks its PropertyChanged, so Text and StatusBarStyle notifications are relayed. Services are
 * cached per component in a weak table, so a component that returned a service is not asked again.
 */
using System.ComponentModel;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK.Threading;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.ViewModels
{
    public class ToolStatusBarViewModel : BindableBase
    {

        private SuiteComponent _suiteComponent;
        private IStatusBar _statusBarService;

        /// <summary>
        /// TaskScheduler.FromCurrentSynchronizationContext throws when the constructing thread has
        /// no synchronization context, so instances must be created on a thread that has one.
        /// </summary>
        private readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext(), TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        /// <summary>
        /// Keys are held weakly, so cached services do not keep discarded components alive; a null
        /// service is never cached and is requested again on the next switch.
        /// </summary>
        private readonly ConditionalWeakTable<SuiteComponent, IStatusBar> _statusBars = new ConditionalWeakTable<SuiteComponent, IStatusBar>();

        public SuiteComponent SuiteComponent
        {
            get => _suiteComponent;
            set
            {
                if (!SetProperty(ref _suiteComponent, value))
                {
                    return; // same component, no change, don't continue
                }

                _ = UpdateStatusBarServiceAsync(_suiteComponent).ApplyExceptionHandler();
            }
        }


        private Task UpdateStatusBarServiceAsync(SuiteComponent suiteComponent)
        {
            return _taskRunner.Run(async () =>
            {
                // Unhooking first means a replaced service stops forwarding notifications here,
                // even when the new component is null.
                if (StatusBarService != null)
                {
                    StatusBarService.PropertyChanged -= StatusBarServiceOnPropertyChanged;
                }
                
                if (suiteComponent is null)
                {
                    StatusBarService = null;
                    return;
                }

                if (!_statusBars.TryGetValue(suiteComponent, out IStatusBar statusBar))
                {
                    // ConfigureAwait(true) keeps the rest of the switch, including hooking the
                    // handler and raising notifications, on the captured context.
                    statusBar = await suiteComponent.GetServiceAsync<IStatusBar>().ConfigureAwait(true);
                    if (statusBar != null)
                    {
                        _statusBars.Add(suiteComponent, statusBar);
                    }
                }

                StatusBarService = statusBar;

                if (StatusBarService != null)
                {
                    StatusBarService.PropertyChanged += StatusBarServiceOnPropertyChanged;
                }
            });
        }

        private void StatusBarServiceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(IStatusBar.Text):
                    OnPropertyChanged(nameof(Text));
                    break;
                case nameof(IStatusBar.StatusBarStyle):
                    OnPropertyChanged(nameof(StatusBarStyle));
                    break;
            }
        }

        public IStatusBar StatusBarService
        {
            get => _statusBarService;
            private set
            {
                if (!SetProperty(ref _statusBarService, value))
                {
                    return; // same service, no change, don't continue
                }
                OnPropertyChanged(nameof(Text));
                OnPropertyChanged(nameof(StatusBarStyle));
            }
        }

        public string Text => StatusBarService?.Text;

        /// <summary>
        /// Maps the style to an integer severity for binding: Error 3, Warning 2, Information 1,
        /// and None, an unknown value or no service 0.
        /// </summary>
        public int StatusBarStyle
        {
            get
            {
                if (StatusBarService == null)
                {
                    return 0;
                }

                switch (StatusBarService.StatusBarStyle)
                {
                    case Zallevia.SuiteUI.Contract.ToolView.StatusBarStyle.Error:
                        return 3;
                    case Zallevia.SuiteUI.Contract.ToolView.StatusBarStyle.Warning:
                        return 2;
                    case Zallevia.SuiteUI.Contract.ToolView.StatusBarStyle.Information:
                        return 1;
                    case Zallevia.SuiteUI.Contract.ToolView.StatusBarStyle.None:
                        return 0;
                    default:
                        return 0;
                }
            }
        }
    }
}
