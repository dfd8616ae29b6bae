using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CodesysFunctionToolStandIn;
using Suite.Tests;
using Xunit;
using Zallevia.CoDeSys.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.FunctionTool.IOLinkServices;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.SDK;
using IsolationType = Zallevia.ToolManagement.IsolationType;

namespace IoLink.Tests
{
    public class PluginProbe
    {
        private static void Log(string s) { System.IO.File.AppendAllText("/tmp/iol/probe.log", s + "\n"); }

        [Fact]
        public async Task Probe()
        {
            try
            {
                using (var rootService = new IoddRepositoryTests.RootService())
                {
                    var host = new Host(new ToolServiceLocator(new ToolManager()));
                    host.RegisterHostService(rootService);
                    var tool = new IOLinkServicesTool();
                    await tool.InitializeAsync(host);
                    var repository = (IOLinkDeviceRepository)(await tool.GetServiceAsync<IDeviceRepositoryService>()).GetRepository("IO-Link");
                    await repository.InstallDeviceFromFileAsync(IoddRepositoryTests.WriteFile("Test-PressureSwitch-20240301-IODD1.1.xml", Encoding.UTF8.GetBytes(IoddRepositoryTests.PressureSwitchIodd)), CancellationToken.None, null);
                    await repository.SaveAsync();
                    tool.Dispose();
                    Environment.SetEnvironmentVariable(CodesysTool.RepositoryVariable, "/tmp/iol/cdsrepo2");
                    var codesys = await HostedTool.StartAsync(CodesysToolManifest.Guid, IsolationType.AppDomain);
                    host = new Host(new ToolServiceLocator(codesys.Manager));
                    host.RegisterHostService(rootService);
                    tool = new IOLinkServicesTool();
                    await tool.InitializeAsync(host);
                    repository = (IOLinkDeviceRepository)(await tool.GetServiceAsync<IDeviceRepositoryService>()).GetRepository("IO-Link");
                    var all = ((IDeviceRepository)repository).DeviceDescriptionNodes.Items.Flatten(n => n.Children.Items).SelectMany(n => n.DeviceDescriptions.Items).ToArray();
                    Log("dds " + all.Length);
                    foreach (var dd in all)
                    {
                        Log("dd " + dd.DeviceIdentification + " cat " + dd.CatalogItems?.Count());
                        foreach (var c in dd.CatalogItems.Safe())
                            foreach (var con in c.MainEngineeringComponent?.Product?.Connectors.Safe())
                                Log("  con " + con.ConnectionType + " " + con.Role + " params " + string.Join(",", con.ParameterSet?.Select(p => p.Name + "=" + p.GetType().Name) ?? new string[0]));
                    }
                    var t0 = DateTime.Now;
                    var ok = await repository.SynchronizeCodesysAsync();
                    Log("sync " + ok + " " + (DateTime.Now - t0));
                    Log("cds " + (await host.GetServicesAsync<IGenericCoDeSys>()).Single().Service.GetInstance<ICdsDeviceRepository>().GetAllDevices(true).Count());
                    tool.Dispose();
                    await codesys.StopAsync();
                    codesys.Dispose();
                }
            }
            catch (Exception e) { Log("EXC " + e); }
        }
    }
}
