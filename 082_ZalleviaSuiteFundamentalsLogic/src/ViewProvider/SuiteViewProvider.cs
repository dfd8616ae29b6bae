/*
 * Resolves view references to WPF elements from three sources and remembers where each element
 * came from, so it can later be mapped back, suspended and resumed. A reference with an empty
 * SourceGuid goes to the tool's own IWpfViewProviderService, which is fetched once and kept. A
 * reference present in the host dictionary is built by its FrameworkElementContainer. Any other
 * reference goes to a provider service looked up by SourceGuid and cached, even when the lookup
 * yields null. Only views from provider services are recorded as HostedView entries; the string
 * overloads first turn a resource key into an ARGB uint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.WPF.Contract;
using log4net;

namespace Zallevia.SuiteFundamentals.Logic.ViewProvider
{
    public class SuiteViewProvider : IDisposable
    {
        private SuiteObjects _suiteObjects;
        private ToolObjects _toolObjects;
        /// <summary>
        /// Views the host builds itself, keyed by reference; lookups rely on ViewReference
        /// equality.
        /// </summary>
        private Dictionary<ViewReference, FrameworkElementContainer>
            _hostFrameworkElements;
        /// <summary>
        /// Provider services cached per SourceGuid. A null entry records a lookup that found
        /// nothing, so that lookup isn't repeated.
        /// </summary>
        private Dictionary<Guid, IWpfViewProviderService>
            _otherViewProviderServices;
        /// <summary>
        /// Elements obtained from provider services, in request order; searched linearly by
        /// element.
        /// </summary>
        private List<HostedView> _hostedViews;
        private IWpfViewProviderService _ownViewProviderService;
        private readonly ILog _logger;

        public SuiteViewProvider(
            ToolObjects toolObjects,
            SuiteObjects suiteObjects,
            Dictionary<ViewReference, FrameworkElementContainer>
                hostFrameworkElements)
        {
            _toolObjects = toolObjects;
            _suiteObjects = suiteObjects;
            _hostFrameworkElements = hostFrameworkElements;

            _otherViewProviderServices =
                new Dictionary<Guid, IWpfViewProviderService>();
            _hostedViews = new List<HostedView>();
            _logger = LogManager.GetLogger(typeof(SuiteViewProvider));
        }

        ~SuiteViewProvider()
        {
            Dispose(false);
        }

        public Task<FrameworkElement> GetViewAsync(ViewReference view)
        {
            // The default background resource key.
            return GetViewAsync(view, "ZalleviaColors.WorkspaceLight");
        }

        public Task<FrameworkElement> GetViewAsync(
            ViewReference view,
            string resourceKey)
        {
            // A missing or non-Color resource falls back to white.
            var backgroundColor = GetResourceColor(resourceKey);

            return GetViewAsync(view, backgroundColor);
        }

        public async Task<FrameworkElement> GetViewAsync(
            ViewReference viewReference, uint backgroundColor)
        {
            FrameworkElement frameworkElement;

            // Guid.Empty marks a view served by the tool itself.
            if (viewReference.SourceGuid.Equals(Guid.Empty))
            {
                if (_ownViewProviderService == null)
                {
                    _ownViewProviderService = await _toolObjects.Tool
                        .GetServiceAsync<IWpfViewProviderService>();
                }

                _logger.Debug($"(SuiteProvider.cs) Get ToolView from Tool {_toolObjects.EngineeringData.MainComponentName}");
                frameworkElement = await
                    _ownViewProviderService.GetViewAsync(
                        viewReference.ViewGuid, backgroundColor);
                _logger.Debug("(SuiteProvider.cs) Got ToolView from Tool");
                // Records the element with its reference and service, so that
                // GetViewReferenceFromView, SuspendViewAsync and ResumeViewAsync can find it.
                _hostedViews.Add(new HostedView(frameworkElement, viewReference,
                    _ownViewProviderService));
                _logger.Debug("(SuiteProvider.cs) Added ToolView from Tool");

                return frameworkElement;
            }
            else if (_hostFrameworkElements.ContainsKey(viewReference))
            {
                var frameworkElementContainer =
                    _hostFrameworkElements[viewReference];
                // Host-built views are not added to _hostedViews, so the reverse lookup and
                // suspend/resume don't see them.
                return await
                    frameworkElementContainer.CreateInstance
                        (frameworkElementContainer.DataContext, _suiteObjects, _toolObjects);
            }
            else
            {
                IWpfViewProviderService wpfService;

                if (_otherViewProviderServices.ContainsKey(viewReference
                        .SourceGuid))
                {
                    wpfService = _otherViewProviderServices[viewReference
                        .SourceGuid];
                }
                else
                {
                    var serviceTokens = await _suiteObjects
                        .ToolServiceLocator
                        .GetServicesAsync<IWpfViewProviderService>(
                            viewReference.SourceGuid);

                    // The null-conditional chain yields null when the locator returns null or no
                    // tokens. That null is cached too, so later requests for the same SourceGuid
                    // skip the lookup and end at the final return null.
                    wpfService = serviceTokens?.FirstOrDefault()?.Service;
                    _otherViewProviderServices[viewReference.SourceGuid] =
                        wpfService;
                }

                if (wpfService != null)
                {
                    frameworkElement = await wpfService.GetViewAsync(
                        viewReference.ViewGuid, backgroundColor);

                    var hostedView = new HostedView(frameworkElement,
                        viewReference, wpfService);
                    _hostedViews.Add(hostedView);

                    return frameworkElement;
                }
            }

            // Reached only when no provider service was found for the SourceGuid.
            return null;
        }

        public ViewReference? GetViewReferenceFromView(FrameworkElement view)
        {
            if (view != null)
            {
                foreach (var hostedView in _hostedViews)
                {
                    // Null entries and entries without an element are skipped, and the first
                    // matching entry wins.
                    if (hostedView?.FrameworkElement != null &&
                        hostedView.FrameworkElement.Equals(view))
                    {
                        return hostedView.ViewReference;
                    }
                }
            }

            return null;
        }

        public Task SuspendViewAsync(FrameworkElement frameworkElement)
        {
            var view = _hostedViews.FirstOrDefault(v =>
                v?.FrameworkElement?.Equals(frameworkElement) == true);

            // SuspendView returns null when the view is already suspended, and view is null when
            // the element is unknown. Either way the caller gets a completed task instead of null.
            return view?.SuspendView() ?? Task.FromResult(0);
        }

        public Task ResumeViewAsync(FrameworkElement frameworkElement)
        {
            var view = _hostedViews.FirstOrDefault(v =>
                v?.FrameworkElement?.Equals(frameworkElement) == true);

            // The same null handling as SuspendViewAsync applies: an unknown or already-running
            // view yields a completed task.
            return view?.ResumeView() ?? Task.FromResult(0);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The finalizer passes false and touches nothing. Only an explicit Dispose drops the
            // references, leaving the fields null afterwards.
            if (disposing)
            {
                this._toolObjects = null;
                this._suiteObjects = null;
                this._hostFrameworkElements = null;
                this._otherViewProviderServices = null;
                this._hostedViews = null;
            }
        }

        private static uint GetResourceColor(string resourceName)
        {
            var color = Colors.White;

            // The resource is read twice, once to test its type and once to unbox it.
            if (Application.Current.Resources[resourceName] is Color)
            {
                color =
                    (Color) Application.Current.Resources[resourceName];
            }

            // Packs the colour as 0xAARRGGBB; for example, A=255, R=16, G=32, B=48 gives
            // 0xFF102030. Each byte is cast to uint before shifting, so A<<24 is never computed as
            // a signed int.
            return ((uint) color.A << 24) | ((uint) color.R << 16) |
                   ((uint) color.G << 8) | color.B;
        }

        /// <summary>
        /// Tracks one element from a provider service, with a suspended flag so the service is
        /// called only when the state actually changes.
        /// </summary>
        private class HostedView
        {
            public HostedView(
                FrameworkElement frameworkElement,
                ViewReference viewReference,
                IWpfViewProviderService wpfViewProviderService)
            {
                FrameworkElement = frameworkElement;
                ViewReference = viewReference;
                WpfViewProviderService = wpfViewProviderService;
            }

            public FrameworkElement FrameworkElement { get; }
            public ViewReference ViewReference { get; }
            private IWpfViewProviderService WpfViewProviderService { get; }
            private bool IsSuspended { get; set; }

            public Task SuspendView()
            {
                // A second suspend returns null instead of calling the service again;
                // SuspendViewAsync turns that null into a completed task.
                if (IsSuspended)
                {
                    return null;
                }

                // The flag flips before the service call, so a call that faults still leaves the
                // view marked suspended.
                IsSuspended = true;

                return
                    WpfViewProviderService.SuspendViewAsync(ViewReference
                        .ViewGuid);
            }

            public Task ResumeView()
            {
                if (!IsSuspended)
                {
                    return null;
                }

                IsSuspended = false;

                return
                    WpfViewProviderService.ResumeViewAsync(ViewReference
                        .ViewGuid);
            }
        }
    }
}
