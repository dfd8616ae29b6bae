/*
 * Finds package readers by scanning a directory for adapter DLLs whose names carry the subclass's
 * discriminator. It loads each one and creates instances of its exported concrete types that
 * implement the matching reader interface, keeping those that are TPackageReader. Initialize fills
 * the shared reader list, either from the constructor or when called later. The matching methods
 * then filter that list by file extension and by each reader's own Validate check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Package.Adapter
{
    public abstract class PackageManager<TAdapterPackageInfoBase, TPackageReader>
        where TAdapterPackageInfoBase : AdapterPackageInfoBase where TPackageReader : IPackageReader<TAdapterPackageInfoBase>
    {
        /// <summary>
        /// Used in both the file prefix and the interface name: "Foo" gives files starting
        /// "Zallevia.Foo.Adapter" and the interface "Zallevia.Foo.Adapter.Reader.IFooReader".
        /// </summary>
        protected abstract string PackageAssemblyNameDiscriminator { get; }

        /// <summary>
        /// Only grows: each Initialize call appends, so scanning the same directory twice adds a
        /// second instance of each reader.
        /// </summary>
        private readonly List<TPackageReader> _packageReaders = new List<TPackageReader>();

        /// <summary>
        /// A null or whitespace directory skips scanning, leaving the list empty until Initialize
        /// is called.
        /// </summary>
        protected PackageManager(string packageAdapterDirectory = null)
        {
            if (!string.IsNullOrWhiteSpace(packageAdapterDirectory))
                Initialize(packageAdapterDirectory);
        }

        public void Initialize(string packageAdapterDirectory)
        {
            string directory;
            // Falls back to the folder holding this assembly; CodeBase is a URI, so unescaping
            // turns "%20" back into spaces.
            if (string.IsNullOrEmpty(packageAdapterDirectory))
            {
                var uriPath = new Uri(Assembly.GetExecutingAssembly().CodeBase);
                directory = Path.GetDirectoryName(Uri.UnescapeDataString(uriPath.AbsolutePath))!;
            }
            else 
                directory = packageAdapterDirectory;
            foreach (var assemblyFile in Directory.GetFiles(directory))
            {
                var extension = Path.GetExtension(assemblyFile);
                var filename = Path.GetFileName(assemblyFile);

                // Case-sensitive, so ".DLL" files are skipped.
                if (extension != ".dll")
                    continue;

                if (!filename.StartsWith($"Zallevia.{PackageAssemblyNameDiscriminator}.Adapter"))
                    continue;

                List<Type> packageReaderTypes;
                Assembly ass;

                // A file that fails to load or enumerate its types is silently skipped.
                try
                {
                    ass = Assembly.LoadFrom(assemblyFile);

                    packageReaderTypes = ass.GetExportedTypes()
                        .Where(i => !i.IsAbstract && i.GetInterface($"Zallevia.{PackageAssemblyNameDiscriminator}.Adapter.Reader.I{PackageAssemblyNameDiscriminator}Reader") != null)
                        .ToList();
                }
                catch (Exception)
                {
                    continue;
                }

                foreach (var packageReaderType in packageReaderTypes)
                {
                    // Throwing here ends the whole scan, but readers already added stay in the
                    // list.
                    if (packageReaderType.FullName == null)
                        throw new Exception(string.Format("Error loading PackageReader {0}", packageReaderType));

                    // Instances come from a parameterless constructor; types that are not
                    // TPackageReader are skipped.
                    if (ass.CreateInstance(packageReaderType.FullName) is not TPackageReader instance)
                        continue;
                    _packageReaders.Add(instance);
                }
            }
        }

        public List<TPackageReader> GetMatchingPackageReaders(string? filePath = null)
        {
            // Returns a copy, so callers can change it without touching the internal list.
            if (string.IsNullOrWhiteSpace(filePath))
                return _packageReaders.ToList();

            // Lowercased, so SupportedFileFormats must list lowercase entries with the dot:
            // "Pkg.ZIP" gives ".zip".
            var fileExtension = Path.GetExtension(filePath)!.ToLowerInvariant();
            return _packageReaders
                .Where(fwReader => fwReader.SupportedFileFormats.Any(ff => ff == fileExtension) && fwReader.Validate(filePath))
                .ToList();
        }

        public List<TPackageReader> GetMatchingPackageReaders(Stream? stream, string? fileName)
        {
            // A missing stream or file name returns every reader, unfiltered.
            if (stream is null)
                return _packageReaders.ToList();

            if (string.IsNullOrWhiteSpace(fileName))
                return _packageReaders.ToList();

            var fileExtension = Path.GetExtension(fileName)!.ToLowerInvariant();
            return _packageReaders
                .Where(fwReader => fwReader.SupportedFileFormats.Any(ff => ff == fileExtension) && fwReader.Validate(stream, fileName))
                .ToList();
        }

        public (TAdapterPackageInfoBase? info, ReaderResult result) GetPackageInfo(IPackageReader<TAdapterPackageInfoBase> reader, string filePath)
        {
            return reader.Read(filePath, true);
        }


    }
}
