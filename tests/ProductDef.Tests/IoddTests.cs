using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Factory;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.Factories;
using Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions;

namespace ProductDef.Tests
{
    public class IoddTests
    {
        // A pressure switch in two variants (10 and 16 bar) sharing one IO-Link description (IODD 1.1): standard
        // variables by reference, a record parameter, an enumeration, process data with a unit, events, error types
        // and the three role menus; English and German texts inline, French in a language file beside it.
        internal const string PressureSwitchIodd = @"<?xml version=""1.0"" encoding=""utf-8""?>
<IODevice xmlns=""http://www.io-link.com/IODD/2010/10"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xsi:schemaLocation=""http://www.io-link.com/IODD/2010/10 IODD1.1.xsd"">
  <DocumentInfo version=""V1.2"" releaseDate=""2024-03-01"" copyright=""test"" />
  <ProfileBody>
    <DeviceIdentity vendorId=""1234"" vendorName=""Test vendor"" deviceId=""4711"">
      <VendorText textId=""TI_VendorText"" />
      <VendorUrl textId=""TI_VendorUrl"" />
      <VendorLogo name=""vendor-logo.png"" />
      <DeviceName textId=""TI_DeviceName"" />
      <DeviceFamily textId=""TI_DeviceFamily"" />
      <DeviceVariantCollection>
        <DeviceVariant productId=""PS-10"" deviceSymbol=""ps-pic.png"" deviceIcon=""ps-icon.png"">
          <Name textId=""TI_PS10_Name"" /><Description textId=""TI_PS10_Description"" />
        </DeviceVariant>
        <DeviceVariant productId=""PS-16"" deviceSymbol=""ps-pic.png"" deviceIcon=""ps-icon.png"">
          <Name textId=""TI_PS16_Name"" /><Description textId=""TI_PS16_Description"" />
        </DeviceVariant>
      </DeviceVariantCollection>
    </DeviceIdentity>
    <DeviceFunction>
      <Features blockParameter=""true"" dataStorage=""true"">
        <SupportedAccessLocks parameter=""false"" dataStorage=""true"" localParameterization=""true"" localUserInterface=""false"" />
      </Features>
      <DatatypeCollection>
        <Datatype xsi:type=""UIntegerT"" id=""D_PressureUnit"" bitLength=""8"">
          <SingleValue value=""0""><Name textId=""TI_Unit_bar"" /></SingleValue>
          <SingleValue value=""1""><Name textId=""TI_Unit_psi"" /></SingleValue>
        </Datatype>
      </DatatypeCollection>
      <VariableCollection>
        <StdVariableRef id=""V_SystemCommand""><StdSingleValueRef value=""130"" /></StdVariableRef>
        <StdVariableRef id=""V_VendorName"" defaultValue=""Test vendor"" />
        <StdVariableRef id=""V_ProductName"" />
        <StdVariableRef id=""V_SerialNumber"" />
        <StdVariableRef id=""V_DeviceStatus"" />
        <Variable id=""V_SwitchPoint"" index=""60"" accessRights=""rw"" defaultValue=""50"">
          <Datatype xsi:type=""IntegerT"" bitLength=""16""><ValueRange lowerValue=""0"" upperValue=""160"" /></Datatype>
          <Name textId=""TI_SwitchPoint"" />
          <Description textId=""TI_SwitchPoint_Description"" />
        </Variable>
        <Variable id=""V_PressureUnit"" index=""61"" accessRights=""rw"" defaultValue=""0"">
          <DatatypeRef datatypeId=""D_PressureUnit"" />
          <Name textId=""TI_PressureUnit"" />
        </Variable>
        <Variable id=""V_Output"" index=""62"" accessRights=""rw"">
          <Datatype xsi:type=""RecordT"" bitLength=""24"" subindexAccessSupported=""true"">
            <RecordItem subindex=""1"" bitOffset=""16""><SimpleDatatype xsi:type=""BooleanT"" /><Name textId=""TI_Output_Inverted"" /></RecordItem>
            <RecordItem subindex=""2"" bitOffset=""0""><SimpleDatatype xsi:type=""UIntegerT"" bitLength=""16"" /><Name textId=""TI_Output_Delay"" /></RecordItem>
          </Datatype>
          <RecordItemInfo subindex=""1"" defaultValue=""false"" />
          <RecordItemInfo subindex=""2"" defaultValue=""10"" />
          <Name textId=""TI_Output"" />
        </Variable>
      </VariableCollection>
      <ProcessDataCollection>
        <ProcessData id=""P_Data"">
          <ProcessDataIn id=""PI_Data"" bitLength=""16"">
            <Datatype xsi:type=""RecordT"" bitLength=""16"" subindexAccessSupported=""false"">
              <RecordItem subindex=""1"" bitOffset=""2""><SimpleDatatype xsi:type=""IntegerT"" bitLength=""14"" /><Name textId=""TI_PD_Pressure"" /></RecordItem>
              <RecordItem subindex=""2"" bitOffset=""0""><SimpleDatatype xsi:type=""BooleanT"" /><Name textId=""TI_PD_Switch"" /></RecordItem>
            </Datatype>
            <Name textId=""TI_PD_In"" />
          </ProcessDataIn>
        </ProcessData>
      </ProcessDataCollection>
      <ErrorTypeCollection>
        <StdErrorTypeRef code=""128"" additionalCode=""17"" />
        <StdErrorTypeRef code=""128"" additionalCode=""48"" />
      </ErrorTypeCollection>
      <EventCollection>
        <StdEventRef code=""16912"" />
        <Event code=""6144"" type=""Warning""><Name textId=""TI_Event_Drift"" /><Description textId=""TI_Event_Drift_Description"" /></Event>
      </EventCollection>
      <UserInterface>
        <ProcessDataRefCollection>
          <ProcessDataRef processDataId=""PI_Data"">
            <ProcessDataRecordItemInfo subindex=""1"" gradient=""0.01"" offset=""0"" unitCode=""1137"" displayFormat=""Dec.2"" />
          </ProcessDataRef>
        </ProcessDataRefCollection>
        <MenuCollection>
          <Menu id=""M_Identification"">
            <VariableRef variableId=""V_VendorName"" />
            <VariableRef variableId=""V_ProductName"" />
            <VariableRef variableId=""V_SerialNumber"" />
          </Menu>
          <Menu id=""M_Parameter"">
            <VariableRef variableId=""V_SwitchPoint"" unitCode=""1137"" />
            <VariableRef variableId=""V_PressureUnit"" />
            <RecordItemRef variableId=""V_Output"" subindex=""1"" />
            <RecordItemRef variableId=""V_Output"" subindex=""2"" unitCode=""1056"" />
            <VariableRef variableId=""V_SystemCommand"">
              <Button buttonValue=""130""><Description textId=""TI_Button_Restore"" /></Button>
            </VariableRef>
          </Menu>
          <Menu id=""M_Observation"">
            <VariableRef variableId=""V_DeviceStatus"" />
          </Menu>
        </MenuCollection>
        <ObserverRoleMenuSet>
          <IdentificationMenu menuId=""M_Identification"" /><ObservationMenu menuId=""M_Observation"" />
        </ObserverRoleMenuSet>
        <MaintenanceRoleMenuSet>
          <IdentificationMenu menuId=""M_Identification"" /><ParameterMenu menuId=""M_Parameter"" /><ObservationMenu menuId=""M_Observation"" />
        </MaintenanceRoleMenuSet>
        <SpecialistRoleMenuSet>
          <IdentificationMenu menuId=""M_Identification"" /><ParameterMenu menuId=""M_Parameter"" /><ObservationMenu menuId=""M_Observation"" />
        </SpecialistRoleMenuSet>
      </UserInterface>
    </DeviceFunction>
  </ProfileBody>
  <CommNetworkProfile xsi:type=""IOLinkCommNetworkProfileT"" iolinkRevision=""V1.1"">
    <TransportLayers>
      <PhysicalLayer bitrate=""COM2"" minCycleTime=""2300"" sioSupported=""true"" mSequenceCapability=""11"">
        <Connection xsi:type=""M12-4ConnectionT"">
          <ProductRef productId=""PS-10"" />
          <ProductRef productId=""PS-16"" />
          <Wire1 function=""L+"" color=""BN"" />
          <Wire2 function=""Other"" color=""WH"" />
          <Wire3 function=""L-"" color=""BU"" />
          <Wire4 function=""C/Q"" color=""BK"" />
        </Connection>
      </PhysicalLayer>
    </TransportLayers>
  </CommNetworkProfile>
  <ExternalTextCollection>
    <PrimaryLanguage xml:lang=""en"">
      <Text id=""TI_VendorText"" value=""Sensors for test benches"" />
      <Text id=""TI_VendorUrl"" value=""https://example.com"" />
      <Text id=""TI_DeviceName"" value=""Pressure switch"" />
      <Text id=""TI_DeviceFamily"" value=""Pressure"" />
      <Text id=""TI_PS10_Name"" value=""Pressure switch 10 bar"" />
      <Text id=""TI_PS10_Description"" value=""Switch for up to 10 bar"" />
      <Text id=""TI_PS16_Name"" value=""Pressure switch 16 bar"" />
      <Text id=""TI_PS16_Description"" value=""Switch for up to 16 bar"" />
      <Text id=""TI_Unit_bar"" value=""bar"" />
      <Text id=""TI_Unit_psi"" value=""psi"" />
      <Text id=""TI_SwitchPoint"" value=""Switch point"" />
      <Text id=""TI_SwitchPoint_Description"" value=""Pressure at which the output switches"" />
      <Text id=""TI_PressureUnit"" value=""Pressure unit"" />
      <Text id=""TI_Output"" value=""Output"" />
      <Text id=""TI_Output_Inverted"" value=""Inverted"" />
      <Text id=""TI_Output_Delay"" value=""Switching delay"" />
      <Text id=""TI_PD_In"" value=""Process data in"" />
      <Text id=""TI_PD_Pressure"" value=""Pressure"" />
      <Text id=""TI_PD_Switch"" value=""Switching state"" />
      <Text id=""TI_Event_Drift"" value=""Sensor drift"" />
      <Text id=""TI_Event_Drift_Description"" value=""Recalibrate the sensor"" />
      <Text id=""TI_Button_Restore"" value=""Restore factory settings"" />
    </PrimaryLanguage>
    <Language xml:lang=""de"">
      <Text id=""TI_DeviceName"" value=""Druckschalter"" />
      <Text id=""TI_SwitchPoint"" value=""Schaltpunkt"" />
    </Language>
  </ExternalTextCollection>
  <Stamp crc=""0""><Checker name=""test"" version=""1"" /></Stamp>
</IODevice>";

        // The same switch described in the older IO-Link format (IODD 1.0.1): one variant less, no error types,
        // process data or connection details.
        internal const string PressureSwitchIodd101 = @"<?xml version=""1.0"" encoding=""utf-8""?>
<IODevice xmlns=""http://www.io-link.com/IODD/2009/11"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xsi:schemaLocation=""http://www.io-link.com/IODD/2009/11 IODD1.0.1.xsd"">
  <DocumentInfo version=""V1.0"" releaseDate=""2012-05-01"" copyright=""test"" />
  <ProfileBody>
    <DeviceIdentity vendorId=""1234"" vendorName=""Test vendor"" deviceId=""4710"">
      <VendorText textId=""TI_VendorText"" />
      <VendorUrl textId=""TI_VendorUrl"" />
      <VendorLogo name=""vendor-logo.png"" />
      <DeviceFamily textId=""TI_DeviceFamily"" />
      <DeviceVariantCollection>
        <DeviceVariant productId=""PS-10"" deviceSymbol=""ps-pic.png"" deviceIcon=""ps-icon.png"">
          <ProductName textId=""TI_PS10_Name"" /><ProductText textId=""TI_PS10_Description"" />
        </DeviceVariant>
        <DeviceVariant productId=""PS-16"" deviceSymbol=""ps-pic.png"" deviceIcon=""ps-icon.png"">
          <ProductName textId=""TI_PS16_Name"" /><ProductText textId=""TI_PS16_Description"" />
        </DeviceVariant>
      </DeviceVariantCollection>
    </DeviceIdentity>
    <DeviceFunction>
      <VariableCollection>
        <StdVariableRef id=""V_SystemCommand""><StdSingleValueRef value=""130"" /></StdVariableRef>
        <StdVariableRef id=""V_VendorName"" defaultValue=""Test vendor"" />
        <StdVariableRef id=""V_ProductName"" />
        <Variable id=""V_SwitchPoint"" index=""60"" accessRights=""rw"" defaultValue=""50"">
          <Datatype xsi:type=""IntegerT"" bitLength=""16""><ValueRange lowerValue=""0"" upperValue=""160"" /></Datatype>
          <Name textId=""TI_SwitchPoint"" />
          <Description textId=""TI_SwitchPoint_Description"" />
        </Variable>
      </VariableCollection>
      <ProcessDataCollection>
        <ProcessData id=""P_Data"">
          <ProcessDataIn id=""PI_Data"" bitLength=""16"">
            <Datatype xsi:type=""IntegerT"" bitLength=""16"" />
            <Name textId=""TI_PD_Pressure"" />
          </ProcessDataIn>
        </ProcessData>
      </ProcessDataCollection>
      <EventCollection>
        <Event code=""6144"" type=""Warning""><Name textId=""TI_Event_Drift"" /><Description textId=""TI_Event_Drift_Description"" /></Event>
      </EventCollection>
      <UserInterface>
        <MenuCollection>
          <Menu id=""M_Identification""><VariableRef variableId=""V_VendorName"" /><VariableRef variableId=""V_ProductName"" /></Menu>
          <Menu id=""M_Parameter""><VariableRef variableId=""V_SwitchPoint"" unitCode=""1137"" /></Menu>
        </MenuCollection>
        <ObserverRoleMenuSet><IdentificationMenu menuId=""M_Identification"" /></ObserverRoleMenuSet>
        <MaintenanceRoleMenuSet><IdentificationMenu menuId=""M_Identification"" /><ParameterMenu menuId=""M_Parameter"" /></MaintenanceRoleMenuSet>
        <SpecialistRoleMenuSet><IdentificationMenu menuId=""M_Identification"" /><ParameterMenu menuId=""M_Parameter"" /></SpecialistRoleMenuSet>
      </UserInterface>
    </DeviceFunction>
  </ProfileBody>
  <CommNetworkProfile xsi:type=""IOLinkCommNetworkProfileT"" iolinkRevision=""V1.0"">
    <TransportLayers>
      <PhysicalLayer baudrate=""COM2"" physics=""2"" minCycleTime=""2300"" sioSupported=""true"" />
    </TransportLayers>
  </CommNetworkProfile>
  <ExternalTextCollection>
    <PrimaryLanguage xml:lang=""en"">
      <Text id=""TI_VendorText"" value=""Sensors for test benches"" />
      <Text id=""TI_VendorUrl"" value=""https://example.com"" />
      <Text id=""TI_DeviceFamily"" value=""Pressure"" />
      <Text id=""TI_PS10_Name"" value=""Pressure switch 10 bar"" />
      <Text id=""TI_PS10_Description"" value=""Switch for up to 10 bar"" />
      <Text id=""TI_PS16_Name"" value=""Pressure switch 16 bar"" />
      <Text id=""TI_PS16_Description"" value=""Switch for up to 16 bar"" />
      <Text id=""TI_SwitchPoint"" value=""Switch point"" />
      <Text id=""TI_SwitchPoint_Description"" value=""Pressure at which the output switches"" />
      <Text id=""TI_PD_Pressure"" value=""Pressure"" />
      <Text id=""TI_Event_Drift"" value=""Sensor drift"" />
      <Text id=""TI_Event_Drift_Description"" value=""Recalibrate the sensor"" />
    </PrimaryLanguage>
    <Language xml:lang=""de"">
      <Text id=""TI_SwitchPoint"" value=""Schaltpunkt"" />
    </Language>
  </ExternalTextCollection>
  <Stamp crc=""0""><Checker name=""test"" version=""1"" /></Stamp>
</IODevice>";

        private const string PressureSwitchFrench = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ExternalTextDocument xmlns=""http://www.io-link.com/IODD/2010/10"">
  <Language xml:lang=""fr"">
    <Text id=""TI_DeviceName"" value=""Pressostat"" />
    <Text id=""TI_SwitchPoint"" value=""Point de commutation"" />
  </Language>
</ExternalTextDocument>";

        private static readonly byte[] VendorLogo = { 0x89, 0x50, 0x4E, 0x47 };

        private static DataContainer PressureSwitch(string iodd) =>
            TestData.Container("Test-PressureSwitch-20240301-IODD1.1.xml", iodd,
                TestData.Container("Test-PressureSwitch-20240301-IODD1.1-fr.xml", PressureSwitchFrench),
                new DataContainerLazyStream("vendor-logo.png", () => new MemoryStream(VendorLogo), null));

        private static IoddProductDefinitionFactory Factory() => new IoddProductDefinitionFactory(null, null);

        private static IReadOnlyList<T> Of<T, TProperty>(IProductDefinition productDefinition, Func<TProperty, IReadOnlyList<T>> get) =>
            get(productDefinition.ProductPropertyDefinitions.OfType<TProperty>().Single());

        [Fact]
        public void Factory_ReadsBothVariantsOfThePressureSwitch()
        {
            var container = PressureSwitch(PressureSwitchIodd);
            Assert.True(Factory().Supports(container));

            var productDefinition = Factory().Create(container);

            var identification = productDefinition.ProductPropertyDefinitions.OfType<ProductPropertyIdentificationDefinitions>().Single().IdentificationDefinition;
            Assert.Equal(1234u, identification.VendorId);
            Assert.Equal(4711u, identification.DeviceId);
            Assert.Equal(VendorLogo, identification.VendorLogo);
            // English and German from the description, French from the language file beside it.
            Assert.Equal(new[] { ("en", "Pressure switch"), ("de", "Druckschalter"), ("fr", "Pressostat") }, identification.DeviceName.GetTranslations());

            var variants = Of<IVariantDefinition, IProductPropertyVariantDefinitions>(productDefinition, x => x.GetVariantDefinitions());
            Assert.Equal(new[] { "PS-10", "PS-16" }, variants.Select(x => x.Address.ToString()));
            Assert.Equal(new[] { "Pressure switch 10 bar", "Pressure switch 16 bar" }, variants.Select(x => x.Name.DefaultValue));

            // Standard variables come in by reference, with their standard texts; the record gives one parameter per item.
            var parameters = Of<IParameterDefinition, IProductPropertyParameterDefinitions>(productDefinition, x => x.GetParameterDefinitions());
            Assert.Equal(new[] { "P16", "P18", "P21", "P36", "P60", "P61", "P62.1", "P62.2" }, parameters.Select(x => x.Address.ToString()));
            Assert.Equal("Herstellername", parameters[0].Name.GetValue("de"));
            var switchPoint = parameters.Single(x => x.Address.ToString() == "P60");
            Assert.Equal(new[] { ("en", "Switch point"), ("de", "Schaltpunkt"), ("fr", "Point de commutation") }, switchPoint.Name.GetTranslations());
            Assert.True(switchPoint.IsWritable);
            Assert.Equal("bar", switchPoint.AdditionalPropertyDefinitionAttributes.OfType<PhysicalQuantityDefinitionLinkAttribute>().Single()
                .PhysicalQuantityDefinition.UnitDefinitions.Single().Symbol.DefaultValue);
            Assert.IsAssignableFrom<IEnumDataTypeDefinition>(parameters.Single(x => x.Address.ToString() == "P61").DataTypeDefinition);
            Assert.False(parameters.Single(x => x.Address.ToString() == "P36").IsWritable);

            // The restore button on the system command becomes a method; standard and own events, referenced error types.
            Assert.Equal(new[] { "System command" }, Of<IMethodDefinition, IProductPropertyMethodDefinitions>(productDefinition, x => x.GetMethodDefinitions()).Select(x => x.Name.DefaultValue));
            var diagnoses = Of<IDiagnosisDefinition, IProductPropertyDiagnosisDefinitions>(productDefinition, x => x.GetDiagnosisDefinitions());
            Assert.Contains(diagnoses, x => x.Address.ToString() == "D6144" && x.Name.DefaultValue == "Sensor drift");
            Assert.Contains(diagnoses, x => x.Address.ToString() == "D16912" && x.Name.DefaultValue == "Device temperature over-run");
            var errorTypes = productDefinition.ProductPropertyDefinitions.OfType<ProductPropertyErrorTypeDefinitions>().Single().GetErrorTypeDefinitions();
            Assert.Contains(errorTypes, x => x.Address.ToString() == "E128.48");
            Assert.Single(Of<IProcessDataDefinition, IProductPropertyProcessDataDefinitions>(productDefinition, x => x.GetProcessDataDefinitions()));
        }

        [Fact]
        public void Factory_ReadsTheOlderIoddFormat()
        {
            var container = TestData.Container("Test-PressureSwitch-20120501-IODD1.0.1.xml", PressureSwitchIodd101);
            Assert.True(Factory().Supports(container));

            var productDefinition = Factory().Create(container);

            var variants = Of<IVariantDefinition, IProductPropertyVariantDefinitions>(productDefinition, x => x.GetVariantDefinitions());
            Assert.Equal(new[] { "Pressure switch 10 bar", "Pressure switch 16 bar" }, variants.Select(x => x.Name.DefaultValue));
            var parameters = Of<IParameterDefinition, IProductPropertyParameterDefinitions>(productDefinition, x => x.GetParameterDefinitions());
            Assert.Equal(new[] { "P16", "P18", "P60" }, parameters.Select(x => x.Address.ToString()));
            Assert.Equal("Schaltpunkt", parameters[2].Name.GetValue("de"));
            Assert.Equal("bar", parameters[2].AdditionalPropertyDefinitionAttributes.OfType<PhysicalQuantityDefinitionLinkAttribute>().Single()
                .PhysicalQuantityDefinition.UnitDefinitions.Single().Symbol.DefaultValue);
            Assert.Equal(new[] { "D6144" }, Of<IDiagnosisDefinition, IProductPropertyDiagnosisDefinitions>(productDefinition, x => x.GetDiagnosisDefinitions()).Select(x => x.Address.ToString()));
        }

        [Fact]
        public void Factory_ReportsAnUnknownUnitCodeAndPassesOverOtherFiles()
        {
            // The harmless mistake: the switch point's menu entry names a unit code no standard unit has.
            var unknownUnit = PressureSwitchIodd.Replace(@"variableId=""V_SwitchPoint"" unitCode=""1137""", @"variableId=""V_SwitchPoint"" unitCode=""9999""");

            var exception = Assert.Throws<ProductDefinitionInterpretException>(() => Factory().Create(PressureSwitch(unknownUnit)));
            Assert.Equal("unit definition code 9999 is not valid", exception.Message);

            // Through the product definition factory (249) the IODD factory is picked for IODD files only.
            var productDefinitionFactory = new ProductDefinitionFactory(new IConcreteProductDefinitionFactory[] { Factory() });
            Assert.NotNull(productDefinitionFactory.Create(PressureSwitch(PressureSwitchIodd)));
            Assert.Null(productDefinitionFactory.Create(TestData.Container("input-module.apdd", ApddTests.InputModuleApdd)));
            Assert.False(Factory().Supports(TestData.Container("broken.xml", "<IODevice")));
        }

        [Fact]
        public void Factory_NumbersArrayElementsFromSubindexOne()
        {
            // Subindex 0 addresses the whole array; its two elements are subindexes 1 and 2.
            const string array = @"<Variable id=""V_Limits"" index=""70"" accessRights=""rw""><Datatype xsi:type=""ArrayT"" count=""2"" subindexAccessSupported=""true""><SimpleDatatype xsi:type=""UIntegerT"" bitLength=""8"" /></Datatype><Name textId=""TI_SwitchPoint"" /></Variable>";
            var iodd11 = PressureSwitchIodd.Replace("</VariableCollection>", array + "</VariableCollection>")
                .Replace(@"<VariableRef variableId=""V_PressureUnit"" />", @"<VariableRef variableId=""V_PressureUnit"" /><VariableRef variableId=""V_Limits"" />");
            var iodd101 = PressureSwitchIodd101.Replace("</VariableCollection>", array + "</VariableCollection>")
                .Replace(@"<VariableRef variableId=""V_SwitchPoint"" unitCode=""1137"" />", @"<VariableRef variableId=""V_SwitchPoint"" unitCode=""1137"" /><VariableRef variableId=""V_Limits"" />");

            foreach (var container in new[] { PressureSwitch(iodd11), TestData.Container("Test-PressureSwitch-20120501-IODD1.0.1.xml", iodd101) })
            {
                var parameters = Of<IParameterDefinition, IProductPropertyParameterDefinitions>(Factory().Create(container), x => x.GetParameterDefinitions());
                Assert.Equal(new[] { "P70.1", "P70.2" }, parameters.Select(x => x.Address.ToString()).Where(x => x.StartsWith("P70")));
            }
        }

        [Fact]
        public void Factory_ReadsRestrictedRecordItemsUnnamedEnumValuesAndConnectionsWithoutProducts()
        {
            var iodd = PressureSwitchIodd
                .Replace(@"<RecordItem subindex=""1"" bitOffset=""16"">", @"<RecordItem subindex=""1"" bitOffset=""16"" accessRightRestriction=""ro"">")
                .Replace(@"<SingleValue value=""1""><Name textId=""TI_Unit_psi"" /></SingleValue>", @"<SingleValue value=""1""><Name textId=""TI_Unit_psi"" /></SingleValue><SingleValue value=""2"" />")
                .Replace(@"<ProductRef productId=""PS-10"" />", "").Replace(@"<ProductRef productId=""PS-16"" />", "");

            var productDefinition = Factory().Create(PressureSwitch(iodd));

            var parameters = Of<IParameterDefinition, IProductPropertyParameterDefinitions>(productDefinition, x => x.GetParameterDefinitions());
            // The record is read-write, its first item read-only.
            Assert.False(parameters.Single(x => x.Address.ToString() == "P62.1").IsWritable);
            // A value without a name is named by its value.
            var unit = (IEnumDataTypeDefinition)parameters.Single(x => x.Address.ToString() == "P61").DataTypeDefinition;
            Assert.Equal(new[] { "bar", "psi", "2" }, unit.EnumEntries.Select(x => x.Name.DefaultValue));
            Assert.Equal(2, Of<IVariantDefinition, IProductPropertyVariantDefinitions>(productDefinition, x => x.GetVariantDefinitions()).Count);
        }
    }
}
