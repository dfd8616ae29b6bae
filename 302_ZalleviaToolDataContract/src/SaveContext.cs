namespace Zallevia.ToolData.Contract
{
    /// <summary>
    /// The context to which the save is issued from.
    /// This saveContext is used when it's required to distinguish between save to
    /// project or to archive.
    /// </summary>
    public enum SaveContext
    {
        /// <summary>
        /// Tool data is saved due to save of project.
        /// </summary>
        Project,

        /// <summary>
        /// Tool data is archived(i.e. clipboard copy).
        /// </summary>
        Archive,
    }
}
