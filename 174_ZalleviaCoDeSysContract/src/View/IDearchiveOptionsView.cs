using System.IO;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// class for removing an archive
    /// </summary>
    public interface IDearchiveOptionsView : IBaseObject, IContentViewReference
    {
        /// <summary>
        /// Uses an opened fileStream object for reading the archive infos
        /// </summary>
        /// <param name="archiveFile">Stream which contains an archive file</param>
        void LoadArchive(Stream archiveFile);
    }
}
