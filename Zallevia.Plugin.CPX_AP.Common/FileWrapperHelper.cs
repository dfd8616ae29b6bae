using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zallevia.Plugin.CPX_AP.Common
{
    public static class FileWrapperHelper
    {
        /// <summary>
        /// The embedded resources of the assembly under the given folder (resource name prefix) that end in the
        /// extension; a file's name is the part of the resource name after the folder, e.g. "A_Generic.xaml".
        /// </summary>
        public static IEnumerable<FileWrapper> GetEmbeddedFiles(Assembly assembly, string resourceFolder, string extension)
        {
            var prefix = resourceFolder.EndsWith(".") ? resourceFolder : resourceFolder + ".";

            return assembly.GetManifestResourceNames()
                .Where(name => name.StartsWith(prefix, StringComparison.Ordinal) &&
                               name.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
                .Select(name => new FileWrapper(new FileWrapperInfo(name.Substring(prefix.Length)), assembly.GetManifestResourceStream(name)))
                .ToList();
        }
    }
}
