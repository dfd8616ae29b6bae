/*
 * Abstract file: adds its containing directory, read-only flag, length, and read or write streams,
 * optionally appending.
 */
using System.IO;

namespace Zallevia.Common.Contract.IO
{
    public interface IFileInfo : IFileSystemInfo
    {
        IDirectoryInfo Directory { get; }
        bool IsReadOnly { get; }
        long Length { get; }
        Stream OpenRead();
        Stream OpenWrite(bool append);
    }
}
