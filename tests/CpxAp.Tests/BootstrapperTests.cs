using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Suite.Tests;
using Xunit;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.IO;
using Zallevia.FunctionTool.APServices.Manifest;
using Zallevia.Plugin.CPX_AP.Manifest;
using Zallevia.Tool.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Graph;
using IsolationType = Zallevia.ToolManagement.IsolationType;

namespace CpxAp.Tests
{
    /// <summary>029: the plug-in's start through the suite's tool management, beside the AP services (021) it asks for the AP repository.</summary>
    public class BootstrapperTests
    {
        [Fact]
        public async Task TheToolManagementStartsThePluginWhichSetsUpItsModuleFromTheApServicesRepository()
        {
            // the plug-in's component as newly placed: one AP module (IN-4), not set up yet
            var graph = new SuiteComponentGraphBase();
            var terminal = new SuiteComponentBase { Name = "Terminal" };
            var module = new EngineeringComponent { Product = new EngineeringProduct { OrderCode = "IN-4" } };
            terminal.EngineeringComponents.Add(module);
            terminal.AssignMainEngineeringComponent(module.Id);
            graph.AddVertex(terminal);

            // the AP services with the module's APDD installed in their folder; each tool in a domain of its own, as tools
            // asking the host for services run under Mono (see HostedTool)
            var folder = new MemoryDirectoryInfo("AP");
            using (var stream = folder.CreateFile("0001_00000064_3.json").OpenWrite(false))
            {
                var apdd = Encoding.UTF8.GetBytes(ApServicesTests.InputModuleWithApPorts);
                stream.Write(apdd, 0, apdd.Length);
            }

            using (var hosted = await HostedTool.StartAsync(new ApServicesFunctionToolManifest().ToolGuid, IsolationType.AppDomain, new ApRepositoryTests.RootService(folder)))
            {
                var plugin = await hosted.Manager.CreateToolAsync(new Manifest().ToolGuid, IsolationType.AppDomain);
                var states = new List<ToolState>();
                plugin.StateChanged += (sender, e) => states.Add(e.State);

                // the logic is composed and initialised; the screens' view provider comes next and needs WPF, which Mono lacks
                var error = await Assert.ThrowsAsync<TypeLoadException>(() => hosted.Manager.InitializeToolAsync(plugin, new object[] { new GraphComponentDataService(graph, terminal) }));
                Assert.Contains("PresentationCore", error.Message);

                // the module was set up from its APDD, found through the AP services' repository by the catalog item of its order code
                Assert.True(terminal.ParameterSet.GetValue<bool>("IsInitializedComponent"));
                var moduleData = module.ExportData();
                Assert.Equal(100u, Convert.ToUInt32(moduleData.ParameterSet.GetValue<object>("ApModuleCode")));
                Assert.Equal(0, Convert.ToInt32(moduleData.ParameterSet.GetValue<object>("DeviceIndex")));

                // stopped and disposed through the tool management; its domain ends
                await Task.Run(() => hosted.Manager.StopAndDisposeToolAsync(plugin));
                Assert.Equal(new[] { ToolState.Stopped }, states.ToArray());
            }
        }

        [Fact]
        public async Task TheToolManagementCreatesThePluginInAPluginProcess()
        {
            // outside a test host the debug build's developer aid asks for a debugger, which Mono cannot launch
            var manager = new Zallevia.ToolManagement.ToolManager();
            var errors = new List<Exception>();
            manager.Initialize(null, null, null, ex => { errors.Add(ex); return true; });
            try
            {
                var plugin = await manager.CreateToolAsync(new Manifest().ToolGuid, IsolationType.ProcessAny);
                Assert.NotNull(manager.GetToolMonitor(plugin));
                await Task.Run(() => manager.StopAndDisposeToolAsync(plugin));
            }
            finally
            {
                await Task.Run(manager.Dispose);
            }

            Assert.Empty(errors);
        }

        /// <summary>The project's component data: the suite's component graph and the plug-in's component in it.</summary>
        private sealed class GraphComponentDataService : IComponentDataService
        {
            public GraphComponentDataService(IComponentGraph graph, IComponent component)
            {
                ComponentGraph = graph;
                Component = component;
            }

            public IComponent Component { get; }

            public IComponentGraph ComponentGraph { get; }
        }
    }
}
