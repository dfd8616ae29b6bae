namespace Commissioning.Tests
{
    // Product descriptions the tests write (the same devices as in the product definition tests).
    internal static class Definitions
    {
        // A two-axis servo drive (part number 4711, order code DUO-A), ENGP XML schema 0.16: a system parameter, per axis
        // a speed limit (UINT16, rpm, 0..3000 / 0..2000) and an operating mode, a homing method, an overcurrent diagnosis
        // and a trace signal list, all in tool group 1 ("Motion").
        public const string DualAxisDrive = @"<?xml version=""1.0"" encoding=""utf-8""?>
<?zallevia xsdVersion=""0.16"" paramsetHash=""ABC123""?>
<ZalleviaMotorcontrollerDescription>
  <Common>
    <ToolGroupList><ToolGroupDefinition Id=""1"" Name=""Motion"" /></ToolGroupList>
    <DataTypeList>
      <DataTypeDefinition Id=""1"" Name=""BOOL""><SimpleType ByteSize=""1"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""3"" Name=""UINT8""><SimpleType ByteSize=""1"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""5"" Name=""UINT16""><SimpleType ByteSize=""2"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""7"" Name=""UINT32""><SimpleType ByteSize=""4"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""20"" Name=""OperatingMode"">
        <SimpleType ByteSize=""1"" ValueSigned=""false"">
          <EnumValueList><EnumValue Id=""0"" Name=""Off"" /><EnumValue Id=""1"" Name=""Speed"" /></EnumValueList>
        </SimpleType>
      </DataTypeDefinition>
    </DataTypeList>
    <RoleList><RoleDefinition Id=""1"" Name=""Operator"" /><RoleDefinition Id=""2"" Name=""Service"" /></RoleList>
    <PhysicalQuantityList>
      <PhysicalQuantityDefinition Id=""1"" Name=""Velocity"" Symbol=""v""><PhysicalUnitDefinition Id=""1"" Name=""Revolutions per minute"" Symbol=""rpm"" /></PhysicalQuantityDefinition>
    </PhysicalQuantityList>
    <DataStorageList><DataStorageDefinition Id=""1"" Name=""Flash"" /></DataStorageList>
    <ReInitGroupList><ReInitGroupDefinition Id=""1"" Name=""Restart"" /></ReInitGroupList>
    <ComponentList><ComponentDefinition Id=""1"" Token=""DRV"" Name=""Drive"" /><ComponentDefinition Id=""2"" Token=""MOT"" Name=""Motor"" /></ComponentList>
    <DataList>
      <DataDefinition Id=""70"" Name=""PartNumber"" Description=""Part number"" DataTypeName=""UINT32"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""false"" />
      <DataDefinition Id=""100"" Name=""MaxSpeed"" Description=""Speed limit"" DataTypeName=""UINT16"" PhysicalQuantitySymbol=""v"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" ReInitGroupName=""Restart"" />
      <DataDefinition Id=""101"" Name=""Mode"" Description=""Operating mode"" DataTypeName=""OperatingMode"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" />
    </DataList>
    <MethodList>
      <MethodDefinition Id=""12"" Name=""Home"" Description=""Homing run"" ComponentId=""2"">
        <InputDefinitionList><InputOutputDataDefinition IndexNumber=""1"" Name=""Offset"" DataTypeName=""UINT16"" /></InputDefinitionList>
      </MethodDefinition>
    </MethodList>
    <DiagnosisList><DiagnosisDefinition Id=""4"" Name=""Overcurrent"" Description=""Motor current too high"" ComponentId=""2"" /></DiagnosisList>
    <AssociationList>
      <AssociationDefinition Id=""7"" AssociationName=""TraceSignalCommonListDescription"">
        <AssociationNode Id=""1"" Key=""Name"" Value=""Speeds"" />
        <AssociationNode Id=""2"" Key=""DataID"" Value=""100"" />
      </AssociationDefinition>
    </AssociationList>
  </Common>
  <FirmwareVersionList>
    <FirmwareVersion VersionNumber=""2.1.0"">
      <SupportedDevice DeviceName=""Servo Duo"" />
      <Topology>
        <SystemNode>
          <DataList>
            <DataInstance Id=""70"" DefaultValue=""4711"" ToolGroupId=""1"" DataStorageId=""1"" />
          </DataList>
        </SystemNode>
        <AxisNodeList>
          <AxisNode>
            <DataList>
              <DataInstance Id=""100"" DefaultValue=""1500"" ToolGroupId=""1"" DataStorageId=""1"">
                <Limitation><LimitValueArea MinValue=""0"" MaxValue=""3000"" /></Limitation>
                <DataAccessList><DataAccess RoleId=""1"" DataRightId=""1"" /><DataAccess RoleId=""2"" DataRightId=""2"" /></DataAccessList>
                <PhysicalUnit PhysicalUnitSymbol=""rpm"" />
              </DataInstance>
              <DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />
            </DataList>
            <MethodList>
              <MethodInstance Id=""12"" ToolGroupId=""1""><MethodAccessList><MethodAccess RoleId=""2"" MethodRightId=""1"" /></MethodAccessList></MethodInstance>
            </MethodList>
            <DiagnosisList><DiagnosisInstance Id=""4"" ToolGroupId=""1"" /></DiagnosisList>
          </AxisNode>
          <AxisNode>
            <DataList>
              <DataInstance Id=""100"" DefaultValue=""1000"" ToolGroupId=""1"" DataStorageId=""1"">
                <Limitation><LimitValueArea MinValue=""0"" MaxValue=""2000"" /></Limitation>
                <PhysicalUnit PhysicalUnitSymbol=""rpm"" />
              </DataInstance>
            </DataList>
            <DiagnosisList><DiagnosisInstance Id=""4"" ToolGroupId=""1"" /></DiagnosisList>
          </AxisNode>
        </AxisNodeList>
      </Topology>
    </FirmwareVersion>
  </FirmwareVersionList>
</ZalleviaMotorcontrollerDescription>";

        // A drive's internal parameters: Timeout (uint 10..1000 ms), Label (read-only string), Speed (enumeration) and a
        // dictionary "Lookup" (uint keys 1..9 to strings of at most 8 characters).
        public const string InternalParameters = @"<?xml version=""1.0"" encoding=""utf-8""?>
<InternalFile>
  <DataTypeList>
    <DataType Id=""1"" Class=""uint"" />
    <DataType Id=""2"" Class=""string"" />
    <DataType Id=""3"" Class=""Mode"">
      <EnumValueList>
        <EnumValue Id=""0"" Name=""Off"" />
        <EnumValue Id=""1"" Name=""Slow"" />
        <EnumValue Id=""2"" Name=""Fast"" />
      </EnumValueList>
    </DataType>
    <DataType Id=""4"" Class=""Table"">
      <Dictionary>
        <Key Class=""uint"" Default=""5"" Minimum=""1"" Maximum=""9"" />
        <Value Class=""string"" MaxTextLength=""8"" />
      </Dictionary>
    </DataType>
  </DataTypeList>
  <InternalPhysicalQuantityList>
    <InternalPhysicalQuantity Id=""1"" Name=""Time"" Symbol=""t"">
      <InternalPhysicalUnit Id=""1"" Name=""Millisecond"" Symbol=""ms"" />
    </InternalPhysicalQuantity>
  </InternalPhysicalQuantityList>
  <InternalParameterList>
    <InternalParameter Id=""10"" Name=""Timeout"" DataTypeClass=""uint"" Default=""100"" Minimum=""10"" Maximum=""1000"" IsUserReadable=""true"" IsUserWritable=""true"" PhysicalQuantitySymbol=""t"" />
    <InternalParameter Id=""11"" Name=""Label"" DataTypeClass=""string"" Default=""abc"" MaxTextLength=""12"" IsUserReadable=""true"" IsUserWritable=""false"" DoNotPersist=""true"" />
    <InternalParameter Id=""12"" Name=""Speed"" DataTypeClass=""Mode"" Default=""Slow"" Maximum=""Slow"" IsUserReadable=""true"" IsUserWritable=""true"" />
    <InternalParameter Id=""13"" Name=""Lookup"" DataTypeClass=""Table"" IsUserReadable=""true"" IsUserWritable=""true"" />
  </InternalParameterList>
</InternalFile>";

        // A pressure switch in two variants sharing one IO-Link description (IODD 1.1): a switch point (INT16 0..160 bar),
        // a pressure unit enumeration, an output record and process data scaled by 0.01.
        public const string PressureSwitchIodd = @"<?xml version=""1.0"" encoding=""utf-8""?>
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
    }
}
