namespace Zallevia.ToolData.Contract
{
    /// <summary>
    /// Represents the possible scopes for a dataset.
    /// Currently only tool scope is supported.
    /// </summary>
    public enum DataScope
    {
        /// <summary>
        /// The data belongs to a component.
        /// </summary>
        Component,

        /// <summary>
        /// The data belongs to a tool.
        /// </summary>
        Tool,

        /// <summary>
        /// The data belongs to project.
        /// Not supported.
        /// </summary>
        Global,
        // Names the drives tool's data sets use: project data is the component's, system data the tool's and settings the global ones
        Project = Component,
        SystemData = Tool,
        Settings = Global,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        SuiteComponent,
        ToolSuite,
    }
}
