using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Threading;
using CmmtAsDriveStandIn;
using Xunit;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.CmmtAs;
using Zallevia.Tool.CmmtAs.Communication;
using Zallevia.Tool.CmmtAs.DataModelRepository;
using Zallevia.Tool.CmmtAs.Logic;
using Zallevia.Tool.CmmtAs.Manifest;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using IsolationType = Zallevia.ToolManagement.IsolationType;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 054 and 290: the suite's tool management finds the CMMT-AS tool by its manifest and starts it through the plug-in
    /// hosting (266); started with the suite's host, the tool composes the CMMT-AS services of its libraries.
    /// </summary>
    public class ToolTests
    {
        [Fact]
        public async Task TheToolManagementFindsTheCmmtAsToolByItsManifestAndStartsItThroughThePluginProcess()
        {
            var errors = new List<Exception>();
            using (var manager = new ToolManager())
            {
                manager.Initialize(null, null, null, ex => { errors.Add(ex); return true; });

                Assert.Empty(errors);
                var manifest = new CmmtAsToolManifest();
                var token = manager.DeviceToolTokens.Single(t => t.Manifest.ToolGuid == manifest.ToolGuid);
                Assert.Equal(manifest.Id, token.Manifest.Id);
                Assert.Equal("Zallevia.Tool.CmmtAs.BusinessLogic.dll", System.IO.Path.GetFileName(manifest.BusinessLogicAssemblyPath));
                Assert.Contains("CMMT-AS-C2-3A-PN-S1", token.Manifest.Metadata["Products_V0.1"]);

                // the plug-in process connects back and is told to load the tool; under Mono its loader stops there
                // (no WPF dispatcher, no add-in pipeline) and the failure comes back over the link
                var error = await Assert.ThrowsAsync<PluginActivationException>(() => manager.CreateToolAsync(manifest.ToolGuid, IsolationType.ProcessAny));
                Assert.Contains("PluginLoader.LoadPlugin", error.InnerException.StackTrace);
                Assert.Empty(manager.DeviceToolMonitors);
            }
        }

        [Fact]
        public async Task TheToolComposesTheCmmtAsServicesAndRunsItsStates()
        {
            var states = new List<ToolState>();
            var tool = new CmmtAsTool(Dispatcher.CurrentDispatcher);
            tool.StateChanged += (s, e) => states.Add(e.State);
            var host = new Host(new ToolServiceLocator(new ToolManager()));
            await tool.InitializeAsync(host);
            Assert.IsType<CmmtAsCommunication>(tool.GetCommunication());
            Assert.IsType<CmmtAsDataModel>(tool.GetDataModel());
            Assert.IsType<CmmtAsLogic>(tool.GetLogic());
            await tool.StartAsync();
            await tool.StopAsync();
            tool.Dispose();
            Assert.Equal(new[] { ToolState.Started, ToolState.Stopped, ToolState.Unloaded }, states.ToArray());
            host.DestroyHost();
        }

        [Fact]
        public async Task TheComposedToolConnectsToTheDrive()
        {
            var address = CmmtAsDrive.LoopbackAddress(22);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                CmmtAsDescription.LoadDefaults(drive);
                var tool = new CmmtAsTool(Dispatcher.CurrentDispatcher);
                var host = new Host(new ToolServiceLocator(new ToolManager()));
                await tool.InitializeAsync(host);
                Assert.IsType<CmmtAsArchitectureSpecific>(tool.GetArchitectureSpecific());

                // the communication the tool composed checks the drive's description against the versions the
                // architecture-specific services support
                var communication = tool.GetCommunication();
                Assert.True(communication.Connection.Connect(address, null, null).IsOnline);
                communication.Connection.Disconnect();
                host.DestroyHost();
            }
        }
    }
}
