using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hosting.TestPlugin;
using Xunit;
using Zallevia.Plugin.Hosting;
using Zallevia.Plugin.Hosting.Portable;

namespace Hosting.Tests
{
    /// <summary>
    /// The plug-in store and monitor of the suite's hosting, with process isolation: the monitor
    /// starts Hosting.Windows.exe, which connects back over IPC and is told to load the plug-in.
    /// </summary>
    public class PluginProcessTests
    {
        internal static readonly string BinDirectory = Path.GetDirectoryName(new Uri(typeof(PluginStoreFactory).Assembly.CodeBase).LocalPath);

        private static PluginToken<TPlugin, EchoPluginManifest> FindTestPlugin<TPlugin>() where TPlugin : class
        {
            Directory.CreateDirectory(Path.Combine(BinDirectory, "Tools"));
            var store = PluginStoreFactory.CreatePluginStore();
            return store.FindPlugins<TPlugin, EchoPluginManifest>(new Uri(BinDirectory), "Hosting.TestPlugin.dll", false).Single();
        }

        [Theory]
        [InlineData(IsolationType.ProcessAny, false)]
        [InlineData(IsolationType.AppDomain, true)]
        [InlineData(IsolationType.AppDomainWithOwnMainThread, true)]
        public async Task Activate_LoadsThePlugin_AndItsMethodsAreCalledAcrossTheBoundary(IsolationType isolation, bool sameProcess)
        {
            var monitor = FindTestPlugin<IEchoPlugin>().CreatePluginMonitor();

            var plugin = await monitor.ActivateAsync(isolation);
            try
            {
                var answer = plugin.Echo("hi").Split('@');
                Assert.Equal("hi", answer[0]);
                Assert.Equal(sameProcess, int.Parse(answer[1]) == System.Diagnostics.Process.GetCurrentProcess().Id);
            }
            finally
            {
                await monitor.DeactivateAsync();
            }
        }

        [Fact]
        public async Task Deactivate_WithoutActivation_Fails()
        {
            var monitor = FindTestPlugin<IEchoPlugin>().CreatePluginMonitor();

            await Assert.ThrowsAsync<PluginDeactivationException>(() => monitor.DeactivateAsync());
        }

        [Fact]
        public void FindPlugins_InterfaceWithoutGeneratedAssembly_IsCorrupted()
        {
            Directory.CreateDirectory(Path.Combine(BinDirectory, "Tools"));
            var store = PluginStoreFactory.CreatePluginStore();

            var error = Assert.Throws<CorruptedPluginException>(() => store.FindPlugins<IDisposable, EchoPluginManifest>(new Uri(BinDirectory), "Hosting.TestPlugin.dll", false));

            Assert.Contains(PluginErrorState.GeneratedAssemblyMissing, error.ErrorMessages);
        }

        [Fact]
        public void PipeElements_OfAnInterfaceWithoutGeneratedAssembly_AreReportedMissing()
        {
            var error = Assert.Throws<ServiceInitializationException>(() => new PipeElementResolver(BinDirectory).ResolvePipeElementsMapper(typeof(IDisposable)));

            Assert.Contains("Unable to find generated assembly", error.Message);
        }

        [Fact]
        public void FindPlugins_FolderWithoutTools_IsRejected()
        {
            var folder = Path.Combine(Path.GetTempPath(), "HostingTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var store = PluginStoreFactory.CreatePluginStore();
                Assert.Throws<ArgumentException>(() => store.FindPlugins<IEchoPlugin, EchoPluginManifest>(new Uri(folder), "*.dll", false));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
