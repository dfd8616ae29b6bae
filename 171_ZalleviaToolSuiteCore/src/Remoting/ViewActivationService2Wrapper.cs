using System;
using Zallevia.ToolSuite.SDK;
using Zallevia.SuiteUI.WPF.Contract;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Service for getting notifications about active tool views.
    /// + Wraps view activation service as a remoting object
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class ViewActivationService2Wrapper : ViewActivationServiceWrapper, IViewActivationService2
    {
        /// <summary>
        /// Constructor for remoting wrapper for <see cref="IViewActivationService2"/>
        /// </summary>
        /// <param name="viewActivationService">The wrapped view activation service</param>
        /// <param name="context">The wrapping context</param>
        public ViewActivationService2Wrapper(IViewActivationService2 viewActivationService, WrapperContext context) : base(viewActivationService, context) { }

        /// <summary>
        /// Indicates that views have been deactivated
        /// </summary>
        /// <param name="views">The views that have been deactivated</param>
        public void ViewsDeactivated(Guid[] views)
        {
            // The cast to IViewActivationService2 matches the constructor, which only accepts that
            // type.
            SafeInvoke<IViewActivationService2>(vas => vas.ViewsDeactivated(views));
        }

    }
}
