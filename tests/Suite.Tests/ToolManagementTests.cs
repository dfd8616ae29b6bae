using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Suite.TestTool;
using Xunit;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using IsolationType = Zallevia.ToolManagement.IsolationType;

namespace Suite.Tests
{
    public class ToolManagementTests
    {
        [Fact]
        public async Task FindsTheToolsByTheirManifests()
        {
            var errors = new List<Exception>();
            var loaded = new List<ToolManifest>();
            var manager = new ToolManager();
            manager.ToolManifestLoaded += (s, m) => loaded.Add(m);
            manager.Initialize(null, null, null, ex => { errors.Add(ex); return true; });

            // the tools of the application folder, found by their manifests
            Assert.Empty(errors);
            Assert.Equal(new[] { EchoToolManifest.Guid }, manager.DeviceToolTokens.Select(t => t.Manifest.ToolGuid));
            Assert.Equal(new[] { EchoFunctionToolManifest.Guid }, manager.FunctionToolTokens.Select(t => t.Manifest.ToolGuid));
            Assert.Equal(new[] { "Suite.TestTool.Echo", "Suite.TestTool.EchoFunction" }, loaded.Select(m => m.Id));
            Assert.Same(manager.GetToolToken(EchoToolManifest.Guid), manager.DeviceToolTokens.Single());

            manager.ExcludeFunctionTool(EchoFunctionToolManifest.Guid);
            Assert.True(manager.IsFunctionToolExcluded(EchoFunctionToolManifest.Guid));
            Assert.False(manager.IsFunctionToolExcluded(EchoToolManifest.Guid));

            await Assert.ThrowsAsync<ToolNotFoundException>(() => manager.CreateToolAsync(Guid.NewGuid()));

            // the manager waits for its tools' deactivation, which it refuses on a thread with a synchronization context
            await Task.Run(manager.Dispose);
        }

        [Fact]
        public async Task StartsAToolInThePluginProcessAndStopsIt()
        {
            // created in its plug-in process through the tool pipeline's adapters; its states come back across the boundary
            using (var hosted = await HostedTool.StartAsync(EchoToolManifest.Guid, IsolationType.ProcessAny))
            {
                Assert.Single(hosted.Manager.DeviceToolMonitors);
                Assert.True(hosted.Manager.IsToolInitialized(hosted.Tool));
                Assert.Null(await hosted.Tool.GetServiceAsync<IFormattable>());
                await hosted.StopAsync();
                Assert.Equal(new[] { ToolState.Started, ToolState.Stopped }, hosted.States.ToArray());
            }
        }

        private sealed class ScanService : IDisposable
        {
            public bool Disposed { get; private set; }

            public void Dispose() => Disposed = true;
        }

        [Fact]
        public async Task TheHostGivesToolsItsServicesAndALogger()
        {
            var host = new Host(new ToolServiceLocator(new ToolManager()));
            var service = new ScanService();
            host.RegisterHostService(service);
            host.RegisterHostService(service);

            Assert.Same(service, host.GetHostService<IDisposable>());
            var token = (await host.GetServicesAsync<ScanService>()).Single();
            Assert.Equal(HostIdentifier.HostInstanceGuid, token.SourceGuid);
            Assert.Same(service, token.Service);
            Assert.Same(service, (await host.GetServicesAsync<ScanService>(HostIdentifier.HostInstanceGuid)).Single().Service);
            Assert.Empty(await host.GetServicesAsync<IFormattable>());
            Assert.NotNull(await host.CreateLoggerAsync());

            host.DestroyHost();
            Assert.True(service.Disposed);
            Assert.Null(host.GetHostService<ScanService>());
        }
    }
}
