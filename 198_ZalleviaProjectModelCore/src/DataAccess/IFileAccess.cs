using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// The file system access of the project source handlers, the archive and the recent projects list.
    /// </summary>
    public interface IFileAccess
    {
        Stream CreateWritableStream(Uri location);

        Stream CreateReadableStream(Uri location);

        bool CheckRootExists(Uri location);

        bool FileExists(Uri filePath);

        bool DirectoryExists(Uri directoryPath);

        void DeleteFile(Uri location);

        void DeleteDirectory(Uri location, bool recursive);

        IEnumerable<Uri> GetFiles(Uri location, bool includeSubDirectories);

        IEnumerable<Uri> GetDirectories(Uri location, bool recursive);

        Uri CreateTemporaryDirectory();

        void CopyDirectory(Uri source, Uri destination, bool recursive);

        void MoveDirectory(Uri source, Uri destination);

        void SetLastWriteTime(Uri fileName, DateTime lastModificationDate);
    }
}
