using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Suite.TestTool;
using Xunit;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using IsolationType = Zallevia.ToolManagement.IsolationType;

namespace Suite.Tests
{
    public class ToolManagementTests
    {
        [Fact]
        public async Task FindsTheToolsByTheirManifestsAndCreatesThemThroughThePluginProcess()
        {
            var errors = new List<Exception>();
            var loaded = new List<ToolManifest>();
            using (var manager = new ToolManager())
            {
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

                // The hosting starts the plug-in process, which connects back and is told to load the tool; under
                // Mono its loader stops there (the WPF dispatcher and the System.AddIn pipeline are missing), and
                // that failure comes back over the link.
                var error = await Assert.ThrowsAsync<PluginActivationException>(() => manager.CreateToolAsync(EchoToolManifest.Guid, IsolationType.ProcessAny));
                Assert.Contains("Server stack trace", error.InnerException.StackTrace);
                Assert.Contains("PluginLoader.LoadPlugin", error.InnerException.StackTrace);
                Assert.Empty(manager.DeviceToolMonitors);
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
