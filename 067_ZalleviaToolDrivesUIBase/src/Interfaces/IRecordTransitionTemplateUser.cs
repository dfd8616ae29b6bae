namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    /// <summary>
    /// Interface defining an abstraction for a recordtransition represented in a view model.
    /// </summary>
    public interface IRecordTransitionTemplateUser
    {
        /// <summary>
        /// Gets the target record set index.
        /// </summary>
        uint TargetRecordSetIndex { get; }

        /// <summary>
        /// Gets the source record set index.
        /// </summary>
        uint SourceRecordSetIndex { get; }
    }
}
