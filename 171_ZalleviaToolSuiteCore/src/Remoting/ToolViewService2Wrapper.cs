using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Wraps view service as a remoting object
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class ToolViewService2Wrapper : ToolViewServiceWrapper, IToolViewService2
    {
        /// <summary>
        /// Constructor for remoting wrapper for <see cref="IToolViewService2"/>
        /// </summary>
        /// <param name="toolViewService">The wrapped view service</param>
        /// <param name="context">The wrapping context</param>
        public ToolViewService2Wrapper(IToolViewService2 toolViewService, WrapperContext context) : base(toolViewService, context) { }
        /// <summary>
        /// Gets or sets the error count of the current project.
        /// </summary>
        /// <value>The error count.</value>
        public int ErrorCount
        {
            // A failed read yields 0, which looks the same as a project with no errors.
            get { return SafeInvoke<IToolViewService2, int>(toolViewService2 => toolViewService2.ErrorCount, () => default(int)); }
            // The wrapper does no range checks, so negative counts reach the wrapped service
            // unchanged.
            set { SafeInvoke<IToolViewService2>(toolViewService2 => { toolViewService2.ErrorCount = value; }); }
        }
        /// <summary>
        /// Gets or sets the warning count of the current project.
        /// </summary>
        /// <value>The warning count.</value>
        public int WarningCount
        {
            // A failed read yields 0, just as for the error count.
            get { return SafeInvoke<IToolViewService2, int>(toolViewService2 => toolViewService2.WarningCount, () => default(int)); }
            set { SafeInvoke<IToolViewService2>(toolViewService2 => { toolViewService2.WarningCount = value; }); }
        }
        /// <summary>
        /// Gets or sets the info count of the current project.
        /// </summary>
        /// <value>The info count.</value>
        public int InfoCount
        {
            // A failed read yields 0, just as for the other counts.
            get { return SafeInvoke<IToolViewService2, int>(toolViewService2 => toolViewService2.InfoCount, () => default(int)); }
            set { SafeInvoke<IToolViewService2>(toolViewService2 => { toolViewService2.InfoCount = value; }); }
        }
    }
}
