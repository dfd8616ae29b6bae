using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Service for getting notifications about active tool views.
    /// + Wraps view activation service as a remoting object 
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class ViewActivationServiceWrapper : LoggingWrapper<IViewActivationService>, IViewActivationService
    {
        /// <summary>
        /// Constructor for remoting wrapper for <see cref="IViewActivationService"/>
        /// </summary>
        /// <param name="viewActivationService">The wrapped view activation service</param>
        /// <param name="context">The wrapping context</param>
        public ViewActivationServiceWrapper(IViewActivationService viewActivationService, WrapperContext context) : base(viewActivationService, context) { }

        /// <summary>
        /// Occurs when tool views are activated by sending message.
        /// </summary>
        /// <remarks>In this sent message the sender is always of type <see cref="ViewsActivatedEventArgs"/> and should not be NULL.</remarks>
        public event EventHandler<object> ViewsActivatedExternaly
        {
            add
            {
                // The handler receives an object argument; per the documented contract it carries
                // ViewsActivatedEventArgs.
                SafeInvoke(viewActivationService => viewActivationService.ViewsActivatedExternaly += value);
            }
            remove
            {
                SafeInvoke(viewActivationService => viewActivationService.ViewsActivatedExternaly -= value);
            }
        }

        /// <summary>
        /// Indicates that views have been activated
        /// </summary>
        /// <param name="views">The views that have been activated</param>
        public void ViewsActivated(IEnumerable<Guid> views)
        {
            // The views sequence is forwarded as is, without being copied or enumerated first, so
            // the wrapped service sees any later changes made to it.
            SafeInvoke(viewActivationService => viewActivationService.ViewsActivated(views));
        }

    }
}
