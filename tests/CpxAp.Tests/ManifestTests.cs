using System;
using Xunit;
using Zallevia.FunctionTool.APServices.Manifest;
using Zallevia.Plugin.CPX_AP.Manifest;

namespace CpxAp.Tests
{
    public class ManifestTests
    {
        [Fact]
        public void TheManifestsRegisterThePluginAndTheApServicesToolWithTheHost()
        {
            var plugin = new Manifest();
            Assert.Equal(new Guid("9621A18D-8E1E-455D-B029-F21C0CE2FBED"), plugin.ToolGuid);
            Assert.Equal("Zallevia.Plugin.CPX_AP.Bootstrapper.dll", plugin.BusinessLogicAssemblyPath);
            Assert.Equal("Process64", plugin.Metadata["OverrideIsolationType"]);
            Assert.Contains("\"options\"", plugin.Metadata["DefaultOptions"]);
            Assert.Contains("ToolIcon_V0.1", plugin.Metadata.Keys);
            Assert.Contains("HelpTile_V0.1", plugin.Metadata.Keys);
            Assert.True(plugin.Maintains("cpx-ap-i-ep-m12"));
            Assert.False(plugin.Maintains("CPX-E-CEC"));

            var apServices = new ApServicesFunctionToolManifest();
            Assert.Equal(new Guid("3d87e7ba-62c4-4cac-8a5b-2574bc3469f9"), apServices.ToolGuid);
            Assert.Equal("Zallevia.FunctionTool.APServices.dll", apServices.BusinessLogicAssemblyPath);
            Assert.Contains("WARNING: latest release notes not found!", apServices.Metadata["ReleaseNotes"]);
        }
    }
}
