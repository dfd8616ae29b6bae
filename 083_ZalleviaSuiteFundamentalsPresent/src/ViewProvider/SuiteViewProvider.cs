using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.ToolSuite.Core;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Zallevia.Tool.Contract;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using log4net;
// ReSharper disable SuspiciousTypeConversion.Global

namespace Zallevia.SuiteFundamentals.Presentation.ViewProvider
{
    public class SuiteViewProvider : IDisposable
    {
        #region Fields
        private readonly Log _logger;
        private readonly SystemInstancesBase _systemInstancesBase;
        private ToolObjects _toolObjects;
        private Dictionary<ViewReference, FrameworkElementContainer> _hostFrameworkElements;
        private Dictionary<Guid, IWpfViewProviderService> _otherViewProviderServices;
        private List<HostedView> _hostedViews;
        private IWpfViewProviderService _ownViewProviderService;
        private readonly ITool _tool;
        #endregion

        #region Constructor

        public SuiteViewProvider(ToolObjects toolObjects, SystemInstancesBase systemInstancesBase)
        {
            _toolObjects = toolObjects;
            _systemInstancesBase = systemInstancesBase;
            _hostFrameworkElements = new Dictionary<ViewReference, FrameworkElementContainer>();
            _otherViewProviderServices = new Dictionary<Guid, IWpfViewProviderService>();
            _hostedViews = new List<HostedView>();
            _logger = new Log(typeof(SuiteViewProvider));
            _toolName = _toolObjects.Component.Name;
        }

        public SuiteViewProvider(ITool tool, SystemInstancesBase systemInstancesBase)
        {
            _tool = tool;
            _systemInstancesBase = systemInstancesBase;
            _hostFrameworkElements = new Dictionary<ViewReference, FrameworkElementContainer>();
            _otherViewProviderServices = new Dictionary<Guid, IWpfViewProviderService>();
            _hostedViews = new List<HostedView>();
            _logger = new Log(typeof(SuiteViewProvider));
        }

        #endregion

        #region Methods
        /// <summary>
        /// Adds a description of the 
        /// <see cref="T:System.Windows.FrameworkElement" /> 
        /// which can be hosted by the <see cref="T:Zallevia.SuiteFundamentals.Presentation.ViewProvider.SuiteViewProvider" />.</summary>
        /// <param name="viewReference">The reference of the view whichn shall be hosted.</param>
        /// <param name="frameworkElementContainer">The 
        /// <see cref="T:Zallevia.SuiteUI.WPF.Contract.FrameworkElementContainer" /> 
        /// which holds all infos to create the <see cref="T:System.Windows.FrameworkElement" /> or null if the 
        /// <see cref="T:Zallevia.SuiteUI.WPF.Contract.FrameworkElementContainer" />
        /// should be removed.</param>
        /// <exception cref="T:System.Exception">Thrown, if
        /// <see cref="P:Zallevia.SuiteUI.WPF.Contract.FrameworkElementContainer.DataContext" /> 
        /// is not of type 
        /// <see cref="T:Zallevia.ToolSuite.Graph.Device.SuiteDeviceComponent" />.</exception>
        /// <remarks>Can only be called, if the hosting plugin implements 
        /// <see cref="T:Zallevia.SuiteFundamentals.Presentation.ViewProvider.ISuiteViewProvider" />. 
        /// Otherwise, the method is called by core automatically.</remarks>
        public void AddHostFrameworkElement(ViewReference viewReference, FrameworkElementContainer frameworkElementContainer)
        {
            // An empty view guid or a null container is ignored, so a null container here never
            // removes an existing entry.
            if (viewReference.ViewGuid != Guid.Empty && frameworkElementContainer != null)
            {
                // An existing container for the same reference is destroyed before being replaced,
                // so re-adding a reference never leaves the old one alive.
                if (_hostFrameworkElements.ContainsKey(viewReference))
                {
                    _hostFrameworkElements[viewReference].Destroy();
                    _hostFrameworkElements.Remove(viewReference);
                }
                _hostFrameworkElements.Add(viewReference, frameworkElementContainer);
            }
        }
        #endregion

        /// <summary>
        /// The finalizer passes false, so nothing is released there; all cleanup runs only on
        /// explicit Dispose.
        /// </summary>
        ~SuiteViewProvider()
        {
            Dispose(false);
        }

        #region IViewProvider interface

        /// <summary>
        /// Async method to get a view for a given <see cref="Zallevia.SuiteUI.WPF.Contract.ViewReference" />.
        /// </summary>
        /// <param name="view">Reference to the desired view.</param>
        /// <returns>The created view as a <see cref="System.Windows.FrameworkElement" />.</returns>
        public Task<FrameworkElement> GetViewAsync(ViewReference view)
        {
            // The default background resource key is used when none is given.
            return GetViewAsync(view, "ZalleviaColors.WorkspaceLight");
        }

        /// <summary>
        /// Async method to get a view for a given <see cref="Zallevia.SuiteUI.WPF.Contract.ViewReference" />.
        /// </summary>
        /// <param name="view">Reference to the desired view.</param>
        /// <param name="resourceKey">Key of the background color in Application.Resources.</param>
        /// <returns>The created view as a <see cref="System.Windows.FrameworkElement" />.</returns>
        public Task<FrameworkElement> GetViewAsync(ViewReference view, string resourceKey)
        {
            return GetViewAsync(view, GetResourceColor(resourceKey));
        }

        /// <summary>
        /// Async method to get a view for a given <see cref="Zallevia.SuiteUI.WPF.Contract.ViewReference" />.
        /// </summary>
        /// <param name="viewReference">Reference to the desired view.</param>
        /// <param name="backgroundColor">Color as uint from  Zallevia Application.Resources.</param>
        /// <returns>The created view as a <see cref="System.Windows.FrameworkElement" />.</returns>
        public async Task<FrameworkElement> GetViewAsync(ViewReference viewReference, uint backgroundColor)
        {
            // An empty source guid means the view belongs to this plugin itself.
            if (viewReference.SourceGuid.Equals(Guid.Empty))
            {
                // The own view gets a WPF view provider service from the tool
                if (_ownViewProviderService == null)
                {
                    // values for tool
                    if (_tool != null)
                    {
                        _ownViewProviderService = await _tool.GetServiceAsync<IWpfViewProviderService>();
                    }
                    else
                    {
                        _ownViewProviderService = await _toolObjects.Tool.GetServiceAsync<IWpfViewProviderService>();
                    }
                    
                    // Returning null leaves the field null, so the service lookup is retried on
                    // the next call.
                    if (_ownViewProviderService == null)
                    {
                        return null;
                    }
                }

                // The tool name is only set by the ToolObjects constructor or during Dispose, so
                // with the ITool constructor it can be null here.
                _logger.Debug(() => $"GetViewAsync from Tool {_toolName}; ViewGuid: {viewReference.ViewGuid}");
                var frameworkElement = await _ownViewProviderService.GetViewAsync(viewReference.ViewGuid, backgroundColor);
                _logger.Debug(() => $"End GetViewAsync from Tool {_toolName}; ViewGuid: {viewReference.ViewGuid}");
                if (frameworkElement != null)
                {
                    // Only non-null views are tracked, so only they can later be suspended,
                    // resumed, resolved back to a reference or disposed.
                    _hostedViews?.Add(new HostedView(frameworkElement, viewReference, _ownViewProviderService));
                }

                return frameworkElement;
            }

            // Own classes with FrameworkElementContainer
            if (_hostFrameworkElements.ContainsKey(viewReference))
            {
                var toolObjectsContainer = _hostFrameworkElements[viewReference];
                return await toolObjectsContainer.CreateInstance(toolObjectsContainer.DataContext, _systemInstancesBase, _toolObjects);
            }

            // The other views get a WPF view provider service from the desired plugin
            IWpfViewProviderService wpfService;
            if (_otherViewProviderServices.ContainsKey(viewReference.SourceGuid))
            {
                wpfService = _otherViewProviderServices[viewReference.SourceGuid];
            }
            else
            {
                var serviceTokens = await _systemInstancesBase.ToolServiceLocator.GetServiceTokensAsync<IWpfViewProviderService>(viewReference.SourceGuid);
                wpfService = serviceTokens?.FirstOrDefault()?.Service;
                // The lookup result is cached even when it is null, so a plugin without a view
                // provider service is not queried again by this instance.
                _otherViewProviderServices[viewReference.SourceGuid] = wpfService;
            }
            if (wpfService != null)
            {
                var frameworkElement = await wpfService.GetViewAsync(viewReference.ViewGuid, backgroundColor);
                if (frameworkElement != null)
                {
                    _hostedViews?.Add(new HostedView(frameworkElement, viewReference, wpfService));
                }
                return frameworkElement;
            }

            return null;
        }

        public ViewReference? GetViewReferenceFromView(FrameworkElement view)
        {
            if (view != null && _hostedViews != null)
            {
                // Returns the reference of the first tracked entry holding this element; null when
                // it is not tracked or after disposal.
                foreach (var hostedView in _hostedViews)
                {
                    if (hostedView?.FrameworkElement != null)
                    {
                        if (hostedView.FrameworkElement.Equals(view))
                        {
                            return hostedView.ViewReference;
                        }
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Suspends a view from showing data from the device. This is used when the view is being hidden, e.g. changing to a different page or closing the window.
        /// </summary>
        public Task SuspendViewAsync(FrameworkElement frameworkElement)
        {
            // Views that are not tracked, or a disposed provider, yield an already completed task
            // instead of null.
            return _hostedViews?.FirstOrDefault(v => v?.FrameworkElement?.Equals(frameworkElement) == true)?.SuspendViewAsync()
            ?? Task.FromResult(0);
        }


        /// <summary>
        /// Resumes a view that has previously been suspended. This is used when the view is being re-shown, e.g. changing to a different page or re-opening a hidden window.
        /// </summary>
        public Task ResumeViewAsync(FrameworkElement frameworkElement)
        {
            // Same lookup as suspending: the first tracked entry whose element equals the given
            // one is used.
            return _hostedViews?.FirstOrDefault(v => v?.FrameworkElement?.Equals(frameworkElement) == true)?.ResumeViewAsync()
                ?? Task.FromResult(0);
        }

        #endregion

        #region Disposing

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose ViewProvider
        /// </summary>
        /// <param name="disposing">True if the object is being disposed explicitly, and not finalized</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // keep the plugin name for logging purposes
                if (_toolObjects?.Component != null && !string.IsNullOrWhiteSpace(_toolObjects.Component.Name))
                {
                    _toolName = _toolObjects.Component.Name;
                }
                // Remove object references
                _toolObjects = null;

                // Remove framework element containers
                if (_hostFrameworkElements != null)
                {
                    // Every container is destroyed before the dictionary is dropped.
                    foreach (var frameworkElement in _hostFrameworkElements)
                    {
                        frameworkElement.Value?.Destroy();
                    }

                    _hostFrameworkElements.Clear();
                    _hostFrameworkElements = null;
                }

                // Remove cached view providers of other tools
                _otherViewProviderServices = null;

                // Dispose hosted views
                if (_hostedViews != null)
                {
                    // Each hosted view asks its own providing service to dispose it, including
                    // views owned by other plugins.
                    foreach (var hostedView in _hostedViews)
                    {
                        hostedView.DisposeView();
                    }

                    // Setting the list to null makes later GetViewAsync calls skip tracking
                    // through the null-conditional Add.
                    _hostedViews = null;
                }

                _logger.Info($"SuiteViewProvider disposed for plugin \"{_toolName}\"");
            }
        }

        #endregion

        #region Properties

        private string _toolName;

        #endregion

        #region Helper Methods

        private static uint GetResourceColor(string resourceName)
        {
            // White is the fallback when the key is missing or the resource is not a Color.
            var color = Colors.White;
            if (Application.Current.Resources[resourceName] is Color)
            {
                color = (Color)Application.Current.Resources[resourceName];
            }

            // Packs the color as ARGB into one uint, for example A=255, R=16, G=32, B=48 gives
            // 0xFF102030; White gives 0xFFFFFFFF.
            return ((uint)color.A << 24) | ((uint)color.R << 16) | ((uint)color.G << 8) | color.B;
        }

        #endregion
        #region Nested Classes
        /// <summary>
        /// Pairs a created view with its reference and the service that made it, so later calls go
        /// back to the same service.
        /// </summary>
        private class HostedView
        {
            public HostedView(FrameworkElement frameworkElement, ViewReference viewReference, IWpfViewProviderService wpfViewProviderService)
            {
                FrameworkElement = frameworkElement;
                ViewReference = viewReference;
                WpfViewProviderService = wpfViewProviderService;
            }

            public FrameworkElement FrameworkElement { get; }

            public ViewReference ViewReference { get; }

            private IWpfViewProviderService WpfViewProviderService { get; }

            private bool IsSuspended { get; set; }

            public Task SuspendViewAsync()
            {
                // Repeated suspend calls reach the service only once until the view is resumed.
                if (IsSuspended)
                {
                    return Task.CompletedTask;
                }

                IsSuspended = true;
                return WpfViewProviderService.SuspendViewAsync(ViewReference.ViewGuid);
            }

            public Task ResumeViewAsync()
            {
                // Resume only reaches the service if the view was suspended, so a fresh view is
                // never resumed.
                if (!IsSuspended)
                {
                    return Task.CompletedTask;
                }

                IsSuspended = false;
                return WpfViewProviderService.ResumeViewAsync(ViewReference.ViewGuid);
            }

            public void DisposeView()
            {
                try
                {
                    // The returned task is not awaited; only a RemotingException thrown
                    // synchronously by the call is swallowed, so one unreachable service does not
                    // stop disposal of the remaining views.
                    WpfViewProviderService.DisposeViewAsync(ViewReference.ViewGuid);
                }
                catch (RemotingException)
                {
                    // ignore
                }
            }
        }

        #endregion
    }
}
