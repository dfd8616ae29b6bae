using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using Suite.Tests;
using Xunit;
using DeviceIdentification = Zallevia.ComponentData.Contract.Device.DeviceIdentification;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.FunctionTool.IOLinkServices;
using Zallevia.FunctionTool.IOLinkServices.IO;
using Zallevia.FunctionTool.IOLinkServices.Manifest;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using IsolationType = Zallevia.ToolManagement.IsolationType;

namespace IoLink.Tests
{
    public class IoddRepositoryTests
    {
        // A pressure switch (vendor 1234, device 4711) in two variants; crc 1337 is the checksum the IODD loader accepts
        // for hand-written files.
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
  <Stamp crc=""1337""><Checker name=""test"" version=""1"" /></Stamp>
</IODevice>";

        // The suite's repository root service: each repository's folder under a fresh temporary folder, seen through the
        // tool's own folder wrapper.
        internal sealed class RootService : IDeviceRepositoryRootService, IDisposable
        {
            private readonly string _root = Path.Combine(Path.GetTempPath(), "IoLinkTests-" + Guid.NewGuid().ToString("N"));

            public string Root => _root;

            public IDirectoryInfo GetRootDirectory(string repositoryName) =>
                (IDirectoryInfo)Activator.CreateInstance(typeof(MemoryDirectoryInfo).Assembly.GetType("Zallevia.FunctionTool.IOLinkServices.IO.DirectoryInfoWrapper"),
                    Directory.CreateDirectory(Path.Combine(_root, repositoryName)));

            // the host disposes its services when destroyed, the test again at its end
            public void Dispose()
            {
                if (Directory.Exists(_root))
                {
                    Directory.Delete(_root, true);
                }
            }
        }

        // The tool as the suite starts it: the suite's host with its services, then initialise and start.
        private static async Task<(IOLinkServicesTool Tool, Host Host, IOLinkDeviceRepository Repository)> StartToolAsync(RootService rootService)
        {
            var host = new Host(new ToolServiceLocator(new ToolManager()));
            host.RegisterHostService(rootService);
            var tool = new IOLinkServicesTool();
            await tool.InitializeAsync(host);
            await tool.StartAsync();
            var service = await tool.GetServiceAsync<IDeviceRepositoryService>();
            return (tool, host, (IOLinkDeviceRepository)service.GetRepository("IO-Link"));
        }

        internal static IFileInfo WriteFile(string name, byte[] content)
        {
            var file = new MemoryDirectoryInfo("in").CreateFile(name);
            using (var stream = file.OpenWrite(false))
            {
                stream.Write(content, 0, content.Length);
            }

            return file;
        }

        private static byte[] Zip(string entryName, string content)
        {
            var buffer = new MemoryStream();
            using (var zip = new ZipOutputStream(buffer) { IsStreamOwner = false })
            {
                zip.PutNextEntry(new ZipEntry(entryName));
                var bytes = Encoding.UTF8.GetBytes(content);
                zip.Write(bytes, 0, bytes.Length);
                zip.CloseEntry();
            }

            return buffer.ToArray();
        }

        [Fact]
        public async Task InstallsAnIoddFileIntoTheRepositoryTreeAndFolder()
        {
            using (var rootService = new RootService())
            {
                var (tool, host, repository) = await StartToolAsync(rootService);
                await repository.InstallDeviceFromFileAsync(WriteFile("Test-PressureSwitch-20240301-IODD1.1.xml", Encoding.UTF8.GetBytes(PressureSwitchIodd)), CancellationToken.None, null);

                var id = new DeviceIdentification("IOLinkDevice", "04D2_00001267", "V1.2");
                var dd = repository.GetDeviceDescription(id);
                Assert.NotNull(dd);
                Assert.True(dd.IsLocal);
                Assert.Equal(new[] { "PS-10", "PS-16" }, dd.CatalogItems.Select(c => c.PartNumber).ToArray());
                Assert.Contains("Pressure switch 10 bar", await dd.GetDetailsAsync(System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal("Test-PressureSwitch-20240301-IODD1.1.xml", repository.GetFiles(id).Single().Name);
                Assert.Equal("Pressure switch", repository.GetNode(id).Name.Text.DefaultValue);
                Assert.True(repository.Dirty);

                // stopping the tool saves the repository; a new start finds the device again
                await tool.StopAsync();
                Assert.False(repository.Dirty);
                tool.Dispose();
                var (again, _, reloaded) = await StartToolAsync(rootService);
                Assert.True(reloaded.GetDeviceDescription(id).IsLocal);
                again.Dispose();
                host.DestroyHost();
            }
        }

        [Fact]
        public async Task InstallsTheIoddsOfAZipRefusesAnInstalledOneAgainAndKeepsUnsavedInstalls()
        {
            using (var rootService = new RootService())
            {
                var (tool, host, repository) = await StartToolAsync(rootService);
                var zip = WriteFile("iodds.zip", Zip("Test-PressureSwitch-IODD1.1.xml", PressureSwitchIodd));
                await repository.InstallDeviceFromFileAsync(zip, CancellationToken.None, null);
                var id = new DeviceIdentification("IOLinkDevice", "04D2_00001267", "V1.2");
                var installed = repository.GetDeviceDescription(id);
                Assert.NotNull(installed);

                // The same version a second time: the workflow finds it installed and leaves the tree as it was.
                await repository.InstallDeviceFromFileAsync(zip, CancellationToken.None, null);
                Assert.Same(installed, repository.GetDeviceDescription(id));
                Assert.Single(repository.GetCatalogItems(true), c => c.DeviceIdentification.Id.EndsWith("PS-10"));

                // after a save, a device installed and not yet saved stays when the next install reads the saved tree
                await repository.SaveAsync();
                foreach (var deviceId in new[] { "4712", "4713" })
                {
                    var iodd = PressureSwitchIodd.Replace("deviceId=\"4711\"", $"deviceId=\"{deviceId}\"");
                    await repository.InstallDeviceFromFileAsync(WriteFile($"Test-Switch{deviceId}-IODD1.1.xml", Encoding.UTF8.GetBytes(iodd)), CancellationToken.None, null);
                }

                Assert.NotNull(repository.GetDeviceDescription(new DeviceIdentification("IOLinkDevice", "04D2_00001268", "V1.2")));
                Assert.NotNull(repository.GetDeviceDescription(new DeviceIdentification("IOLinkDevice", "04D2_00001269", "V1.2")));
                tool.Dispose();
                host.DestroyHost();
            }
        }

        [Fact]
        public async Task TheToolManagementStartsTheFunctionToolFromItsManifestAndTheSuiteReadsItsRepository()
        {
            var manifest = new IOLinkFunctionToolManifest();
            Assert.Equal("IO-Link", manifest.Id);
            Assert.Equal("Zallevia.FunctionTool.IOLinkServices.dll", manifest.BusinessLogicAssemblyPath);

            // isolated in a domain of its own: in a plug-in process Mono's remoting refuses the tool's request for the
            // host's services (IHost.GetServicesAsync, an overloaded generic method)
            using (var rootService = new RootService())
            using (var hosted = await HostedTool.StartAsync(manifest.ToolGuid, IsolationType.AppDomain, rootService))
            {
                var service = await hosted.Tool.GetServiceAsync<IDeviceRepositoryService>();
                var repository = service.DeviceRepositories.Single();
                Assert.Equal("IO-Link", repository.Identifier);
                Assert.Equal("IO-Link", service.GetRepository("IO-Link").Name);
                await hosted.StopAsync();
                Assert.Equal(new[] { ToolState.Started, ToolState.Stopped }, hosted.States.ToArray());
            }
        }
    }
}
