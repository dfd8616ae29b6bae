using System;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using JetBrains.Annotations;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts
{
    /// <inheritdoc cref="IContextView2" />
    public class ContextViewBase : ContextView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContextViewBase"/> class with a <see cref="WorkspaceBase"/>
        /// </summary>
        public ContextViewBase([CanBeNull] WorkspaceBase workspace, bool showConnectionDashboard, bool isConnectionDashboardPassiv)
            : base(workspace?.ContextName, workspace?.ContextKey)
        {
            // With a null workspace the base gets null name and key, and Workspace,
            // WorkspaceInstance and Toolbar stay unset.
            if (workspace != null)
            {
                // A workspace without a menu yields a toolbar reference to Guid.Empty.
                var toolbarViewReference = new ViewReference(workspace.Menu?.ViewId ?? Guid.Empty);

                // The handler is attached but never removed here, so the workspace keeps this view
                // reachable for as long as the workspace lives.
                workspace.ValidationChanged += WorkspaceOnValidationChanged;
                WorkspaceInstance = workspace;
                Workspace = workspace;
                Toolbar = toolbarViewReference;
            }
            ShowConnectionDashboard = showConnectionDashboard;
            IsConnectionDashboardPassiv = isConnectionDashboardPassiv;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextViewBase"/> class with a <see cref="ICustomWorkspace"/>
        /// </summary>
        public ContextViewBase([NotNull] ICustomWorkspace workspace,
                               [NotNull] ViewReference toolbarViewReference,
                               [NotNull] string contextName,
                               [NotNull] string contextKey,
                               bool showConnectionDashboard,
                               bool isConnectionDashboardPassiv)
        : base(contextName, contextKey)
        {
            // No ValidationChanged subscription on this path, so IssueCount is not updated from
            // the workspace.
            if (workspace != null)
            {
                WorkspaceInstance = workspace;
                Workspace = workspace;
                Toolbar = toolbarViewReference;
            }
            ShowConnectionDashboard = showConnectionDashboard;
            IsConnectionDashboardPassiv = isConnectionDashboardPassiv;
        }

        /// <summary>
        /// The workspace instance shown by this context view.
        /// </summary>
        public object WorkspaceInstance { get; private set; }

        /// <summary>
        /// The WorkspaceOnValidationChanged response.
        /// </summary>
        /// <remarks>
        /// Updates the issue count of this context view from the <see cref="WorkspaceBase"/>.
        /// </remarks>
        private void WorkspaceOnValidationChanged([CanBeNull] object sender, [CanBeNull] EventArgs e)
        {
            // Assumes the stored workspace is a WorkspaceBase; the handler is only attached in the
            // constructor that takes one.
            var workspace = this.TryGetWorkspace<WorkspaceBase>();
            this.IssueCount = workspace.AllIssuesCount;
            
        }

        /// <summary>
        /// Does nothing when the workspace came in as an ICustomWorkspace that is not a
        /// WorkspaceBase.
        /// </summary>
        public void SetIsOnline(bool value)
        {
            if (WorkspaceInstance is WorkspaceBase ws)
            {
                ws.IsOnline = value;
            }
        }
    }
}
