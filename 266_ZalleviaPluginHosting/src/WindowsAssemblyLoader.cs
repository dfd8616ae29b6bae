namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Zallevia.Plugin.Hosting.Portable.Native;

    /// <summary>
    /// Loads assemblies from files and tells where assemblies live. Code bases are local file paths;
    /// without the assembly name they are the assembly's folder. A missing file loads as null, which the callers report.
    /// </summary>
    internal class WindowsAssemblyLoader : IAssemblyLoader
    {
        public Assembly LoadFrom(Uri path)
        {
            return File.Exists(path.LocalPath) ? Assembly.LoadFrom(path.LocalPath) : null;
        }

        public IEnumerable<Assembly> LoadMultipleFrom(Uri path, string searchPattern = "*.dll", bool loadRecursive = false)
        {
            return CollectFiles(path, searchPattern, loadRecursive).Select(LoadFrom).ToList();
        }

        public IEnumerable<Uri> CollectFiles(Uri path, string searchPattern = "*.dll", bool loadRecursive = false)
        {
            var searchOption = loadRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            return Directory.EnumerateFiles(path.LocalPath, searchPattern, searchOption).Select(file => new Uri(file)).ToList();
        }

        public string GetGeneratedAssemblyPath(IPluginStartupInfo startupInfo)
        {
            return AssemblyPathHelper.GetGeneratedAssemblyPath(startupInfo);
        }

        public string GetCodebase(Assembly assembly, bool includeAssemblyName)
        {
            var assemblyPath = new Uri(assembly.CodeBase).LocalPath;
            return includeAssemblyName ? assemblyPath : Path.GetDirectoryName(assemblyPath);
        }

        public string GetCodebase(Type baseType, bool includeAssemblyName)
        {
            return GetCodebase(baseType.Assembly, includeAssemblyName);
        }

        /// <summary>
        /// The code base of the hosting itself: the folder the host's generated assemblies are
        /// looked up in.
        /// </summary>
        public string GetCodebase(bool includeAssemblyName)
        {
            return GetCodebase(typeof(WindowsAssemblyLoader).Assembly, includeAssemblyName);
        }

        public string BuildFullAssemblyPath(string manifestBasePath, string businessLogicAssemblyPath)
        {
            return AssemblyPathHelper.BuildFullAssemblyPath(manifestBasePath, businessLogicAssemblyPath);
        }
    }
}
