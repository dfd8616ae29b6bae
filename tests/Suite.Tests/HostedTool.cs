using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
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

        /// <summary>
        /// Starts the tool. The test goes on from here, and from each answer of a tool it awaits, on threads of the host's
        /// own, as the suite does on its dispatcher: a tool answers on a thread of its domain, and the domain's unload
        /// (<see cref="StopAsync"/>) aborts the threads still in it.
        /// </summary>
        public static Task<HostedTool> StartAsync(Guid toolGuid, IsolationType isolation, params object[] hostServices)
        {
            SynchronizationContext.SetSynchronizationContext(new HostContext());
            return StartOnHostAsync(toolGuid, isolation, hostServices);
        }

        private static async Task<HostedTool> StartOnHostAsync(Guid toolGuid, IsolationType isolation, object[] hostServices)
        {
            await Task.Yield();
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
                Task.Factory.StartNew(manager.Dispose, TaskCreationOptions.LongRunning).Wait();
                throw;
            }
        }

        /// <summary>
        /// Stops and disposes the tool as the suite does (stop, dispose, destroy, each awaited on the host's threads); its
        /// plug-in process or domain ends.
        /// </summary>
        public async Task StopAsync()
        {
            var monitor = Manager.GetToolMonitor(Tool);
            await Tool.StopAsync();
            await Task.Run(Tool.Dispose);
            await Manager.DestroyToolAsync(Tool);
            Assert.DoesNotContain(monitor, Manager.DeviceToolMonitors.Concat(Manager.FunctionToolMonitors));
        }

        /// <summary>
        /// Ends the tool management, and with it a tool left running; the manager waits for that, which it refuses on a
        /// thread with a synchronization context (the test's), so it runs on a thread of its own (a pool task would run
        /// inline in the wait).
        /// </summary>
        public void Dispose()
        {
            Task.Factory.StartNew(Manager.Dispose, TaskCreationOptions.LongRunning).Wait();
        }

        /// <summary>
        /// Runs what is posted to it on the host's thread pool, under a context of its own each time: a context left on a
        /// thread the tools' answers come on would let them go on with the test there.
        /// </summary>
        private sealed class HostContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => ThreadPool.QueueUserWorkItem(_ =>
            {
                SetSynchronizationContext(new HostContext());
                d(state);
                SetSynchronizationContext(null);
            });
        }
    }
}
