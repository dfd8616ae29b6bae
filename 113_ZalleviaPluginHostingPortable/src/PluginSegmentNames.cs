namespace Zallevia.Plugin.Hosting.Portable
{
    /// <summary>
    /// Naming rules shared by the scanner and the type resolver. Changing them breaks matching of
    /// existing generated assemblies and types.
    /// </summary>
    internal static class PluginSegmentNames
    {
        /// <summary>
        /// Default directory that contains plugins after they have been installed.
        /// </summary>
        internal const string DefaultPluginDirectory = "Tools";

        /// <summary>
        /// All generated assemblies will end with this string
        /// </summary>
        internal const string GeneratedAssemblyPostfix = ".g";

        /// <summary>
        /// All generated adapter classes will end with this string
        /// </summary>
        internal const string GeneratedAdapterClassPostfix = "GeneratedAdapter";

        /// <summary>
        /// All generated remote object classes will end with this string
        /// </summary>
        internal const string GeneratedRemoteObjectClassPostfix = "GeneratedRemoteObject";

        /// <summary>
        /// All generated object creator classes will end with this string
        /// </summary>
        internal const string GeneratedObjectCreatorClassPostfix = "ObjectCreator";

        /// <summary>
        /// Default contract postfix
        /// </summary>
        internal const string DefaultContractPostfix = "*.Contract.dll";

        /// <summary>
        /// Default service postfix
        /// </summary>
        internal const string DefaultServicePostfix = "*.Service.dll";

        /// <summary>
        /// Default generated plugin assembly postfix
        /// </summary>
        internal const string DefaultGeneratedAssemblyPostfix = GeneratedAssemblyPostfix + ".dll";

        /// <summary>
        /// Default namespace for helper classes that contain translation logic
        /// </summary>
        internal const string DefaultHelperClassNamespaceName = "Zallevia.Plugin.Hosting.HelperClasses";
    }
}
