namespace Zallevia.Plugin.IOLink.Manifest
{
    using System.Reflection;

    using Zallevia.IOLink.Shared;
    using Zallevia.Tool.Contract;

    /// <summary>
    /// Manifest the host reads to register the IO-Link plug-in, the device tool of the IO-Link devices the IO-Link
    /// services put into the catalog.
    /// </summary>
    public sealed class IOLinkPluginManifest : DeviceToolManifest
    {
        private const string ToolDescription = "{\"descriptions\":[{\"lang\":\"\",\"text\":\"Plug-in for the parameterization and diagnosis of IO-Link devices.\"}]}";

        public IOLinkPluginManifest()
        {
            this.Id = "IO-Link Plug-in";

            var assemblyName = new AssemblyName(typeof(IOLinkPluginManifest).GetTypeInfo().Assembly.FullName);
            this.Version = assemblyName.Version.ToString();
            this.ToolGuid = ToolInformation.DeviceToolGuid;
            this.BusinessLogicAssemblyPath = "Zallevia.Plugin.IOLink.dll";
            this.Metadata.Add("ToolDescription", ToolDescription);
        }

        /// <summary>
        /// The suite picks the device tool from the catalog items; no type code is maintained by the manifest.
        /// </summary>
        public override bool Maintains(string typecode) => false;
    }
}
