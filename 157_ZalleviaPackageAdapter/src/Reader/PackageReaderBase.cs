using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Package.Adapter.Reader
{
    /// <summary>
    /// Common part of package readers: file handling and the extension check; the format itself is
    /// read by <see cref="Read(Stream,string,bool)"/> and checked by <see cref="InnerValidate"/>.
    /// </summary>
    public abstract class PackageReaderBase<TPackageInfo> : IPackageReader<TPackageInfo>
        where TPackageInfo : AdapterPackageInfoBase
    {
        public List<string> SupportedFileFormats { get; } = new List<string>();

        public virtual (TPackageInfo, ReaderResult) Read(string filePath, bool calculateCrc = true)
        {
            using (var stream = File.OpenRead(filePath))
            {
                var result = Read(stream, Path.GetFileName(filePath), calculateCrc);
                if (result.Item1 != null)
                    result.Item1.FilePath = filePath;
                return result;
            }
        }

        public abstract (TPackageInfo, ReaderResult) Read(Stream stream, string name, bool calculateCrc = true);

        public bool Validate(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
                return false;
            using (var stream = File.OpenRead(filePath))
                return Validate(stream, Path.GetFileName(filePath));
        }

        public bool Validate(Stream stream, string name)
        {
            if (stream == null || !SupportedFileFormats.Contains(Path.GetExtension(name ?? string.Empty).ToLowerInvariant()))
                return false;
            var origin = stream.CanSeek ? stream.Position : 0;
            try
            {
                return InnerValidate(stream);
            }
            catch (Exception)
            {
                // A stream the format check cannot read is simply not this reader's format.
                return false;
            }
            finally
            {
                if (stream.CanSeek)
                    stream.Position = origin;
            }
        }

        /// <summary>
        /// Checks the content of the stream for the reader's format.
        /// </summary>
        protected abstract bool InnerValidate(Stream stream);

        (TPackageInfo package, ReaderResult result) IPackageReader<TPackageInfo>.Read(string filePath, bool calculateCrc)
        {
            return Read(filePath, calculateCrc);
        }

        (TPackageInfo package, ReaderResult result) IPackageReader<TPackageInfo>.Read(Stream stream, string name, bool calculateCrc)
        {
            return Read(stream, name, calculateCrc);
        }
    }
}
