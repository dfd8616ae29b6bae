/*
 * Assembly loading and path services behind INativeServiceFactory.AssemblyLoader. They cover
 * loading single files or pattern matches, listing files, and building codebase and plugin
 * assembly paths. Searches default to "*.dll" in the given folder only.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Zallevia.Plugin.Hosting.Portable.Native
{
    internal interface IAssemblyLoader
    {
        Assembly LoadFrom(Uri path);

        IEnumerable<Assembly> LoadMultipleFrom(Uri path, string searchPattern = "*.dll", bool loadRecursive = false);

        IEnumerable<Uri> CollectFiles(Uri path, string searchPattern = "*.dll", bool loadRecursive = false);

        string GetGeneratedAssemblyPath(IPluginStartupInfo startupInfo);

        string GetCodebase(Assembly assembly, bool includeAssemblyName);

        string GetCodebase(Type baseType, bool includeAssemblyName);

        string GetCodebase(bool includeAssemblyName);

        string BuildFullAssemblyPath(string manifestBasePath, string businessLogicAssemblyPath);
    }
}
