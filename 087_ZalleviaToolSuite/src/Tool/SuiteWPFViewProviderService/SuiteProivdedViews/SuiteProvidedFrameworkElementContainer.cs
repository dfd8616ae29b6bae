/*
 * Lazily builds and caches one WPF view for a view guid. GetViewAsync hands out a shared creation
 * task under a semaphore. That task first initializes the view model with the component if needed,
 * then calls the supplied factory. A finished task whose view is null is replaced on the next
 * call, so a factory that returns null for an uninitialized view model gets retried. Destroy drops
 * the factory, view model, cached task and component.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using System.Windows;
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Tool.SuiteWPFViewProviderService.SuiteProivdedViews
{
    public class SuiteProvidedFrameworkElementContainer
    {
        private SuiteComponent _component;
        private Task<FrameworkElement> _view;
        /// <summary>
        /// Guards only the check-and-replace of _view; it is not held while the view is being
        /// created.
        /// </summary>
        private readonly SemaphoreSlim _createDataContextSemaphore;

        public SuiteProvidedFrameworkElementContainer(Guid viewGuid, IAsyncSuiteProvidedViewModel dataContext,
            Func<IAsyncSuiteProvidedViewModel, SuiteComponent, Task<FrameworkElement>> createInstance, SuiteComponent component)
        {
            _component = component;
            ViewGuid = viewGuid;
            DataContext = dataContext;
            CreateInstance = createInstance;
            _createDataContextSemaphore = new SemaphoreSlim(1, 1);
        }

        public Guid ViewGuid { get; }

        public IAsyncSuiteProvidedViewModel DataContext { get; private set; }

        private Func<IAsyncSuiteProvidedViewModel, SuiteComponent, Task<FrameworkElement>> CreateInstance { get; set; }

        public Task<FrameworkElement> GetViewAsync()
        {
            try
            {
                _createDataContextSemaphore.Wait();
                // A pending task is reused as is; a finished task with a null view is not reused
                // and triggers a new attempt.
                if (_view != null && (!_view.IsCompleted || _view.Result != null))
                {
                    return _view;
                }
                return _view = CreateViewAsync();
            }
            finally
            {
                _createDataContextSemaphore.Release();
            }
            
        }

        private async Task<FrameworkElement> CreateViewAsync()
        {
            if (!DataContext.IsInititalized)
            {
                // ConfigureAwait(true) resumes on the captured context before the factory below is
                // called.
                await DataContext.InitializeAsync(_component).ConfigureAwait(true);
            }
            return await CreateInstance(DataContext, _component);
        }

        public void Destroy()
        {
            CreateInstance = null;

            DataContext?.DisposeAsync();
            DataContext = null;
            _view = null;
            _component = null;
        }
    }
}
