/*
 * Adds an archive overload that chooses whether the project file goes in, plus extra files and a
 * comment.
 */
using System.IO;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract.View;

namespace Zallevia.CoDeSys.Contract
{
    public interface IArchiveService2 : IArchiveService
    {
        Task Archive(bool includeProjectFile, string[] additionalFiles, string comment, Stream archiveStream);
    }
}
