/*
 * Members shared by abstract files and directories: name, existence, capability flags, and create,
 * rename, delete and refresh operations.
 */
namespace Zallevia.Common.Contract.IO
{
    public interface IFileSystemInfo
    {
        string Name { get; }
        bool CanCreate { get; }
        bool CanRename { get; }
        bool CanDelete { get; }

        bool Exists { get; }

        void Create();
        void Rename(string newName);
        void Delete();
        void Refresh();
    }
}
