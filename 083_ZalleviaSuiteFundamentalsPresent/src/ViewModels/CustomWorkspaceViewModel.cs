/*
 * Holds the view for one custom workspace. InitializeAsync asks the suite view provider for a view
 * of the workspace's content and stores it in Content, which raises PropertyChanged only when the
 * new view differs. The workspace and tool objects are stored without null checks.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    public class CustomWorkspaceViewModel : BindableBase, INotifyPropertyChanged, IDisposable
    {
        private readonly ICustomWorkspace _workspace;
        private readonly ToolObjects _toolObjects;
        private FrameworkElement _content;

        public CustomWorkspaceViewModel(ICustomWorkspace workspace, ToolObjects toolObjects)
        {
            _workspace = workspace;
            _toolObjects = toolObjects;
        }

        ~CustomWorkspaceViewModel()
        {
            Dispose(false);
        }

        public FrameworkElement Content
        {
            get => _content;
            set
            {
                if (Equals(value, _content)) return;
                _content = value;
                OnPropertyChanged();
            }
        }
        public async Task InitializeAsync()
        {
            Content = await _toolObjects.SuiteViewProvider.GetViewAsync(_workspace.Content);
        }

        /// <summary>
        /// Dispose(bool) is empty, so Dispose and the finalizer release nothing and leave the
        /// workspace undisposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
