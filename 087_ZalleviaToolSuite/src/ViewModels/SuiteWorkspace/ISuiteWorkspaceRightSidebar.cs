/*
 * Describes a workspace right sidebar panel by name, icon and tooltip, with hooks to set focus,
 * reset and refresh.
 */
#region

using Zallevia.ToolSuite.ViewModels.Catalog;

#endregion

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public interface ISuiteWorkspaceRightSidebar
    {
        string Name { get; }
        object Icon { get; }
        void SetInitialFocus();
        void Reset();
        void Refresh();
        string ToolTip { get; }
    }
}
