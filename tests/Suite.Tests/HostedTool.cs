using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using IsolationType = Zallevia.ToolManagement.IsolationType;

namespace Suite.Tests
{
    /// <summary>
    /// A tool started as the suite starts it: the tool management (132) finds it by its manifest in the test's folder,
    /// creates it isolated by the plug-in hosting (in a plug-in process, Hosting.Windows.exe, or in an application domain
    /// of its own), initializes it with the host's services and starts it. The test project needs 132, 303,
    /// ToolPipeline.targets and the framework stand-ins (stubs/System.AddIn/AddInStandIns.targets); other test projects
    /// link this file.
    /// </summary>
    public sealed class HostedTool : IDisposable
    {
        private HostedTool(ToolManager manager, ITool tool)
        {
            Manager = manager;
            Tool = tool;
            Tool.StateChanged += (sender, e) => States.Add(e.State);
        }

        public ToolManager Manager { get; }

        /// <summary>The host side's adapter of the tool in the plug-in process.</summary>
        public ITool Tool { get; }

        /// <summary>The states the tool reported back across the boundary after its start.</summary>
        public List<ToolState> States { get; } = new List<ToolState>();

        public static async Task<HostedTool> StartAsync(Guid toolGuid, IsolationType isolation, params object[] hostServices)
        {
            var errors = new List<Exception>();
            var manager = new ToolManager();
            try
            {
                manager.Initialize(null, null, null, ex => { errors.Add(ex); return true; });
                Assert.Empty(errors);
                var tool = await manager.CreateToolAsync(toolGuid, isolation);
                await manager.InitializeToolAsync(tool, hostServices);
                var hosted = new HostedTool(manager, tool);
                await tool.StartAsync();
                return hosted;
            }
            catch
            {
                Task.Run(manager.Dispose).Wait();
                throw;
            }
        }

        /// <summary>Stops and disposes the tool as the suite does; its plug-in process or domain ends.</summary>
        public async Task StopAsync()
        {
            var monitor = Manager.GetToolMonitor(Tool);
            await Manager.StopAndDisposeToolAsync(Tool);
            Assert.DoesNotContain(monitor, Manager.DeviceToolMonitors.Concat(Manager.FunctionToolMonitors));
        }

        /// <summary>
        /// Ends the tool management, and with it a tool left running; the manager waits for that, which it refuses on a
        /// thread with a synchronization context (the test's).
        /// </summary>
        public void Dispose()
        {
            Task.Run(Manager.Dispose).Wait();
        }
    }
}
