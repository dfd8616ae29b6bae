using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.StandIn;
using _3S.CoDeSys.DeviceObject;
using CpxTerminalStandIn;
using Xunit;
using Zallevia.CPX.Control;
using Zallevia.DeviceEditorCPX;
using DeviceDescription = _3S.CoDeSys.Core.StandIn.DeviceDescription;
using Zallevia.DeviceEditorCPX.CPXModuleEditor;
using Zallevia.DeviceEditorCPX.CPXSystemEditor;

namespace Codesys.Tests
{
    /// <summary>
    /// A CPX-CEC-C1 in a project, reached at the CPX terminal stand-in's controller services (a free loopback port). The
    /// terminal holds the controller module, 8 inputs and 8 outputs; the catalog CPXCatalog.ini describes them (and an
    /// analogue module), and the INI converter's descriptions are installed. The CPX terminal master sits below the controller.
    /// </summary>
    public sealed class CpxProject : IDisposable
    {
        public CpxProject(Ide ide)
        {
            var di = new StandInModule(37, 0, "8DE", "Digital input module", 8, 1, 0, 0);
            di.Parameters.Add(new FieldSpec(40, 1, 0, 0, 2));
            di.Parameters.Add(new FieldSpec(41, 1, 0, 2, 1));
            var dout = new StandInModule(38, 0, "8DA", "Digital output module", 0, 0, 8, 1);
            dout.Parameters.Add(new FieldSpec(50, 1, 0, 0, 1));
            Terminal = new CpxTerminal(new[] { new StandInModule(213, 40, "CEC-C1-V3", "CODESYS controller", 0, 0, 0, 0), di, dout });
            Terminal.SystemParameterFields.Add(new FieldSpec(10, 0, 0, 0, 2));
            Terminal.SystemParameterFields.Add(new FieldSpec(13, 0, 1, 0, 16));
            Online = new OnlineServiceServer(Terminal, "127.0.0.1", 0);
            Catalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices", "CPXCatalog.ini");
            ide.Run(() =>
            {
                Installed = Host.DeviceRepository.Install(new IniConverterFactory().Create(), Catalog, Ide.NewFolder());
                Project = Host.Engine.Projects.CreateProject(Ide.NewFolder(), "Cpx", new[] { ProjectAttributes.Primary });
                var factory = new DeviceObjectFactory();
                Controller = Host.ObjectManager.AddObject(Project.Handle, Guid.Empty, Guid.NewGuid(), factory.Create("4096", "103D 9C4B", null), "Device", -1);
                factory.ObjectCreated(Project.Handle, Controller);
                Host.OnlineManager.SetAddress(Controller, "127.0.0.1:" + Online.LocalEndPoint.Port);
                DeviceDescription master = Installed.Single(d => d.DeviceIdentification.Type == Constants.MODULE_TYPE_MASTER);
                Master = Host.ObjectManager.AddObject(Project.Handle, Controller, Guid.NewGuid(),
                    factory.Create(master.DeviceIdentification.Type.ToString(), master.DeviceIdentification.Id, master.DeviceIdentification.Version), "CPX", -1);
                factory.ObjectCreated(Project.Handle, Master);
            });
        }

        public CpxTerminal Terminal { get; }
        public OnlineServiceServer Online { get; }
        public string Catalog { get; }
        public IList<DeviceDescription> Installed { get; private set; }
        public IProject Project { get; private set; }
        public Guid Controller { get; private set; }
        public Guid Master { get; private set; }

        public DeviceObject Device(Guid guid)
        {
            return (DeviceObject)Host.ObjectManager.GetObjectToRead(Project.Handle, guid).Object;
        }

        public CPXMasterEnvironment MasterEnvironment()
        {
            return new CPXMasterEnvironment(new DeviceFrame(Project.Handle, Master), 0, Device(Master));
        }

        /// <summary>The modules below the master: name and device id.</summary>
        public IEnumerable<string> Modules()
        {
            return Host.ObjectManager.GetChildren(Project.Handle, Master).Select(g => Host.ObjectManager.GetMetaObjectStub(Project.Handle, g).Name + " " + Device(g).DeviceIdentification.Id);
        }

        public void Dispose()
        {
            Online.Dispose();
        }
    }

    [Collection("IDE")]
    public class CpxEditorTests
    {
        private readonly Ide ide;

        public CpxEditorTests(Ide ide)
        {
            this.ide = ide;
        }

        private static string Id(int code, int subcode)
        {
            return "103D " + ((code << 16) | subcode);
        }

        [Fact]
        public void TheIniCatalogBecomesAMasterAndModuleDescriptions()
        {
            using (var cpx = new CpxProject(ide))
            {
                var master = cpx.Installed.Single(d => d.DeviceIdentification.Type == Constants.MODULE_TYPE_MASTER);
                Assert.Equal(Id(213, 40), master.DeviceIdentification.Id);
                Assert.Equal("3", master.DeviceIdentification.Version);
                Assert.NotNull(master.Info.AdditionalFiles["CPXCatalog"]);
                // the controller's own module is a device of its terminal too, as are the I/O modules
                Assert.Equal(new[] { Id(213, 40), Id(37, 0), Id(38, 0), Id(48, 2) },
                    cpx.Installed.Where(d => d.DeviceIdentification.Type == Constants.MODULE_TYPE_DEVICE).Select(d => d.DeviceIdentification.Id));
                // the master takes only the modules of its own kind (electric); its system parameters come with it
                ConnectorTemplate system = master.Connectors.Single(c => c.ConnectorId == 0);
                Assert.Equal(new[] { Id(213, 40), Id(37, 0), Id(38, 0), Id(48, 2) }, system.AllowOnly.Select(a => a.Id));
                Assert.NotEmpty(system.Parameters);
                var analogue = cpx.Installed.Single(d => d.DeviceIdentification.Id == Id(48, 2)).Connectors.Single(c => c.ConnectorId == 0);
                Assert.Equal("0", analogue.Parameters.Single(p => p.Id == Constants.CHANNEL_INDEX).Default);
                // the signature: 4 inputs of 8 bit in the top bytes, then code and subcode
                Assert.Equal(((4UL << 56) | (8UL << 48) | (48UL << 16) | 2).ToString(), analogue.Parameters.Single(p => p.Id == Constants.IO_MODULE_SIGNATURE).Default);
                Assert.Equal(4, analogue.Parameters.Count(p => p.Channel == ChannelType.Input));
            }
        }

        [Fact]
        public void SystemSettingsAreReadFromAndWrittenToTheTerminalAndSavedInTheProject()
        {
            using (var cpx = new CpxProject(ide))
            {
                cpx.Terminal.SystemParameters[0] = 2;
                cpx.Terminal.SystemParameters[1] = 44;
                ide.Run(() =>
                {
                    CPXMasterEnvironment environment = cpx.MasterEnvironment();
                    Assert.True(environment.CIConnection.Connect());
                    Assert.True(environment.Communicator.ReadSystemSettings(environment.SystemSettings));
                    ParameterInstance failSafe = environment.SystemSettings.SystemParameters.Single(p => p.IniParamAddress.Number == 10);
                    ParameterInstance delay = environment.SystemSettings.SystemParameters.Single(p => p.IniParamAddress.Number == 13);
                    // the controller's firmware keeps system parameters 11 and 12 itself: the editor leaves them out
                    Assert.DoesNotContain(environment.SystemSettings.SystemParameters, p => p.IniParamAddress.Number == 12);
                    Assert.Equal(2, failSafe.Value);
                    Assert.Equal(44, delay.Value);
                    delay.Value = 300;
                    Assert.True(environment.Communicator.WriteSystemSettings(environment.SystemSettings));
                    environment.CIConnection.Disconnect();
                    Assert.Equal(300, cpx.Terminal.SystemParameters[1] | cpx.Terminal.SystemParameters[2] << 8);
                    environment.Save();
                    // opened again, the editor reads the saved settings from the project
                    Assert.Equal(300, cpx.MasterEnvironment().SystemSettings.SystemParameters.Single(p => p.IniParamAddress.Number == 13).Value);
                    environment.SystemSettings.ResetParameters();
                    Assert.Equal(0, delay.Value);
                });
            }
        }

        [Fact]
        public void ScanReadsTheTerminalsModulesWithTheirParameters()
        {
            using (var cpx = new CpxProject(ide))
            {
                cpx.Terminal.Modules[1].ParameterBytes[0] = 3;
                ide.Run(() =>
                {
                    CPXMasterEnvironment environment = cpx.MasterEnvironment();
                    var scan = new ScanDialogViewModel(environment.ScanSystem, environment.CIConnection, cpx.Device(cpx.Master));
                    scan.StartScanCommand.Execute(null);
                    Assert.True(scan.HasScanInfo);
                    Assert.Equal(new[] { "CEC-C1-V3", "8DE", "8DA" }, environment.ScanSystem.Modules.Select(m => m.Type));
                    Assert.Equal(3, environment.ScanSystem.Modules[1].Parameters.Single(p => p.IniParamAddress.Number == 40).Value);
                    // applying asks through WPF message boxes (not under Mono); it adds the devices as the order code test does
                    Assert.True(scan.ApplyScanCommand.CanExecute(null));
                });
            }
        }

        [Fact]
        public void ScanOfAModuleTheCatalogLacksEndsWithAMessage()
        {
            using (var cpx = new CpxProject(ide))
            {
                cpx.Terminal.Modules[2].Code = 99;
                ide.Run(() =>
                {
                    CPXMasterEnvironment environment = cpx.MasterEnvironment();
                    var scan = new ScanDialogViewModel(environment.ScanSystem, environment.CIConnection, cpx.Device(cpx.Master));
                    scan.StartScanCommand.Execute(null);
                    Assert.Contains(Host.MessageStorage.GetMessages(Zallevia.DeviceEditorCPX.Messages.CPXMessageCategory.Instance), m => m.Text.Contains("code 99"));
                });
            }
        }

        [Fact]
        public void ScanWithoutTheControllerLeavesNothingToApply()
        {
            using (var cpx = new CpxProject(ide))
            {
                cpx.Online.Dispose();
                ide.Run(() =>
                {
                    CPXMasterEnvironment environment = cpx.MasterEnvironment();
                    var scan = new ScanDialogViewModel(environment.ScanSystem, environment.CIConnection, cpx.Device(cpx.Master));
                    scan.StartScanCommand.Execute(null);
                    Assert.False(scan.CanConnectToDevice);
                    Assert.False(scan.ApplyScanCommand.CanExecute(null));
                    Assert.Empty(environment.ScanSystem.Modules);
                });
            }
        }

        [Fact]
        public void AnOrderCodeNamesTheModulesThatArePutBelowTheMaster()
        {
            using (var cpx = new CpxProject(ide))
            {
                ide.Run(() =>
                {
                    CPXSystem system = cpx.MasterEnvironment().OrderCodesSystem;
                    var order = new Zallevia.CPX.Control.OrderCode.Ordercode(system.IniParser);
                    var modules = order.Parse("50E-T32E2L-Z", "");
                    Assert.Equal(new[] { "CEC-C1-V3", "8DE", "8DA", "8DA" }, modules.Select(m => m.Type["gb"]));
                    var factory = new ModuleInstanceFactory(system);
                    foreach (var module in modules)
                        AP_Tools.AddDevice(cpx.Device(cpx.Master), factory.CreateInstance(module));
                    Assert.Equal(new[] { "CEC_C1_V3 " + Id(213, 40), "_8DE " + Id(37, 0), "_8DA " + Id(38, 0), "_8DA_1 " + Id(38, 0) }, cpx.Modules());
                    // a module the catalog doesn't know makes the code invalid
                    Assert.Throws<InvalidOperationException>(() => order.Parse("50E-T32EM-Z", ""));
                });
            }
        }

        [Fact]
        public void TheModuleEditorReadsTheModulesParametersAndRebuildsItsProcessDataForAnotherChannelLayout()
        {
            using (var cpx = new CpxProject(ide))
            {
                cpx.Terminal.Modules[1].ParameterBytes[0] = 2;
                ide.Run(() =>
                {
                    var system = cpx.MasterEnvironment().OrderCodesSystem;
                    var factory = new ModuleInstanceFactory(system);
                    AP_Tools.AddDevice(cpx.Device(cpx.Master), factory.CreateInstance(factory.Find(213, 40)));
                    AP_Tools.AddDevice(cpx.Device(cpx.Master), factory.CreateInstance(factory.Find(37, 0)));
                    AP_Tools.AddDevice(cpx.Device(cpx.Master), factory.CreateInstance(factory.Find(48, 2)));
                    Guid[] modules = Host.ObjectManager.GetChildren(cpx.Project.Handle, cpx.Master);

                    var inputs = new CPXModuleEnvironment(new DeviceFrame(cpx.Project.Handle, modules[1]), 0, cpx.Device(modules[1]));
                    Assert.Equal(1, inputs.GetSlotNumber());
                    Assert.True(inputs.CIConnection.Connect(), "connect");
                    Assert.True(inputs.Communicator.ReadModuleParameters(inputs.GetSlotNumber(), inputs.ModuleInstance), "read");
                    inputs.CIConnection.Disconnect();
                    Assert.Equal(2, inputs.ModuleInstance.Parameters.Single(p => p.IniParamAddress.Number == 40).Value);
                    inputs.Save();
                    Assert.Equal(2, new CPXModuleEnvironment(new DeviceFrame(cpx.Project.Handle, modules[1]), 0, cpx.Device(modules[1]))
                        .ModuleInstance.Parameters.Single(p => p.IniParamAddress.Number == 40).Value);

                    var analogue = new CPXModuleEnvironment(new DeviceFrame(cpx.Project.Handle, modules[2]), 0, cpx.Device(modules[2]));
                    analogue.ModuleInstance.ChannelIndex = 1;
                    IParameterSet parameters = cpx.Device(modules[2]).Connectors[0].HostParameterSet;
                    Assert.Equal("1", parameters.GetParameter(Constants.CHANNEL_INDEX).Value);
                    Assert.Equal(((4UL << 56) | (16UL << 48) | (48UL << 16) | 2).ToString(), parameters.GetParameter(Constants.IO_MODULE_SIGNATURE).Value);
                    Assert.Equal(4, parameters.Cast<IParameter>().Count(p => p.ChannelType == ChannelType.Input));
                });
            }
        }
    
        [Fact]
        public void TheSimulationCommandIsOffForTheCpxTerminalAndTheModulesBelowIt()
        {
            using (var cpx = new CpxProject(ide))
            {
                ide.Run(() =>
                {
                    var system = cpx.MasterEnvironment().OrderCodesSystem;
                    var factory = new ModuleInstanceFactory(system);
                    AP_Tools.AddDevice(cpx.Device(cpx.Master), factory.CreateInstance(factory.Find(37, 0)));
                    var project = (Project)cpx.Project;
                    var original = (_3S.CoDeSys.Core.Commands.IToggleCommand)Host.Engine.CommandManager.GetCommand(SimulationCommand.Guid);
                    var customized = new Zallevia.DeviceEditorCPX.CustomCommands.CustomizedSwitchSimulationModeSelectionCmd();
                    Assert.Equal(SimulationCommand.Guid, customized.OriginalCommandGuid);
                    project.Select(Host.ObjectManager.GetChildren(cpx.Project.Handle, cpx.Master)[0]);
                    Assert.False(customized.GetEnabled(original));
                    project.Select(cpx.Master);
                    Assert.False(customized.IsVisible(true, original));
                    project.Select(cpx.Controller);
                    Assert.True(customized.GetEnabled(original));
                    customized.ExecuteBatch(new string[0], original);
                    Assert.True(cpx.Device(cpx.Controller).SimulationMode);
                    Assert.True(customized.GetChecked(original));
                });
            }
        }
    }
}
