namespace Zallevia.ProjectConverter.Import.Xml
{
    /// <summary>
    /// Chooses whether a single wrapping root node is inserted above the imported top-level nodes.
    /// </summary>
    public enum RootNodePolicy
    {
        /// <summary>
        /// The root node gets added if there are more top level nodes than 1.
        /// </summary>
        Dynamic = 0,

        /// <summary>
        /// The root node gets always added.
        /// </summary>
        Always = 1,

        /// <summary>
        /// The root node gets never added.
        /// </summary>
        Never = 2
    }

}
