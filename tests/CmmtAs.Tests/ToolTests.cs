using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Threading;
using Suite.Tests;
using CmmtAsDriveStandIn;
using Xunit;
using Zallevia.ParameterObserver.Contract;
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
        public async Task TheToolManagementStartsTheCmmtAsToolFromItsManifestAndItAnswersTheSuite()
        {
            var manifest = new CmmtAsToolManifest();
            Assert.Equal("Zallevia.Tool.CmmtAs.BusinessLogic.dll", System.IO.Path.GetFileName(manifest.BusinessLogicAssemblyPath));

            // isolated in a domain of its own: in a plug-in process Mono's remoting refuses the tool's request for the
            // host's services (IHost.GetServicesAsync, an overloaded generic method)
            using (var hosted = await HostedTool.StartAsync(manifest.ToolGuid, IsolationType.AppDomain))
            {
                var token = hosted.Manager.GetToolToken(manifest.ToolGuid);
                Assert.Equal(manifest.Id, token.Manifest.Id);
                Assert.Contains("CMMT-AS-C2-3A-PN-S1", token.Manifest.Metadata["Products_V0.1"]);

                // the tool's parameter observer, asked across the boundary as the suite asks it
                var observer = await hosted.Tool.GetServiceAsync<IParameterObserverService>();
                Assert.NotNull(await observer.GetObservableParametersAsync());
                await hosted.StopAsync();
                Assert.Equal(new[] { ToolState.Started, ToolState.Stopped, ToolState.Unloaded }, hosted.States.ToArray());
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
                TestLogger.RoomOnThePool();
                Assert.True(communication.Connection.Connect(address, null, null).IsOnline);
                communication.Connection.Disconnect();
                host.DestroyHost();
            }
        }
    }
}
