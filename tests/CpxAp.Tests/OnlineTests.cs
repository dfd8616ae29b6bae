using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using EngtGatewayStandIn;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel;
using Zallevia.Engp.Engt;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Logic.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition;

namespace CpxAp.Tests
{
    /// <summary>
    /// The online jobs of the logic (036) against the AP system stand-in behind its ENGT gateway on a free loopback port:
    /// a terminal of a bus interface and two AP modules, reached through the ENGP/ENGT stack as the plug-in reaches it.
    /// </summary>
    public sealed class OnlineTests : IDisposable
    {
        private readonly EngtGateway _gateway;
        private readonly LibEngpEngt _lib;

        public OnlineTests()
        {
            _gateway = new EngtGateway(ApSystem.CreateDefault(), 0);
            _gateway.Start();
            _lib = new LibEngpEngt();
            var endPoint = new IPEndPoint(IPAddress.Loopback, _gateway.Port);
            Assert.True(_lib.ConnectionService.ConnectAsync(endPoint).GetAwaiter().GetResult().Successful);
            var scan = _lib.DeviceManager.ScanDeviceAsync(_lib.AddressResolver.GetLogicAddressPath(endPoint)).GetAwaiter().GetResult();
            Assert.True(scan.Successful, scan.Message.Value);
        }

        [Fact]
        public async Task TheModulesParametersAreReadFromTheDeviceIntoItsDataModel()
        {
            // the module's description names the stand-in's debounce parameter (20100)
            var apdd = DeviceDescriptionTests.InputModuleApdd.Replace("\"ParameterId\": 2,", "\"ParameterId\": 20100,").Replace("\"ParameterIds\": [ 1, 2 ]", "\"ParameterIds\": [ 1, 20100 ]");
            var description = new ApDeviceDescription("input-module.apdd", FileSource.Default, Encoding.UTF8.GetBytes(apdd));
            var dataModelManager = new ApDataModelManager(DataModelOrderCriteria.Default) { Messenger = new Messenger(null, null, null) };
            var device = new DeviceFactory(null, new LazyRequest<IApDataModelManager>(() => dataModelManager), null).CreateDevice("IN-4", description, 0);
            _gateway.System.FindModule(2).Parameters[(ApSystem.ParameterDebounceTime, 0)].Value = BitConverter.GetBytes((ushort)12);
            var root = _lib.AddressResolver.GetLogicAddressPath(new IPEndPoint(IPAddress.Loopback, _gateway.Port));
            var module = await _lib.EngpDeviceProvider.GetEngpDeviceAsync(new Zallevia.Engt.Contract.LogicAddressPath(new[] { root.Value[0], (ushort)2 }));
            var reader = new EngpParameterReaderFactory(_lib.EngpPackageIdProvider, dataModelManager.Messenger).CreateDeviceParameterReader(module);

            // the plug-in's managers call the reader from worker threads (its waits refuse a test's synchronization context)
            var results = await Task.Run(() => reader.ReadAndApplyDeviceParameterValuesAsync(device, p => p.GetId() == ApSystem.ParameterDebounceTime));

            Assert.True(results.Single().Successful);
            Assert.Equal((ushort)12, device.GetDeviceParameters(p => p.GetId() == ApSystem.ParameterDebounceTime).Single().OnlineValue);
        }

        [Fact]
        public async Task ForceOnAModuleWhoseDescriptionHasNoForceParametersIsRefused()
        {
            var (_, online) = await OnlineDeviceAsync(DeviceDescriptionTests.InputModuleApdd, "IN-4", 2);
            var result = await online.ForceAsync(new IIoForceData[0]);
            Assert.False(result.Successful);
            Assert.Equal("Requirements to force not met.", result.Message);
        }

        [Fact]
        public async Task AForcedInputIsReportedWithItsForceValueUntilTheModuleIsReset()
        {
            // the 8 input module's description with the force mask and value of its inputs (a byte each)
            var forceParameters = string.Join(",", new[] { (20081, "Force mask"), (20082, "Force values") }.Select(p =>
                "{ \"ParameterId\": " + p.Item1 + ", \"ParameterInstances\": { \"FirstIndex\": 0, \"NumberOfInstances\": 1 }, \"IsWritable\": true, \"StorageLocation\": 0, " +
                "\"DataDefinition\": { \"Name\": \"" + p.Item2 + "\", \"Description\": \"" + p.Item2 + "\", \"DataType\": \"UINT8\", \"DefaultValue\": 0 } }"));
            var apdd = DeviceDescriptionTests.InputModuleApdd.Replace("\"ParameterIds\": [ 1, 2 ]", "\"ParameterIds\": [ 1, 2, 20081, 20082 ]")
                .Replace("\"ParameterList\": [", "\"ParameterList\": [ " + forceParameters + ",");
            var (device, online) = await OnlineDeviceAsync(apdd, "IN-8", 2);
            var input2 = device.GetChannels().Single(c => c.GetBitOffset() == 1);

            // on worker threads, as the plug-in's managers call the device (its waits refuse a test's synchronization context)
            var forced = await Task.Run(() => online.ForceAsync(new[] { new ChannelForce(input2, true) }));
            Assert.True(forced.Successful, forced.Message.ToString());
            Assert.Equal(new byte[] { 0x07 }, (await Task.Run(() => online.ReadInputsAsync())).Data); // the module's inputs are 0x05

            Assert.True((await Task.Run(() => online.ResetSystemAsync())).Successful);
            Assert.Equal(new byte[] { 0x05 }, (await Task.Run(() => online.ReadInputsAsync())).Data);
        }

        /// <summary>A channel to force to a value, as the process data view prepares it.</summary>
        private sealed class ChannelForce : IIoForceData
        {
            public ChannelForce(Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition.IChannelDefinition channel, bool value)
            {
                Channel = channel;
                ForceData = new System.Collections.BitArray(new[] { value });
                ForceMask = new System.Collections.BitArray(new[] { true });
            }

            public Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition.IChannelDefinition Channel { get; }

            public System.Collections.BitArray ForceData { get; }

            public System.Collections.BitArray ForceMask { get; }
        }

        /// <summary>
        /// The online device the plug-in's online device manager creates for a module of the connected AP system, with the
        /// needs it resolves and the connection established.
        /// </summary>
        private async Task<(IApDevice, IOnlineDevice)> OnlineDeviceAsync(string apdd, string orderCode, ushort apAddress)
        {
            var description = new ApDeviceDescription("module.apdd", FileSource.Default, Encoding.UTF8.GetBytes(apdd));
            var dataModelManager = new ApDataModelManager(DataModelOrderCriteria.Default) { Messenger = new Messenger(null, null, null) };
            var device = new DeviceFactory(null, new LazyRequest<IApDataModelManager>(() => dataModelManager), null).CreateDevice(orderCode, description, 0);
            var root = _lib.AddressResolver.GetLogicAddressPath(new IPEndPoint(IPAddress.Loopback, _gateway.Port));
            var module = await _lib.EngpDeviceProvider.GetEngpDeviceAsync(new Zallevia.Engt.Contract.LogicAddressPath(new[] { root.Value[0], apAddress }));
            var type = typeof(OnlineDeviceManager).Assembly.GetType("Zallevia.Plugin.CPX_AP.Logic.Communication.EngpOnlineDevice");
            var online = (IOnlineDevice)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { device, module }, null);
            ((INeedEngpPackageIdProvider)online).EngpPackageIdProvider = new LazyRequest<Zallevia.Engp.Contract.IEngpPackageIdProvider>(() => _lib.EngpPackageIdProvider);
            type.GetProperty("Messenger").SetValue(online, dataModelManager.Messenger);
            dataModelManager.Messenger.Send(MessageTypes.DeviceConnectionEstablishedChanged, this, new DataMessageArgs<bool>(true));
            return (device, online);
        }

        public void Dispose()
        {
            _lib.Dispose();
            _gateway.Dispose();
        }
    }
}
