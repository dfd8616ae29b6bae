/*
 * Exposes three fixed sets of device description files embedded in this assembly as read-only
 * lists. Each set is built from the .json resources under its own resource path. Each set is
 * created on first access and then reused, with creation serialized by locking on the shared
 * resource provider.
 */
using Zallevia.Common.Contract.IO;
using Zallevia.FunctionTool.APServices.ApddHandling.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription
{
    public class EmbeddedApddFiles : IReadOnlyList<IFileInfo>
    {
        /// <summary>
        /// The provider is bound to the assembly that declares this class, so only that assembly's
        /// embedded resources are listed.
        /// </summary>
        private static readonly EmbeddedResourceProvider ResourceProvider = EmbeddedResourceProvider.Get(Assembly.GetAssembly(typeof(EmbeddedApddFiles)));

        private static EmbeddedApddFiles _release;
        private static EmbeddedApddFiles _development;
        private static EmbeddedApddFiles _stable;
        private readonly List<IFileInfo> _apddFiles;

        /// <summary>
        /// The file list is taken once here and stays fixed; the class offers no way to change it.
        /// </summary>
        private EmbeddedApddFiles(string embeddedResourcePath)
        {
            _apddFiles = ResourceProvider
                .GetEmbeddedFiles(embeddedResourcePath, ".json")
                .ToList();
        }

        public static EmbeddedApddFiles Release
        {
            get
            {
                // The lock makes the null check and the creation one step, so concurrent first
                // callers get the same instance.
                lock (ResourceProvider)
                {
                    return _release ?? (_release = new EmbeddedApddFiles("Zallevia.FunctionTool.APServices.ApddHandling.Resources.Apdd.Release"));
                }
            }
        }

        public static EmbeddedApddFiles Development
        {
            get
            {
                lock (ResourceProvider)
                {
                    return _development ?? (_development =
                               new EmbeddedApddFiles("Zallevia.FunctionTool.APServices.ApddHandling.Resources.Apdd.Development"));
                }
            }
        }

        public static EmbeddedApddFiles Stable
        {
            get
            {
                lock (ResourceProvider)
                {
                    return _stable ?? (_stable = new EmbeddedApddFiles("Zallevia.FunctionTool.APServices.ApddHandling.Resources.Apdd.Stable"));
                }
            }
        }

        public IEnumerator<IFileInfo> GetEnumerator()
        {
            return _apddFiles.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Count => _apddFiles.Count;

        public IFileInfo this[int index] => _apddFiles[index];
    }
}
