/*
 * Abstract file system directory that navigates to its parent and root, enumerates child
 * directories and files by optional search pattern or looks them up by relative path, and creates
 * or deletes them. Capability flags allow testing creation beforehand, and Delete(bool) adds a
 * recursive option to the inherited Delete.
 */
using System.Collections.Generic;

namespace Zallevia.Common.Contract.IO
{
    public interface IDirectoryInfo : IFileSystemInfo
    {
        IDirectoryInfo Parent { get; }
        IDirectoryInfo Root { get; }
        string GetRootPath();
        IEnumerable<IDirectoryInfo> GetDirectories(string searchPattern = null);
        string[] GetDirectoryNames(string searchPattern = null);
        IDirectoryInfo GetDirectory(string relativePath);
        IFileInfo GetFile(string relativePath);
        IEnumerable<IFileInfo> GetFiles(string searchPattern = null);
        string[] GetFileNames(string searchPattern = null);
        bool CanCreateSubDirectory { get; }
        bool CanCreateFile { get; }
        IDirectoryInfo CreateSubDirectory(string relativePath);
        IFileInfo CreateFile(string relativePath);
        void Delete(bool recursive);
    }
}
