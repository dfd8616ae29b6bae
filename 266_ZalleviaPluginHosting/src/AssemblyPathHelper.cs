/*
 * Turns plugin startup data into file paths: the generated assembly sits in the host base
 * directory, and the plugin assembly path is resolved against the manifest directory unless it is
 * already absolute.
 */
namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.IO;
    using Zallevia.Plugin.Hosting.Portable.Native;

    internal static class AssemblyPathHelper
    {
        public static string GetGeneratedAssemblyPath(IPluginStartupInfo pluginStartupInfo)
        {
            var assemblyName = pluginStartupInfo.InterfaceAssemblyQualifiedName.Split(',')[1].Trim();
            return Path.Combine(pluginStartupInfo.HostBasePath, assemblyName + ".g.dll");
        }

        public static string BuildFullAssemblyPath(IPluginStartupInfo startupInfo)
        {
            return BuildFullAssemblyPath(startupInfo.ManifestBaseDirectory, startupInfo.PluginAssemblyPath);
        }

        public static string BuildFullAssemblyPath(string manifestBasePath, string businessLogicAssemblyPath)
        {
            string fullAssemblyPath;
            Uri absoluteUri;

            // A path that parses as an absolute URI, such as a rooted Windows path, is returned
            // unchanged; anything else is taken relative to the manifest directory.
            if (Uri.TryCreate(businessLogicAssemblyPath, UriKind.Absolute, out absoluteUri))
            {
                fullAssemblyPath = businessLogicAssemblyPath;
            }
            else
            {
                fullAssemblyPath = Path.Combine(manifestBasePath, businessLogicAssemblyPath);
            }

            return fullAssemblyPath;
        }
    }
}
