/*
 * Workspace view that forwards user interactions to WorkSpaceViewModel. Sidebar expansion changes
 * and becoming visible are tracked as events. A double click runs the navigator's tree
 * double-click command. A left click clears the selection held by SelectionManager.
 */
using System.Windows;
using System.Windows.Input;
using Zallevia.CustomControls;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.TopologyEditor.Views;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    ///     Interaction logic for SuiteWorkSpaceView.xaml
    /// </summary>
    public partial class SuiteWorkSpaceView
    {
        public SuiteWorkSpaceView()
        {
            InitializeComponent();
            IsVisibleChanged += SuiteWorkSpaceView_OnIsVisibleChanged;

            MainWorkspaceControl.RightSidebarExpandedChanged += OnRightSidebarExpandedChanged;
            MainWorkspaceControl.LeftSidebarExpandedChanged += OnLeftSidebarExpandedChanged;
        }

        /// <summary>
        /// The direct cast throws if DataContext is null or not a WorkSpaceViewModel, which also
        /// holds for the right-sidebar and visibility handlers; the double-click handler instead
        /// skips such a context.
        /// </summary>
        private void OnLeftSidebarExpandedChanged(object sender, bool e)
        {
            ((WorkSpaceViewModel)DataContext).TrackLeftSidebarEvent(e);
        }

        private void OnRightSidebarExpandedChanged(object sender, bool e)
        {
            ((WorkSpaceViewModel)DataContext).TrackRightSidebarEvent(e);
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var viewModel = DataContext as WorkSpaceViewModel;
            // The command runs with a null parameter.
            viewModel?.NavigatorViewModel.TreeDoubleClickCommand.Execute(null);
        }

        private void Control_OnMouseLeftClick(object sender, MouseButtonEventArgs e)
        {
            SelectionManager.Instance.ClearSelection(this);
        }
        /// <summary>
        /// e.NewValue is true only when the view becomes visible, so hiding it is not tracked.
        /// </summary>
        private void SuiteWorkSpaceView_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool) e.NewValue)
            {
                ((WorkSpaceViewModel) DataContext).TrackTabEvent();
            }
        }
    }
}
