using System.IO;

namespace Zallevia.Plugin.CPX_AP.Common
{
    /// <summary>
    /// A file's content together with its name.
    /// </summary>
    public class FileWrapper
    {
        public FileWrapper(FileWrapperInfo info, Stream stream)
        {
            Info = info;
            Stream = stream;
        }

        public FileWrapperInfo Info { get; }

        public Stream Stream { get; }
    }

    public class FileWrapperInfo
    {
        public FileWrapperInfo(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }
}
