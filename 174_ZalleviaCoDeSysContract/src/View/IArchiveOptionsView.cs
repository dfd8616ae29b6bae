namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// Dataobject for creating an archive
    /// </summary>
    public interface IArchiveOptionsView : IBaseObject, IContentViewReference
    {
        /// <summary>
        /// Is called after the user has chosen an archive file.
        /// </summary>
        void Init();
    }
}
