namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// Naming rules that tie plugin interfaces to the generated assemblies and classes.
    /// </summary>
    internal static class PluginSegmentNames
    {
        internal const string GeneratedAssemblyPostfix = ".g";
        /// <summary>
        /// Example: the generated file suffix is ".g.dll".
        /// </summary>
        internal const string GeneratedAssemblyDllPostfix = GeneratedAssemblyPostfix + ".dll";
        internal const string GeneratedAdapterClassPostfix = "GeneratedAdapter";
        internal const string GeneratedRemoteObjectClassPostfix = "GeneratedRemoteObject";

        public static string GetRemoteObjectClassFullName(string pluginInterfaceFullName)
        {
            return pluginInterfaceFullName + GeneratedRemoteObjectClassPostfix;
        }
    }
}
