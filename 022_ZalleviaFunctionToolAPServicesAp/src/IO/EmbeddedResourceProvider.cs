using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Zallevia.Common.Contract.IO;

namespace Zallevia.FunctionTool.APServices.ApddHandling.IO
{
    /// <summary>
    /// The files embedded in an assembly, found by the folder (resource name prefix) they were embedded from.
    /// </summary>
    public sealed class EmbeddedResourceProvider
    {
        private static readonly ConcurrentDictionary<Assembly, EmbeddedResourceProvider> Providers =
            new ConcurrentDictionary<Assembly, EmbeddedResourceProvider>();

        private readonly Assembly _assembly;

        private EmbeddedResourceProvider(Assembly assembly)
        {
            _assembly = assembly;
        }

        /// <summary>
        /// The provider of the assembly; one per assembly.
        /// </summary>
        public static EmbeddedResourceProvider Get(Assembly assembly) => Providers.GetOrAdd(assembly, a => new EmbeddedResourceProvider(a));

        /// <summary>
        /// The embedded files under the folder that end in the extension; a file's name is the part of the resource name
        /// after the folder.
        /// </summary>
        public IEnumerable<IFileInfo> GetEmbeddedFiles(string resourceFolder, string extension)
        {
            var prefix = resourceFolder.EndsWith(".") ? resourceFolder : resourceFolder + ".";

            return _assembly.GetManifestResourceNames()
                .Where(name => name.StartsWith(prefix, StringComparison.Ordinal) &&
                               name.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
                .Select(name => new EmbeddedFileInfo(_assembly, name, name.Substring(prefix.Length)));
        }
    }

    /// <summary>
    /// A file embedded in an assembly: it exists and can be read, not changed.
    /// </summary>
    public sealed class EmbeddedFileInfo : IFileInfo
    {
        private readonly Assembly _assembly;
        private readonly string _resourceName;

        public EmbeddedFileInfo(Assembly assembly, string resourceName, string name)
        {
            _assembly = assembly;
            _resourceName = resourceName;
            Name = name;
        }

        public string Name { get; }

        public bool CanCreate => false;

        public bool CanRename => false;

        public bool CanDelete => false;

        public bool Exists => true;

        public IDirectoryInfo Directory => null;

        public bool IsReadOnly => true;

        public long Length
        {
            get
            {
                using (var stream = OpenRead())
                {
                    return stream.Length;
                }
            }
        }

        public Stream OpenRead() => _assembly.GetManifestResourceStream(_resourceName);

        public Stream OpenWrite(bool append) => throw new NotSupportedException("An embedded file can't be written.");

        public void Create() => throw new NotSupportedException("An embedded file can't be created.");

        public void Rename(string newName) => throw new NotSupportedException("An embedded file can't be renamed.");

        public void Delete() => throw new NotSupportedException("An embedded file can't be deleted.");

        public void Refresh()
        {
        }
    }
}
