using System.Collections.Generic;
using System.IO;

namespace Zallevia.Package.Adapter.Reader
{
    /// <summary>
    /// A reader for one kind of package file, loaded by a PackageManager from an adapter library.
    /// </summary>
    public interface IPackageReader<TPackageInfo> where TPackageInfo : AdapterPackageInfoBase
    {
        /// <summary>
        /// File extensions in lower case with the dot, e.g. ".zip".
        /// </summary>
        List<string> SupportedFileFormats { get; }

        (TPackageInfo package, ReaderResult result) Read(string filePath, bool calculateCrc = true);

        (TPackageInfo package, ReaderResult result) Read(Stream stream, string name, bool calculateCrc = true);

        bool Validate(string filePath);

        bool Validate(Stream stream, string name);
    }
}
