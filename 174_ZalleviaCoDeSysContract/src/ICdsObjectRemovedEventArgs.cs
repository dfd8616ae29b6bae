namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for removed object event.
    /// </summary>
    public interface ICdsObjectRemovedEventArgs
    {
        /// <summary>
        /// Gets the meta object.
        /// </summary>
        ICdsMetaObject MetaObject { get; }
    }
}
