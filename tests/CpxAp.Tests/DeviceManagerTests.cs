using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Data.Factories;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;

namespace CpxAp.Tests
{
    public class DeviceManagerTests
    {
        private static readonly IApDeviceDescription Description =
            new ApDeviceDescription("input-module.apdd", FileSource.Default, Encoding.UTF8.GetBytes(DeviceDescriptionTests.InputModuleApdd));

        private static ApDataModelManager _dataModelManager;

        internal static IApDevice[] CreateDevices(params string[] orderCodes)
        {
            // The plug-in hands its messenger to the data model manager, which initializes each added device data model with it.
            var dataModelManager = _dataModelManager = new ApDataModelManager(DataModelOrderCriteria.Default) { Messenger = new Messenger(null, null, null) };
            var factory = new DeviceFactory(null, new LazyRequest<IApDataModelManager>(() => dataModelManager), null);
            return orderCodes.Select((orderCode, i) => factory.CreateDevice(orderCode, Description, i)).ToArray();
        }

        [Fact]
        public void TerminalModules_AreAddedMovedReplacedAndRemovedWithTheirIndices()
        {
            var devices = CreateDevices("IN-4", "IN-8", "IN-4");
            var manager = new DeviceManager();
            manager.AddDevice(devices[0]);
            manager.AddDevice(devices[1]);

            manager.MoveDevice(0, 1);
            Assert.Equal(new[] { devices[1], devices[0] }, manager.Devices);
            Assert.Equal(new[] { 0, 1 }, manager.Devices.Select(d => d.Index));

            manager.ReplaceDevice(0, devices[2]);
            manager.RemoveDevice(devices[0]);
            Assert.Same(devices[2], manager.Devices.Single());
            Assert.Equal(0, devices[2].Index);
        }

        [Fact]
        public void Devices_AreTheVariantOfTheirOrderCode()
        {
            var devices = CreateDevices("IN-8", "IN-4");
            Assert.Equal(new[] { "IN-8", "IN-4" }, devices.Select(d => d.OrderCode));
            Assert.Equal(new uint[] { 101, 100 }, devices.Select(d => d.DeviceDataModel.CurrentVariantDefinition.GetModuleCode()));
        }

        [Fact]
        public void DeniedChange_LeavesTheModuleListAsItWas()
        {
            var devices = CreateDevices("IN-4", "IN-8");
            var manager = new DeviceManager();
            manager.AddDevice(devices[0]);
            manager.BeforeConfigurationChange += e => e.Deny = true;

            manager.InsertDevice(0, devices[1]);

            Assert.Same(devices[0], manager.Devices.Single());
        }

        [Fact]
        public void InsertedModules_AreEachReportedToSubscribers()
        {
            var devices = CreateDevices("IN-4", "IN-8", "IN-4", "IN-8");
            var manager = new DeviceManager();
            manager.AddDevice(devices[0]);
            manager.AddDevice(devices[1]);
            var added = new List<object>();
            manager.ConfigurationChanged += (sender, e) => added.AddRange(e.NewItems.Cast<object>());

            manager.InsertDevice(1, devices[2], devices[3]);

            Assert.Equal(new object[] { devices[2], devices[3] }, added);
        }

        [Fact]
        public void ModuleConfiguration_IsCopiedToAnotherModuleOfTheSameType()
        {
            var devices = CreateDevices("IN-4", "IN-4");
            var messenger = _dataModelManager.Messenger;
            var serializer = new ModuleConfigurationSerializer(messenger, _dataModelManager, new DataModelSerializerCopyPaste(messenger), null);
            var source = devices[0].DeviceDataModel;
            var target = devices[1].DeviceDataModel;
            var debounce = source.GetParameters(true).First(p => p.IsWritable && p.ProjectValue is ushort);
            debounce.ProjectValue = (ushort)7;

            // As the terminal view pastes it: the result is not read (the target model is in the manager already).
            serializer.PasteModuleConfiguration(serializer.CopyModuleConfiguration(source, 0), source, target, out var failed);

            Assert.Empty(failed);
            Assert.Equal((ushort)7, target.GetParameter(debounce.ParameterAddress, true).ProjectValue);
        }
    }
}
