/*
 * Tracks which suite component, navigation URL, view and selected context view model currently
 * hold focus, and tells tool plugins when these change. Set compares each incoming value with the
 * stored one under a single lock, stores only real changes, and raises SuiteContextChanged once if
 * at least one value changed. Plugin notifications are not awaited. The component losing focus
 * gets LostContext, and the incoming component gets the new URL through its IToolViewService, with
 * both calls run on a task runner that logs failures. Clone builds a separate instance by
 * replaying the current values through Set.
 */
using System;
using System.Threading.Tasks;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.FocusManager
{
    public class Context
    {
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Runs plugin notifications outside the caller's flow; exceptions thrown inside its tasks
        /// go to the logging callback given in the constructor.
        /// </summary>
        private readonly SynchronizedTaskRunner _taskRunner;

        private readonly object _syncRoot = new object();

        private static readonly Log _logger = new Log(typeof(Context));

        public Context(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;

            _taskRunner = new SynchronizedTaskRunner(
                exception => _logger.Error(() => $"'{exception.Message}' in Context task runner!", exception),
                defaultContinuationOptions: TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
        }

        public event EventHandler SuiteContextChanged;

        public SuiteComponent Component { get; private set; }

        public string NavigationUrl { get; private set; }

        public ViewReference? View { get; private set; }

        public ContextViewModel SelectedContextViewModel { get; private set; }

        public void Set(SuiteComponent component, ContextViewModel selectedContextViewModel, string navigationUrl, ViewReference? view)
        {
            lock (_syncRoot)
            {
                var hasChanged = false;

                // The component should only be changed, if the component has really changed.
                if (component != null && Component == null || (component == null && Component != null) || (component != null && Component != null && component.Id != Component.Id))
                {
                    // Passes the stored Component before it is overwritten, so the previously
                    // focused component is the one told it lost context; a null previous component
                    // makes the task do nothing. Components with the same Id count as unchanged,
                    // and the old instance is kept.
                    SetLostFocusInPluginAsync(Component).ApplyExceptionHandler();
                    Component = component;
                    hasChanged = true;
                }

                // The navigationUrl should only be changed, if the navigationUrl has really changed.
                if (!string.Equals(navigationUrl, NavigationUrl))
                {
                    // navigationUrl may be null, since the static Equals is used; the stored
                    // value may start out null.
                    NavigationUrl = navigationUrl;
                    // Sends the URL to the incoming component argument rather than the stored one,
                    // so it is also sent when only the URL changed; with a null component nothing
                    // is sent.
                    SetNavigationUrlInPluginAsync(navigationUrl, component).ApplyExceptionHandler();
                    hasChanged = true;
                }

                // The first test is true when exactly one side has a value, for example null
                // versus a value; otherwise the wrapped values are compared with !=.
                if (!view.HasValue == View.HasValue || view.GetValueOrDefault() != View.GetValueOrDefault())
                {
                    View = view;
                    hasChanged = true;
                }

                // The selectedContextViewModel should only be changed, if the selectedContextViewModel has really changed.
                if (selectedContextViewModel != null && SelectedContextViewModel == null || (selectedContextViewModel == null && SelectedContextViewModel != null) || (selectedContextViewModel != null && SelectedContextViewModel != null && selectedContextViewModel != SelectedContextViewModel))
                {
                    SelectedContextViewModel = selectedContextViewModel;
                    hasChanged = true;
                }

                // An event should first be emitted, if any changes where made.
                if (hasChanged)
                {
                    // Handlers run while the lock is held, so a handler that calls Set on the same
                    // thread re-enters it.
                    SuiteContextChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private Task SetNavigationUrlInPluginAsync(string navigationUrl, SuiteComponent component)
        {
            return _taskRunner.Run(async () =>
            {
                if (component != null)
                {
                    var plugin = _systemInstances.ComponentManager.GetComponentTool(component);
                    if (plugin != null)
                    {
                        var toolView = await plugin.GetServiceAsync<IToolViewService>().ConfigureAwait(true);
                        toolView?.ContextChanged(navigationUrl);
                    }
                }
            });
        }

        private Task SetLostFocusInPluginAsync(SuiteComponent component)
        {
            return _taskRunner.Run(async () =>
            {
                if (component != null)
                {
                    var plugin = _systemInstances.ComponentManager.GetComponentTool(component);
                    if (plugin != null)
                    {
                        var toolView = await plugin.GetServiceAsync<IToolViewService>().ConfigureAwait(true);
                        toolView?.LostContext();
                    }
                }
            });
        }

        public Context Clone()
        {
            var clone = new Context(_systemInstances);
            // On the fresh instance every stored value starts empty, so any non-null value counts
            // as a change. A non-null URL is sent again to the component's tool view, and the
            // clone raises its own event, which has no subscribers yet.
            clone.Set(Component, SelectedContextViewModel, NavigationUrl, View);
            return clone;
        }
    }
}
