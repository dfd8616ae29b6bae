namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    /// The areas of the workspace a navigation key can point to. Only the names are read; chosen because no file
    /// names their values: in the order of AllWorkspaceNavigationKeys.
    /// </summary>
    public enum WorkSpaceNavigationAddress
    {
        WorkSpace,
        WorkSpaceNavigator,
        WorkSpaceRightsidebar,
        WorkSpaceRightsidebarCatalog,
        WorkSpaceRightsidebarScan,
        WorkSpaceRightsidebarComponentDetail,
    }
}
