using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Export;
using Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.Tool.Contract;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace CpxAp.Tests
{
    /// <summary>
    /// The Rockwell export (032) of a terminal of two AP modules, as the plug-in's instances hand it their module, parameter and
    /// description data, through the wrapper (033) and the native library stand-in.
    /// </summary>
    public class ExportServiceTests
    {
        [Fact]
        public async Task TheExportWritesTheTerminalsModulesWithTheirParametersToL5X()
        {
            var service = CreateService();
            var stream = new MemoryStream();

            var result = await service.Export(stream, new RockwellOptions("CPX-AP Terminal"));

            Assert.True(result.Successful, result.Message.ToString());
            var l5x = Encoding.ASCII.GetString(stream.ToArray());
            Assert.Contains("TargetName=\"CPX_AP_Terminal\"", l5x);
            // sizes from the modules' channels: 8 input bits = 1 byte, 16 output bits = 2 bytes
            Assert.Contains("OrderCode=\"CPX-AP-I-8DI-M8-3P\" ProductKey=\"AB12\" PartNumber=\"8086598\" InputSize=\"1\" OutputSize=\"0\"", l5x);
            Assert.Contains("OrderCode=\"VAEM-L1-S-8-PT\" ProductKey=\"CD34\" PartNumber=\"8088456\" InputSize=\"0\" OutputSize=\"2\"", l5x);
            // the parameter the description names, with the bytes its module's parameter service holds
            Assert.Contains("<Parameter Id=\"20022\" Instance=\"0\" Result=\"0\" Data=\"0102\" />", l5x);
            Assert.Contains("<Parameter Id=\"20022\" Instance=\"0\" Result=\"0\" Data=\"0203\" />", l5x);
            // the wrapper writes the library's text with Windows line ends
            Assert.Contains("</AP>\r\n", l5x);
        }

        [Fact]
        public async Task ANameTheRockwellRulesRefuseEndsTheExportWithItsMessage()
        {
            var options = new RockwellOptions("Terminal") { Name = "Terminal__1" };

            var result = await CreateService().Export(new MemoryStream(), options);

            Assert.False(result.Successful);
            Assert.Equal(RockwellExportTypes.RockwellExportConfNameContainsDoubleUnderscore, ((RockwellExportResult)result).ResultCode);
            Assert.Contains("multiple underscores", result.Message.ToString());
        }

        private static RockwellExportService CreateService()
        {
            var terminal = new Component { Name = "Terminal" };
            var main = terminal.EngineeringComponents.Add(Guid.NewGuid());
            ((EngineeringComponent)main).Product = new EngineeringProduct { OrderCode = "CPX-AP-I-EP-M12" };
            terminal.MainEngineeringComponent = (EngineeringComponent)main;

            var instance = new Instance(
                new Module(1, 8201, "CPX-AP-I-8DI-M8-3P", "AB12", 8086598, new Channel(ChannelDirection.In, 8)),
                new Module(2, 8202, "VAEM-L1-S-8-PT", "CD34", 8088456, new Channel(ChannelDirection.Out, 16)));
            return new RockwellExportService(new Lazy<IServiceProvider>(new Services(new Tool(instance))),
                new Lazy<IComponentDataService>(new ComponentDataService(terminal)), (host, id) => null,
                new RockwellExportWrapperFactory());
        }

        internal sealed class Lazy<T> : ILazyRequest<T>
        {
            public Lazy(T value) => Value = value;

            public T Value { get; }
        }

        internal sealed class Channel : IChannelData
        {
            public Channel(ChannelDirection direction, uint bits, IDataTypeDefinition dataType = null)
            {
                Direction = direction;
                Bits = bits;
                DataType = dataType;
            }

            public uint Id => 1;
            public ushort ChannelInstance => 0;
            public string Name => "Channel";
            public string Description => "";
            public ChannelDirection Direction { get; }
            public IDataTypeDefinition DataType { get; }
            public uint Bits { get; }
            public uint ArraySize => 0;
        }

        internal sealed class Parameter : IParameterData
        {
            public Parameter(byte[] data) => Data = data;

            public uint Id => 20022;
            public uint Instance => 0;
            public string Name => "Diagnosis";
            public byte[] Data { get; }
            public IDataTypeDefinition DataType => new Zallevia.ProductDefinition.GeneratorClasses.GeneratorDataTypeDefinition(3, "UINT16", typeof(ushort), 16);
            public uint Bits => 16;
            public uint BitOffset => 0;
            public bool IsChannelParameter => false;
            public IChannelData ChannelData => null;
        }

        /// <summary>One AP module as the plug-in instance describes it to the export: identity, parameters, description.</summary>
        internal sealed class Module : IModuleDataService, IParameterDataService, IProductDefinitionDataService
        {
            private readonly Channel _channel;

            public Module(ushort apAddress, uint moduleCode, string orderCode, string productKey, uint partNumber, Channel channel)
            {
                DeviceIdentification = apAddress;
                ModuleCode = moduleCode;
                OrderCode = orderCode;
                ProductKey = productKey;
                PartNumber = partNumber;
                _channel = channel;
            }

            public ushort DeviceIdentification { get; }
            public uint ModuleCode { get; }
            public uint StartupParameterSize => 2;
            public string OrderCode { get; }
            public uint FieldbusSerialNumber => 0;
            public string ProductKey { get; }
            public uint PartNumber { get; }

            public IParameterData GetParameter(uint id, uint instance) =>
                id == 20022 && instance == 0 ? new Parameter(new[] { (byte)DeviceIdentification, (byte)(DeviceIdentification + 1) }) : null;

            public IEnumerable<IParameterData> GetStartupParameters() => new[] { GetParameter(20022, 0) };

            public string CurrentVariantOrderCode() => OrderCode;
            public IEnumerable<IChannelData> GetChannelData() => new[] { _channel };
            public IEnumerable<IDiagnosisData> GetDiagnosisData(CultureInfo culture) => Enumerable.Empty<IDiagnosisData>();
            public byte[] GetProductDefinitionRawData() => Encoding.UTF8.GetBytes("{\"Parameters\":[{\"ParameterId\":20022}]}");

            public void Dispose()
            {
            }
        }

        internal sealed class Instance : IInstanceDataServiceFactory
        {
            private readonly Module[] _modules;

            public Instance(params Module[] modules) => _modules = modules;

            public IEnumerable<IParameterDataService> GetParameterDataServices() => _modules;
            public IEnumerable<IProductDefinitionDataService> GetProductDefinitionDataServices() => _modules;
            public IEnumerable<IModuleDataService> GetModuleDataServices() => _modules;
        }

        internal sealed class Tool : ITool
        {
            private readonly Instance _instance;

            public Tool(Instance instance) => _instance = instance;

            public event EventHandler<ToolStateEventArgs> StateChanged;
            public ToolState State => ToolState.Started;
            public Task InitializeAsync(IHost host) => Task.CompletedTask;
            public Task StartAsync() => Task.CompletedTask;
            public Task StopAsync() => Task.CompletedTask;
            public Task<TService> GetServiceAsync<TService>() => Task.FromResult((TService)(object)_instance);

            public void Dispose()
            {
            }
        }

        internal sealed class Services : IServiceProvider
        {
            private readonly Tool _tool;

            public Services(Tool tool) => _tool = tool;

            public Task<ITool> GetToolInstance(Guid componentId, Func<IHost, Guid, Task<ITool>> localToolProvider) => Task.FromResult<ITool>(_tool);
            public Task<TService> GetServiceAsync<TService>(Guid componentId) => throw new NotSupportedException();
            public Task<TService> GetFirstMatchingServiceAsync<TService>() => throw new NotSupportedException();
            public Task<IReadOnlyList<TService>> GetServicesAsync<TService>() => throw new NotSupportedException();
        }

        /// <summary>The project's component data: a graph of the one terminal component.</summary>
        internal sealed class ComponentDataService : IComponentDataService, IComponentGraph
        {
            public ComponentDataService(Component terminal) => Component = terminal;

            public IComponent Component { get; }
            public IComponentGraph ComponentGraph => this;
            public IEnumerable<IComponent> Components => new[] { Component };
            public IComponentGraphBase GetFilteredGraph(Guid componentId) => this;

            public Guid Id => Guid.Empty;
            public IParameterSet ParameterSet => throw new NotSupportedException();
            public int Index => 0;
            public IEventSource<IItemBase, string> PropertyChanged => throw new NotSupportedException();
            public IEventSource<IComponentGraph, IConnection> Connected => null;
            public IEventSource<IComponentGraph, IConnection> Disconnected => null;
            public IEventSource<IComponentGraph, IComponent> ComponentAdded => throw new NotSupportedException();
            public IEventSource<IComponentGraph, IComponent> ComponentRemoved => throw new NotSupportedException();
            public IComponentGraphBase GetFilteredGraph(Guid componentId, Guid connectionType) => this;
            public IEnumerable<IConnection> Connections => Enumerable.Empty<IConnection>();
            public bool ContainsComponent(Guid componentId) => componentId == Component.Id;
            public bool ContainsConnection(Guid connectionId) => false;
            public IComponent GetComponent(Guid componentId) => ContainsComponent(componentId) ? Component : null;
            public IConnection GetConnection(Guid connectionId) => null;
            public IEnumerable<IConnection> GetConnections(Guid componentId, Guid? connectionType = null) => Enumerable.Empty<IConnection>();
            public IEnumerable<IConnection> GetOutConnections(Guid componentId, Guid? connectionType = null) => Enumerable.Empty<IConnection>();
            public IEnumerable<IConnection> GetInConnections(Guid componentId, Guid? connectionType = null) => Enumerable.Empty<IConnection>();
            public ComponentGraphData ExportData() => throw new NotSupportedException();
        }
    }
}
