/*
 * Serves suite-provided WPF views to callers by guid. The constructor registers one container, for
 * the scan control view, pairing a scan view model with CreateSuiteProvidedScanControl as its
 * factory. Get, suspend, resume and dispose calls are looked up by guid and forwarded to the
 * container or its view model. Unknown guids get a null view or a completed task. Dispose starts
 * disposal of every container's view model and drops the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Connection.Contract.ScanControl;
using Zallevia.SuiteUI.WPF.Contract;
using System.Collections.Concurrent;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Tool.SuiteWPFViewProviderService.SuiteProivdedViews;

namespace Zallevia.ToolSuite.Tool.SuiteWPFViewProviderService
{
    public class SuiteWPFViewProviderService : IWpfViewProviderService, IDisposable
    {
        private readonly SystemInstances _systemInstances;
        private Zallevia.ToolSuite.Core.Data.SuiteComponent _component;
        private Dictionary<Guid, SuiteProvidedFrameworkElementContainer> _containers;

        /// <summary>
        /// Captured on the thread that constructs the service; view creation is marshalled to this
        /// context's dispatcher.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public SuiteWPFViewProviderService(SystemInstances systemInstances, Zallevia.ToolSuite.Core.Data.SuiteComponent component)
        {
            _systemInstances = systemInstances;
            _component = component;
            _containers = new Dictionary<Guid, SuiteProvidedFrameworkElementContainer>();

            var ScanControlContainer = new SuiteProvidedFrameworkElementContainer(
                ScanControlView.ScanControlViewGuid,
                new SuiteProvidedScanViewModel(_systemInstances),
                CreateSuiteProvidedScanControl,
                _component);
            _containers.Add(ScanControlView.ScanControlViewGuid, ScanControlContainer);
        }
        private Task<FrameworkElement> CreateSuiteProvidedScanControl(IAsyncSuiteProvidedViewModel dataContext, Zallevia.ToolSuite.Core.Data.SuiteComponent component)
        {
            // Called from another thread, the method re-enters itself on the dispatcher through a
            // blocking Invoke and returns the task that call produced.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                return _uiContext.Dispatcher
                    .Invoke(() => CreateSuiteProvidedScanControl(dataContext, component));
            }
            // A null view is returned for an uninitialized view model, and the container then
            // builds the view again on the next request instead of keeping the null.
            if (dataContext.IsInititalized)
            {
                return Task.FromResult<FrameworkElement>(new SuiteProvidedScanView { DataContext = dataContext });
            }

            return Task.FromResult<FrameworkElement>(null);
        }

        public Task<FrameworkElement> GetViewAsync(Guid guid, uint backgroundColor)
        {
            if (_containers.ContainsKey(guid))
            {
                return _containers[guid].GetViewAsync();
            }
            return Task.FromResult<FrameworkElement>(null);
        }

        public Task SuspendViewAsync(Guid guid)
        {
            if (_containers.ContainsKey(guid))
            {
                return _containers[guid].DataContext.SuspendAsync();
            }
            return Task.CompletedTask;
        }

        public Task ResumeViewAsync(Guid guid)
        {
            if (_containers.ContainsKey(guid))
            {
                return _containers[guid].DataContext.ResumeAsync();
            }
            return Task.CompletedTask;
        }

        public Task DisposeViewAsync(Guid guid)
        {
            if (_containers.ContainsKey(guid))
            {
                return _containers[guid].DataContext.DisposeAsync();
            }
            return Task.CompletedTask;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // After the first Dispose the dictionary is null, so further calls return here.
            if (_containers == null)
            {
                return;
            }

            foreach (KeyValuePair<Guid, SuiteProvidedFrameworkElementContainer> keyValuePair in _containers)
            {
                // Disposal of each view model is started without awaiting it.
                keyValuePair.Value.DataContext?.DisposeAsync();
            }
            
            _containers = null;
            _component = null;
        }

    }
}
