/*
 * Contract for writing a project archive into a stream and restoring one into a project path, with
 * an options view for each direction.
 */
using System.IO;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract.View;

namespace Zallevia.CoDeSys.Contract
{
    public interface IArchiveService
    {
        IArchiveOptionsView ArchiveOptionsView { get; }

        IDearchiveOptionsView DearchiveOptionsView { get; }

        Task Archive(Stream archiveStream);

        Task Dearchive(Stream archiveStream, string projectPath);
    }
}
