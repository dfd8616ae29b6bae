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
    }
}
