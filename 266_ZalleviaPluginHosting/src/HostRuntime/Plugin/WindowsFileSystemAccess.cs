namespace Zallevia.Plugin.Hosting.HostRuntime.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Zallevia.Plugin.Hosting.Portable.Native;

    /// <summary>
    /// File system access on local paths: datasets are files, paths are folders.
    /// </summary>
    internal class WindowsFileSystemAccess : IFileSystemAccess
    {
        public Stream LoadDataset(Uri path)
        {
            return File.OpenRead(path.LocalPath);
        }

        public IEnumerable<Uri> ListDatasets(Uri basePath, string searchPattern, bool listRecursive)
        {
            var searchOption = listRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            return Directory.EnumerateFiles(basePath.LocalPath, searchPattern, searchOption).Select(file => new Uri(file)).ToList();
        }

        public bool DatasetExists(Uri path)
        {
            return File.Exists(path.LocalPath);
        }

        public bool PathExists(Uri path)
        {
            return Directory.Exists(path.LocalPath);
        }

        public Uri GetLocation(Type pluginManifestType)
        {
            return new Uri(pluginManifestType.Assembly.CodeBase);
        }
    }
}
