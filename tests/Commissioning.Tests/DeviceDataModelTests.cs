using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.EngpXml;
using Zallevia.Commissioning.DataModel.EngpXml.Helpers;
using Zallevia.Commissioning.DataModel.EngpXml.Parameters.TransientAssociationParameter;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.DateTimeDefinition;
using Zallevia.ProductDefinition.InternalParametersHandling;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Commissioning.Tests
{
    // 315 and 317 (drive and IO-Link data models), and the dynamically created parameters of 312.
    public class DeviceDataModelTests
    {
        // The plug-ins derive their drive and internal-parameter models; these are the smallest such models.
        internal sealed class DriveDataModel : EngpXmlDrivesDataModel
        {
            public DriveDataModel(IEnumerable<(string, uint)> info) : base(info)
            {
            }
        }

        private sealed class DriveInternalParameters : InternalParametersDataModel
        {
            public DriveInternalParameters(IEnumerable<(string, uint)> info) : base(info)
            {
            }

            protected override IProductDefinitionFactory CreateProductDefinitionFactory(IProductDefinitionHandlingLogger logger, Action<TimeMeasureInformation> report)
                => new InternalParametersXmlProductDefinitionFactory(logger, report);
        }

        private static T Load<T>(T dataModel, string key, string content) where T : Zallevia.Commissioning.DataModel.DataModel
        {
            dataModel.Messenger = TestData.NewMessenger();
            dataModel.Initialize();
            Assert.True(dataModel.SetProductDescriptionDataContainers((key, TestData.Container(key, content))));
            return dataModel;
        }

        internal static DriveDataModel Drive() => Load(new DriveDataModel(new[] { ("4711_DUO-A.xml", 1u) }), "4711_DUO-A.xml", Definitions.DualAxisDrive);

        [Fact]
        public void DriveDataModel_HoldsTheAxesParametersInTheirToolGroup()
        {
            var drive = Drive();

            Assert.Equal(new[] { "P0.70.0.0", "P1.100.0.0", "P1.101.0.0", "P2.100.0.0" }, drive.GetParameters(false).Select(x => x.ParameterAddress.ToString()));
            var maxSpeed = TestData.Param(drive, "P1.100.0.0");
            Assert.Equal((ushort)1500, maxSpeed.ObjectValue);
            Assert.Equal("rpm", maxSpeed.SelectedPhysicalUnitDefinition.Symbol.Value);
            Assert.IsType<EngpXmlUnitConverter>(maxSpeed.UnitConverter);

            var motion = drive.GetToolGroups().Single();
            Assert.Equal(drive.GetParameters(false), motion.GetParameters(false));
            Assert.Equal(new uint[] { 100 }, drive.GetTraceCommonSignalsDefinition().DataIds);
            Assert.Equal(new[] { "M1.12.0" }, drive.GetMethodDefinitions(false).Select(x => x.Address.ToString()));

            maxSpeed.BindableValueText = "2500";
            maxSpeed.ApplyBindableValueText();
            Assert.True(maxSpeed.IsValid);
            var secondAxis = TestData.Param(drive, "P2.100.0.0");
            secondAxis.BindableValueText = "2500";
            secondAxis.ApplyBindableValueText();
            Assert.False(secondAxis.IsValid);
        }

        [Fact]
        public void AssociationParameter_TakesItsDefinitionAndTheSelectedParameter()
        {
            var maxSpeed = TestData.Param(Drive(), "P1.100.0.0");
            var definition = new AssociationParameterDefinition(new EngpXmlAssociationParameterAddress(5), 100, maxSpeed.DataTypeDefinition,
                (LocalizedString)"Record speed", 0, (LocalizedString)"Speed of the record", 0, maxSpeed.ParameterDefinition.AdditionalPropertyDefinitionAttributes);

            var association = TransientAssociationParameterFactory.Create(maxSpeed.DataModelId, definition, maxSpeed.UnitConverter,
                maxSpeed.SelectedPhysicalUnitDefinition, null, _ => maxSpeed);

            Assert.Equal("Record speed", association.Name.Value);
            Assert.Equal((ushort)1500, association.ObjectValue);
            Assert.Null(TransientAssociationParameterFactory.Create(maxSpeed.DataModelId, null, null, null, null, null));

            var selector = new ParameterAddressSelector(null);
            var changes = new List<string>();
            selector.PropertyChanged += (_, e) => changes.Add(e.PropertyName);
            selector.SelectedParameter = maxSpeed;
            Assert.Same(maxSpeed, selector.SelectedParameter);
            Assert.Equal(new[] { "SelectedParameter" }, changes);
        }

        [Fact]
        public void DriveUnitConverter_ConvertsPositionsAndSpeedsBetweenUserUnits()
        {
            // Gearbox 1:1, feed constant 1/100 m per revolution.
            var converter = new EngpXmlUnitConverter(1, 1, 1, 100);

            float target = 0;
            Assert.True(converter.ConvertUnitX(UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3, 2f, ref target));
            Assert.Equal(720f, target);
            Assert.True(converter.ConvertUnitX(UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, UserUnit.USER_UNIT_METER_PS_PS2_PS3, 2f, ref target));
            Assert.Equal(0.02f, target, 5);
            Assert.True(converter.ConvertUnitV(UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2, 2f, ref target));
            Assert.Equal(120f, target);
            // Increments can't be converted without the encoder resolution.
            Assert.False(converter.ConvertUnitX(UserUnit.USER_UNIT_INC_PS_PS2_PS3, UserUnit.USER_UNIT_METER_PS_PS2_PS3, 2f, ref target));
        }

        [Fact]
        public void InternalParameters_CreateDictionaryParametersDynamically()
        {
            var internals = Load(new DriveInternalParameters(new[] { ("Drive.xml", 1u) }), "Drive.xml", Definitions.InternalParameters);
            Assert.Equal(new[] { "I10", "I11", "I12" }, internals.GetParameters(false).Select(x => x.ParameterAddress.ToString()));
            var lookup = internals.GetDynamicParameterCreators(false).Single();
            Assert.Equal("Lookup", lookup.DynamicParameterCreatorDefinition.Name.Value);

            lookup.AddParameter("3");
            var entry = TestData.Param(internals, "I13.3");
            entry.BindableValueText = "three";
            entry.ApplyBindableValueText();
            Assert.Equal("three", entry.ObjectValue);
            entry.BindableValueText = "much too long";
            Assert.False(entry.IsValid);

            lookup.RemoveParameter("3");
            Assert.DoesNotContain(internals.GetParameters(false), x => x.ParameterAddress.ToString() == "I13.3");
        }

        [Fact]
        public void IoddDataModel_HoldsTheSwitchParametersWithUnits()
        {
            var key = "Test-PressureSwitch-20240301-IODD1.1.xml";
            var iodd = Load(new IoddDataModel(new[] { (key, 1u) }), key, Definitions.PressureSwitchIodd);

            Assert.Equal(4711u, iodd.IdentificationDefinition.DeviceId);
            Assert.Equal(new[] { "PS-10", "PS-16" }, iodd.GetVariantDefinitions().Select(x => x.Address.ToString()));
            var switchPoint = TestData.Param(iodd, "P60");
            Assert.Equal("50", switchPoint.ObjectValue.ToString());
            Assert.Equal("bar", switchPoint.SelectedPhysicalUnitDefinition.Symbol.Value);
            Assert.Equal("ms", TestData.Param(iodd, "P62.2").SelectedPhysicalUnitDefinition.Symbol.Value);
            Assert.IsType<IoddUnitConverter>(switchPoint.UnitConverter);

            switchPoint.BindableValueText = "170";
            switchPoint.ApplyBindableValueText();
            Assert.False(switchPoint.IsValid);
        }

        [Fact]
        public void IoddUnitConverter_ScalesValuesAndConvertsTimeStamps()
        {
            var converter = new IoddUnitConverter();
            var scaling = new IPropertyDefinitionAttribute[] { new ValueScalingDefinitionAttribute(0.01, 1) };

            Assert.Equal(13.5, converter.ProcessValueForUserInterface(1250.0, null, null, scaling), 6);
            Assert.Equal(1250.0, converter.ProcessValueForDataModel(13.5, null, null, scaling), 6);
            Assert.Equal(7.0, converter.ProcessValueForUserInterface(7.0, null, null, null));

            // An IO-Link time stamp: seconds since 1900 in the high word, binary fraction in the low word.
            var seconds = (ulong)(new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc) - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            var stamp = new UtcDateTimeStamp((seconds << 32) | 0x80000000);
            var shown = converter.ProcessValueForUserInterface(stamp, null, null, null);
            Assert.Equal(new DateTime(2024, 3, 1, 12, 0, 0, 500, DateTimeKind.Utc).Ticks, (long)shown.Value);
            Assert.Equal(stamp, converter.ProcessValueForDataModel(shown, null, null, null));
        }
    }
}
