/*
 * Wraps basic file and directory calls behind one interface, and opens a file that is given as a
 * stream with a file name.
 */
using System.IO;

namespace Zallevia.ToolSuite.Core.Managers.File
{
    public interface IFileManager
    {
        string ReadAllText(string path);

        bool FileExists(string path);

        bool DirectoryExists(string path);

        void WriteAllText(string path, string content);

        void CreateDirectory(string path);

        string GetFullPath(string path);

        void OpenFileFromStream(Stream stream, string fileName);
    }
}
