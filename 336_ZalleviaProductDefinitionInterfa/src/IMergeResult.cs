namespace Zallevia.ProductDefinition.Interfaces
{
    /// <summary>
    /// This interface describes the structure of Conflict <see cref="ConflictType"/>
    /// </summary>
    public interface IMergeResult
    {
        /// <summary>
        /// Returns true, if merge conflict appears
        /// </summary>
        bool HasConflict { get; }

        /// <summary>
        /// Returns true, if element appears only in higher prio definition
        /// </summary>
        bool IsOnlyInHighestPriorityDefinition { get; }

        /// <summary>
        /// Returns wether the element is not in the higher prio definition
        /// </summary>
        bool IsNotInHighestPriorityDefinition { get; }
    }
}
