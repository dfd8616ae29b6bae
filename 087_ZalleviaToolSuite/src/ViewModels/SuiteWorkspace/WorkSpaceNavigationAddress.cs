namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    // Declared nowhere in the checkout; written from its caller (the workspace, which names the focused area's
    // navigation key after these members; AllWorkspaceNavigationKeys lists the same names).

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
