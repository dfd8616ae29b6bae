using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CodesysFunctionToolStandIn;
using Suite.Tests;
using Xunit;
using Zallevia.CoDeSys.Contract;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.FunctionTool.IOLinkServices;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;
using Zallevia.Plugin.IOLink.Logic;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolManagement;
using DeviceIdentification = Zallevia.ComponentData.Contract.Device.DeviceIdentification;
using IsolationType = Zallevia.ToolManagement.IsolationType;

namespace IoLink.Tests
{
    /// <summary>
    /// 024 with the CODESYS-based tool (stubs/CodesysFunctionToolStandIn, started by the tool management in a domain of its
    /// own): the IO-Link services take CODESYS from the host and install the IODDs there, on the tool's start and from the
    /// plug-in's install command (041's device description manager, behind 044's install button).
    /// </summary>
    public class CodesysTests
    {
        private const string IoddName = "Test-PressureSwitch-20240301-IODD1.1.xml";
        private static readonly DeviceIdentification Device = new DeviceIdentification("IOLinkDevice", "04D2_00001267", "V1.2");
        private static readonly Zallevia.CoDeSys.Contract.DeviceIdentification CodesysDevice =
            new Zallevia.CoDeSys.Contract.DeviceIdentification(DeviceRepository.IOLinkDeviceType, "04D2_00001267", "V1.2");

        /// <summary>
        /// The IO-Link services tool on a suite host without CODESYS installs the IODD into its repository and saves it
        /// (its CODESYS installation finds no CODESYS). The host is not destroyed: it would dispose the root service, whose
        /// folder the test goes on with.
        /// </summary>
        private static async Task PrepareRepositoryAsync(IoddRepositoryTests.RootService rootService)
        {
            var host = new Host(new ToolServiceLocator(new ToolManager()));
            host.RegisterHostService(rootService);
            var tool = new IOLinkServicesTool();
            await tool.InitializeAsync(host);
            var repository = (IOLinkDeviceRepository)(await tool.GetServiceAsync<IDeviceRepositoryService>()).GetRepository("IO-Link");
            await repository.InstallDeviceFromFileAsync(IoddRepositoryTests.WriteFile(IoddName, Encoding.UTF8.GetBytes(IoddRepositoryTests.PressureSwitchIodd)), CancellationToken.None, null);
            await repository.SaveAsync();
            tool.Dispose();
        }

        /// <summary>The CODESYS-based tool, started by the tool management on a device repository folder of its own.</summary>
        private static Task<HostedTool> StartCodesysAsync(string folder)
        {
            Environment.SetEnvironmentVariable(CodesysTool.RepositoryVariable, folder);
            return HostedTool.StartAsync(CodesysToolManifest.Guid, IsolationType.AppDomain);
        }

        private static async Task<ICdsDeviceRepository> CodesysRepositoryAsync(Host host) =>
            (await host.GetServicesAsync<IGenericCoDeSys>()).Single().Service.GetInstance<ICdsDeviceRepository>();

        /// <summary>The CODESYS identifications the IO-Link connectors of the description's catalog items carry.</summary>
        private static string[] CodesysIdentifications(IDeviceDescription description) =>
            description.CatalogItems.SelectMany(c => c.MainEngineeringComponent.Product.Connectors)
                .SelectMany(c => c.ParameterSet?.OfType<ParameterData<string[]>>().Where(p => p.Name == ParameterName.CodesysDeviceIdentifications) ?? Enumerable.Empty<ParameterData<string[]>>())
                .SelectMany(p => p.Value).Distinct().ToArray();

        [Fact]
        public async Task TheStartedToolInstallsTheIoddsCodesysDoesNotKnowIntoCodesys()
        {
            using (var rootService = new IoddRepositoryTests.RootService())
            {
                var codesysFolder = Path.Combine(rootService.Root, "codesys");
                await PrepareRepositoryAsync(rootService);
                using (var codesys = await StartCodesysAsync(codesysFolder))
                {
                    try
                    {
                        var host = new Host(new ToolServiceLocator(codesys.Manager));
                        host.RegisterHostService(rootService);
                        var tool = new IOLinkServicesTool();
                        await tool.InitializeAsync(host);
                        var repository = (IOLinkDeviceRepository)(await tool.GetServiceAsync<IDeviceRepositoryService>()).GetRepository("IO-Link");

                        // the tool's start synchronises the repository with CODESYS; asked again, the running synchronisation answers
                        await tool.StartAsync();
                        Assert.True(await repository.SynchronizeCodesysAsync());

                        Assert.NotNull((await CodesysRepositoryAsync(host)).GetDeviceDescription(CodesysDevice));
                        Assert.True(File.Exists(Path.Combine(codesysFolder, "04D2_00001267", "V1.2", IoddName)));
                        Assert.Equal(new[] { "162;04D2_00001267;V1.2" }, CodesysIdentifications(repository.GetDeviceDescription(Device)));
                        tool.Dispose();
                    }
                    finally
                    {
                        await codesys.StopAsync();
                    }
                }

                // CODESYS started again lists what its folder holds
                using (var codesys = await StartCodesysAsync(codesysFolder))
                {
                    try
                    {
                        var host = new Host(new ToolServiceLocator(codesys.Manager));
                        Assert.Equal("Pressure switch", (await CodesysRepositoryAsync(host)).GetAllDevices(true).Single().DeviceInfo.Name);
                    }
                    finally
                    {
                        await codesys.StopAsync();
                    }
                }
            }
        }

        [Fact]
        public async Task ThePluginsInstallCommandInstallsTheProjectsDeviceIntoTheRepositoryAndCodesys()
        {
            using (var rootService = new IoddRepositoryTests.RootService())
            {
                var codesysFolder = Path.Combine(rootService.Root, "codesys");
                await PrepareRepositoryAsync(rootService);
                using (var codesys = await StartCodesysAsync(codesysFolder))
                {
                    try
                    {
                        var host = new Host(new ToolServiceLocator(codesys.Manager));
                        host.RegisterHostService(rootService);
                        var tool = new IOLinkServicesTool();
                        await tool.InitializeAsync(host);
                        var repository = (IOLinkDeviceRepository)(await tool.GetServiceAsync<IDeviceRepositoryService>()).GetRepository("IO-Link");

                        // the repository reads only installed descriptions from its file: the device becomes known, not
                        // installed, in this tool (its IODD stays in the repository folder)
                        ((IOLinkDeviceDescription)repository.GetDeviceDescription(Device)).IsLocal = false;

                        // the plug-in's device description manager with the needs the plug-in hands it (IOLinkPlugin.ResolveNeeds)
                        var dialogs = new HostDialogs();
                        var manager = new DeviceDescriptionManager
                        {
                            ComponentDataManager = () => new ProjectDevice(Device),
                            HostDialogService = () => dialogs,
                            IOLinkRepository = () => repository
                        };
                        await manager.InstallDeviceAsync();

                        Assert.True(repository.GetDeviceDescription(Device).IsLocal);
                        Assert.Single(dialogs.ProgressDialogs);
                        Assert.NotNull((await CodesysRepositoryAsync(host)).GetDeviceDescription(CodesysDevice));
                        Assert.True(File.Exists(Path.Combine(codesysFolder, "04D2_00001267", "V1.2", IoddName)));
                        Assert.Equal(new[] { "162;04D2_00001267;V1.2" }, CodesysIdentifications(repository.GetDeviceDescription(Device)));
                        tool.Dispose();
                    }
                    finally
                    {
                        // a CODESYS tool disposed without being stopped keeps the tool management's Dispose waiting
                        await codesys.StopAsync();
                    }
                }
            }
        }

        /// <summary>The IO-Link device of the project the plug-in is opened for.</summary>
        private sealed class ProjectDevice : IComponentDataManager
        {
            public ProjectDevice(DeviceIdentification device)
            {
                var component = new Zallevia.ComponentData.Component();
                component.ParameterSet.SetValue("DeviceIdentification", device.ToString());
                Component = component;
            }

            public event EventHandler<ComponentConnectedToNetworkArgs> ComponentConnectedToNetwork { add { } remove { } }

            public event EventHandler<ComponentDisconnectedFromNetworkArgs> ComponentDisconnectedFromNetwork { add { } remove { } }

            public IComponent Component { get; }

            public bool HasStoredData { get; set; }

            public string MainDevIdent { get; set; }

            public IEnumerable<IConnection> GetInConnections(EndpointRef connectorRef) => Enumerable.Empty<IConnection>();
        }

        /// <summary>The suite's dialogs as a plug-in sees them; the progress dialogs it is asked to show are noted.</summary>
        private sealed class HostDialogs : IToolHostDialogService
        {
            public List<IProgressDialog> ProgressDialogs { get; } = new List<IProgressDialog>();

            public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
            {
                ProgressDialogs.Add(progressDialog);
                return Task.CompletedTask;
            }

            public Task HideOverlayPageAsync() => throw new NotSupportedException();
            public Task ShowOverlayPageAsync(ViewReference view) => throw new NotSupportedException();
            public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon = DialogIcon.None, params DialogButton[] buttons) => throw new NotSupportedException();
            public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons) => throw new NotSupportedException();
            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, params DialogButton[] nonRememberableButtons) => throw new NotSupportedException();
            public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog) => throw new NotSupportedException();
            public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog) => throw new NotSupportedException();
            public Task ShowCustomDialogAsync(ICustomDialog customDialog) => throw new NotSupportedException();
        }
    }
}
