using System;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// Packs a project folder into one archive file and unpacks it again.
    /// </summary>
    public interface IArchive
    {
        void Compose(Uri source, Uri destination);

        void Extract(Uri source, Uri destinationDir, FilesToRename filesToRename);

        FileEntry First(Uri location, Func<string, bool> filter);
    }
}
