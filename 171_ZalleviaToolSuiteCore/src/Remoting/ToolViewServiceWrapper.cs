using System;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Wraps view service as a remoting object
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class ToolViewServiceWrapper : LoggingWrapper<IToolViewService>, IToolViewService
    {
        /// <summary>
        /// Constructor for remoting wrapper for <see cref="IToolViewService"/>
        /// </summary>
        /// <param name="toolViewService">The wrapped view service</param>
        /// <param name="context">The wrapping context</param>
        public ToolViewServiceWrapper(IToolViewService toolViewService, WrapperContext context) : base(toolViewService, context) { }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this instance gracefully.
        /// </summary>
        /// <param name="disposing">Whether to release managed resources</param>
        // ReSharper disable once VirtualMemberNeverOverridden.Global
        protected virtual void Dispose(bool disposing)
        {
            // Unlike the data service wrapper, success is not traced here; the result of
            // SafeInvoke is ignored.
            SafeInvoke(toolViewService => { toolViewService.Dispose(); });
        }
        
        /// <summary>
        /// Initializes the specified navigation URL.
        /// </summary>
        public Task InitializeAsync()
        {
            return SafeInvokeAsync(toolViewService => toolViewService.InitializeAsync());
        }

        /// <summary>
        /// Receives the new navigation URL.
        /// </summary>
        /// <param name="navigationUrl">The navigation URL.</param>
        public void ContextChanged(string navigationUrl)
        {
            // The navigation URL is forwarded unchanged, including null.
            SafeInvoke(toolViewService => { toolViewService.ContextChanged(navigationUrl); });
        }

        /// <summary>
        /// Informs the view service that the plugin has lost its active context and 
        /// the view will be deactivated.
        /// </summary>
        public void LostContext()
        {
            SafeInvoke(toolViewService => {
                // The trace is written inside the delegate, so it appears only when the wrapped
                // service was reached, just before LostContext runs.
                TraceInfo(@"Notifying tool view that context is lost.");
                toolViewService.LostContext(); }
                );
        }

        /// <summary>
        /// Gets the contexts available.
        /// </summary>
        /// <value>The contexts.</value>
        public IEnumerable<IContextView> Contexts => SafeInvoke(toolViewService => toolViewService.Contexts, () => default(IEnumerable<IContextView>));

        /// <summary>
        /// Overrides <see cref="IToolViewService.ContextCollectionChanged"/> to add and remove handler safely
        /// </summary>
        public event EventHandler ContextCollectionChanged
        {
            add
            {
                // The subscription lives on the wrapped service; if adding fails, the handler is
                // never called and no error reaches the caller.
                SafeInvoke(toolViewService => { toolViewService.ContextCollectionChanged += value; });
            }
            remove
            {
                SafeInvoke(toolViewService => { toolViewService.ContextCollectionChanged -= value; });
            }
        }
    }
}
