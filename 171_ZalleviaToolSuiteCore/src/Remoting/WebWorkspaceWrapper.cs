using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Wraps the <see cref="IWebWorkspace"/> as a remoting object
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class WebWorkspaceWrapper : LoggingWrapper<IWebWorkspace>, IWebWorkspace
    {
        /// <summary>
        /// Creates a remoting object by wrapping the given <see cref="IWebWorkspace"/>.
        /// </summary>
        /// <param name="webWorkspace">The workspace to wrap.</param>
        /// <param name="context">The context for the wrapper.</param>
        public WebWorkspaceWrapper(IWebWorkspace webWorkspace, WrapperContext context) : base(webWorkspace, context) { }

        /// <summary>
        /// The unique browser id to use for identifying the correct browser if there are multiple open browsers at the same time 
        /// </summary>
        public Guid BrowserId => SafeInvoke(workspace => workspace.BrowserId, () => default(Guid));

        /// <summary>
        /// Gets an url that is automatically loaded as soon as the browser is initialized.
        /// </summary>
        public string StartUrl => SafeInvoke(workspace => workspace.StartUrl, () => default(string));

        /// <summary>
        /// Gets an html string that is automatically loaded as soon as the browser is initialized.
        /// </summary>
        public string StartHtml => SafeInvoke(workspace => workspace.StartHtml, () => default(string));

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
            // The wrapped workspace is disposed here, so the wrapper is taken to own it.
            SafeInvoke(workspace => { workspace.Dispose(); });
        }
    }
}
