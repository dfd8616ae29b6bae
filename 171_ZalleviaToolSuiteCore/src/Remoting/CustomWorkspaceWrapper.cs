/*
 * Passes disposal, the Content value and ContentChanged subscriptions of an ICustomWorkspace
 * through to the wrapped workspace, each access routed through the SafeInvoke helper inherited
 * from LoggingWrapper.
 */
namespace Zallevia.ToolSuite.Core.Remoting {
    using System.Diagnostics.CodeAnalysis;
    using Zallevia.SuiteUI.Contract;
    using Zallevia.SuiteUI.Contract.ToolView;
    using Zallevia.ToolSuite.SDK;

    [ExcludeFromCodeCoverage]
    internal class CustomWorkspaceWrapper : LoggingWrapper<ICustomWorkspace>, ICustomWorkspace {

        public CustomWorkspaceWrapper(ICustomWorkspace customWorkspace, WrapperContext context) : base(customWorkspace, context) {
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not checked; both paths forward Dispose to the wrapped workspace.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            SafeInvoke(customWorkspace => customWorkspace.Dispose());
        }

        public ViewReference Content {
            get { return SafeInvoke(customWorkspace => { return customWorkspace.Content; }); }
        }

        public event System.EventHandler ContentChanged {
            // Handlers are attached to the wrapped workspace, not kept here, so removal must pass
            // the same delegate instance.
            add { SafeInvoke(customWorkspace => { customWorkspace.ContentChanged += value; }); }
            remove { SafeInvoke(customWorkspace => { customWorkspace.ContentChanged -= value; }); }
        }
    }
}
