using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.SuiteUI.PlugInSide.ToolView
{
    // The commissioning plug-in essentials' ContextViewBase creates it with the context's name and navigation key and
    // sets the workspace, toolbar, dashboard flags and issue count; the suite host reads it through IContextView3.

    /// <summary>
    /// A context of a plug-in's tool view: its name, navigation key, workspace, toolbar and issue counts.
    /// </summary>
    public class ContextView : IContextView3
    {
        private object _workspace;
        private ViewReference _toolbar;
        private bool _showConnectionDashboard;
        private bool _isConnectionDashboardPassiv;
        private int _issueCount;
        private int _errorCount;
        private int _warningCount;
        private int _infoCount;

        public ContextView(string name, string navigationKey)
        {
            Name = name;
            NavigationKey = navigationKey;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string NavigationKey { get; }

        public string Name { get; }

        /// <summary>
        /// The workspace shown for this context (a standard or a custom workspace).
        /// </summary>
        public object Workspace
        {
            get => _workspace;
            set => Set(ref _workspace, value);
        }

        public Type WorkspaceType => _workspace?.GetType();

        public ViewReference Toolbar
        {
            get => _toolbar;
            set => Set(ref _toolbar, value);
        }

        public bool ShowConnectionDashboard
        {
            get => _showConnectionDashboard;
            set => Set(ref _showConnectionDashboard, value);
        }

        public bool IsConnectionDashboardPassiv
        {
            get => _isConnectionDashboardPassiv;
            set => Set(ref _isConnectionDashboardPassiv, value);
        }

        public int IssueCount
        {
            get => _issueCount;
            set => Set(ref _issueCount, value);
        }

        public int ErrorCount
        {
            get => _errorCount;
            set => Set(ref _errorCount, value);
        }

        public int WarningCount
        {
            get => _warningCount;
            set => Set(ref _warningCount, value);
        }

        public int InfoCount
        {
            get => _infoCount;
            set => Set(ref _infoCount, value);
        }

        /// <summary>
        /// The workspace as the asked type, or the default when it is not of that type.
        /// </summary>
        public TWorkspace TryGetWorkspace<TWorkspace>()
        {
            return _workspace is TWorkspace workspace ? workspace : default(TWorkspace);
        }

        /// <summary>
        /// The context owns its workspace: disposing the context disposes it.
        /// </summary>
        public void Dispose()
        {
            (_workspace as IDisposable)?.Dispose();
            _workspace = null;
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            if (propertyName == nameof(Workspace))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WorkspaceType)));
            }
        }
    }
}
