using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.Plugin.CPX_AP.Logic.AssemblyView;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.Tool.Contract;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace CpxAp.Tests
{
    public class AssemblyViewDataProviderTests
    {
        [Fact]
        public async Task TheNextModuleInTheConfigurationAssemblyStartsAfterEveryParameterOfTheModuleBefore()
        {
            // parameter 1 has two 16-bit instances around the 8-bit parameter 2: bits 0 and 24, parameter 2 at bit 16
            var uint16 = new GeneratorDataTypeDefinition(2, "UINT16", typeof(ushort), 16);
            var uint8 = new GeneratorDataTypeDefinition(1, "UINT8", typeof(byte), 8);
            var instance = new Instance(
                new Module(1, new Parameter(1, 0, uint16), new Parameter(2, 16, uint8), new Parameter(1, 24, uint16)),
                new Module(2, new Parameter(1, 0, uint8)));
            var provider = new AssemblyViewDataProvider(
                new ExportServiceTests.Lazy<IServiceProvider>(new Services(instance)),
                new ExportServiceTests.Lazy<IComponentDataService>(new ExportServiceTests.ComponentDataService(new Component { Name = "Terminal" })),
                (host, id) => null, new Messenger(null, null, null));

            var configuration = (await provider.GetAssemblyListAsync()).Single(a => a.Type == AssemblyType.Configuration).Entries.ToList();

            var firstModuleEnd = configuration.Where(e => e.ApAddress == 1).Max(e => e.Offset + e.BitLength);
            Assert.True(configuration.Where(e => e.ApAddress == 2).Min(e => e.Offset) >= firstModuleEnd);
        }

        private sealed class Parameter : IParameterData
        {
            public Parameter(uint id, uint bitOffset, IDataTypeDefinition dataType)
            {
                Id = id;
                BitOffset = bitOffset;
                DataType = dataType;
            }

            public uint Id { get; }
            public uint Instance => 0;
            public string Name => "Parameter " + Id;
            public byte[] Data => new byte[0];
            public IDataTypeDefinition DataType { get; }
            public uint Bits => DataType.BitCount;
            public uint BitOffset { get; }
            public bool IsChannelParameter => false;
            public IChannelData ChannelData => null;
        }

        private sealed class Module : IParameterDataService, IProductDefinitionDataService
        {
            private readonly Parameter[] _parameters;

            public Module(ushort apAddress, params Parameter[] parameters)
            {
                DeviceIdentification = apAddress;
                _parameters = parameters;
            }

            public ushort DeviceIdentification { get; }
            public IParameterData GetParameter(uint id, uint instance) => _parameters.FirstOrDefault(p => p.Id == id);
            public IEnumerable<IParameterData> GetStartupParameters() => _parameters;
            public string CurrentVariantOrderCode() => "MODULE-" + DeviceIdentification;
            public IEnumerable<IChannelData> GetChannelData() => Enumerable.Empty<IChannelData>();
            public IEnumerable<IDiagnosisData> GetDiagnosisData(CultureInfo culture) => Enumerable.Empty<IDiagnosisData>();
            public byte[] GetProductDefinitionRawData() => new byte[0];

            public void Dispose()
            {
            }
        }

        private sealed class Instance : IInstanceDataServiceFactory, ITool
        {
            private readonly Module[] _modules;

            public Instance(params Module[] modules) => _modules = modules;

            public IEnumerable<IParameterDataService> GetParameterDataServices() => _modules;
            public IEnumerable<IProductDefinitionDataService> GetProductDefinitionDataServices() => _modules;
            public IEnumerable<IModuleDataService> GetModuleDataServices() => Enumerable.Empty<IModuleDataService>();

            public event EventHandler<ToolStateEventArgs> StateChanged;
            public ToolState State => ToolState.Started;
            public Task InitializeAsync(IHost host) => Task.CompletedTask;
            public Task StartAsync() => Task.CompletedTask;
            public Task StopAsync() => Task.CompletedTask;
            public Task<TService> GetServiceAsync<TService>() => Task.FromResult((TService)(object)this);

            public void Dispose()
            {
            }
        }

        private sealed class Services : IServiceProvider
        {
            private readonly Instance _instance;

            public Services(Instance instance) => _instance = instance;

            public Task<ITool> GetToolInstance(Guid componentId, Func<IHost, Guid, Task<ITool>> localToolProvider) => Task.FromResult<ITool>(_instance);
            public Task<TService> GetServiceAsync<TService>(Guid componentId) => throw new NotSupportedException();
            public Task<TService> GetFirstMatchingServiceAsync<TService>() => throw new NotSupportedException();
            public Task<IReadOnlyList<TService>> GetServicesAsync<TService>() => throw new NotSupportedException();
        }
    }
}
