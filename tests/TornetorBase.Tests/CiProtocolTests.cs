using System;
using CpxTerminalStandIn;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace TornetorBase.Tests
{
    /// <summary>
    /// The CI text protocol: the CMAX rule set (167) through the CI method and its BT2/BR2 workflow (095), and the CI object
    /// rule set (185) through the CPX-routed method (295), against the CI console of the CPX terminal stand-in with its
    /// axis controller module (module 6).
    /// </summary>
    public class CiProtocolTests : IDisposable
    {
        private const int CmaxModule = 6;
        private readonly CpxTerminal terminal = CpxTerminal.CreateWithAxisController();
        private readonly TcpConsoleServer console;
        private readonly string dir = Fixtures.NewDirectory();

        public CiProtocolTests()
        {
            console = new TcpConsoleServer(terminal, "127.0.0.1", 0);
        }

        public void Dispose()
        {
            console.Dispose();
        }

        private ICommunicationObjects PnuObjects()
        {
            string types = Fixtures.Write(dir, "pnutypes.xml",
                "<ParameterDefList xmlns='" + Fixtures.ParameterNs + "'><ComplexType Name='PNUObject'>" +
                "<SimpleType Name='r/w' Type='int' Value='ReadWrite'><Enum Flags='false'><Item Text='ReadOnly' Value='0'/><Item Text='WriteOnly' Value='1'/><Item Text='ReadWrite' Value='2'/></Enum></SimpleType>" +
                "<SimpleType Name='Type' Type='int' Value='Int32'><Enum Flags='false'><Item Text='Bitarray' Value='0'/><Item Text='Int32' Value='1'/><Item Text='Char' Value='2'/></Enum></SimpleType>" +
                "<SimpleType Name='PNU' Type='int' Value='0'/><SimpleType Name='Index' Type='int' Value='-1'/>" +
                "</ComplexType></ParameterDefList>");
            return Fixtures.Objects(dir, types,
                "<TypeRef Name='Setpoint' Type='PNUObject'><ComplexData><SimpleData Name='PNU' Value='1020'/><SimpleData Name='Index' Value='0'/></ComplexData></TypeRef>",
                "<TypeRef Name='Missing' Type='PNUObject'><ComplexData><SimpleData Name='PNU' Value='1021'/><SimpleData Name='Index' Value='0'/></ComplexData></TypeRef>");
        }

        /// <summary>Runs a CMAX method: the module, command type, index and PNU go on the stack, then the rule runs.</summary>
        private ErrorDescription RunCmax(VariableCollection globals, params string[] telegrams)
        {
            var items = new System.Collections.Generic.List<string>();
            foreach (string telegram in telegrams)
            {
                items.Add(Fixtures.Item("local", "Push", "Module"));
                items.Add(Fixtures.Item("local", "Push", "CommandType"));
                items.Add(Fixtures.Item("local", "Push", "Index"));
                items.Add(Fixtures.Item("local", "Push", "Pnu"));
                items.Add(telegram);
            }
            var file = Fixtures.ChannelFile(dir, "Id='Cmax' Class='GenericCICommunicationMethod' RuleSet='Zallevia.TORNETOR.PlugInBase.Communication.CMAXCIRuleSet' RecvEndSign='17'", items.ToArray());
            var method = CommunicationChannelFile.CreateMethod(file.Methods[0], globals, PnuObjects(), new CalculatorFactory());
            using (var channel = CommunicationChannel.ConnectTcp("127.0.0.1", console.LocalEndPoint.Port))
            {
                return channel.Execute(method);
            }
        }

        private static VariableCollection CmaxVariables(params Variable[] more)
        {
            var globals = Fixtures.Variables(new IntVar("Module"), new IntVar("CommandType"), new IntVar("Index"), new IntVar("Pnu"));
            globals["Module"].Value = (Variant)CmaxModule;
            foreach (var v in more) globals.Add(v);
            return globals;
        }

        [Fact]
        public void CiMethodPollsABusyModuleUntilItsAnswerIsReady()
        {
            terminal.Modules[CmaxModule].BusyPolls = 2;
            var globals = CmaxVariables(new IntVar("Setpoint"));
            var error = RunCmax(globals, Fixtures.Item("ast", "ReadPNU", "Setpoint", "Setpoint"));
            Assert.Null(error);
            Assert.Equal(1500, globals["Setpoint"].Value.IntValue);
        }

        [Fact]
        public void CmaxRulesWriteAndReadAParameterByPnu()
        {
            var globals = CmaxVariables(new IntVar("NewValue"), new IntVar("Readback"));
            globals["NewValue"].Value = (Variant)(-4711);
            var error = RunCmax(globals, Fixtures.Item("ast", "WritePNU", "NewValue", "Setpoint"), Fixtures.Item("ast", "ReadPNU", "Readback", "Setpoint"));
            Assert.Null(error);
            Assert.Equal(-4711, globals["Readback"].Value.IntValue);
            Assert.Equal(unchecked((uint)-4711), terminal.Modules[CmaxModule].PnuValues[(1020 << 8) | 0]);
        }

        [Fact]
        public void ModuleErrorsEndTheMethodWithTheirDescription()
        {
            // the module refuses an unknown parameter: the rule reports the error code of the answer
            var globals = CmaxVariables(new IntVar("Value"));
            var error = RunCmax(globals, Fixtures.Item("ast", "ReadPNU", "Value", "Missing"));
            Assert.NotNull(error);
            Assert.Contains("Error 0x2", error.Description);

            // a command the module does not know puts it into its error state; the workflow cancels and reports it
            // (the access rules take the module and the command type from the stack)
            var file = Fixtures.ChannelFile(dir, "Id='Reset' Class='GenericCICommunicationMethod' RuleSet='Zallevia.TORNETOR.PlugInBase.Communication.CMAXCIRuleSet' RecvEndSign='17'",
                Fixtures.Item("local", "Push", "Module"), Fixtures.Item("local", "Push", "CommandType"), Fixtures.Item("ast", "ResetFaults", "Value"));
            var method = CommunicationChannelFile.CreateMethod(file.Methods[0], globals, PnuObjects(), new CalculatorFactory());
            using (var channel = CommunicationChannel.ConnectTcp("127.0.0.1", console.LocalEndPoint.Port))
            {
                error = channel.Execute(method);
            }
            Assert.NotNull(error);
            Assert.Contains("Received data", error.Description);
        }

        private ICommunicationObjects CiObjects()
        {
            string types = Fixtures.Write(dir, "citypes.xml",
                "<ParameterDefList xmlns='" + Fixtures.ParameterNs + "'><ComplexType Name='ctCIObject'>" +
                "<SimpleType Name='Command' Type='string' Value=''/><SimpleType Name='Extension' Type='string' Value='0'/>" +
                "<SimpleType Name='AddressCount' Type='int' Value='0'/><SimpleType Name='WriteCount' Type='int' Value='0'/><SimpleType Name='ReadCount' Type='int' Value='0'/>" +
                "<SimpleType Name='AddressSeperator' Type='string' Value=','/><SimpleType Name='WriteSeperator' Type='string' Value=','/>" +
                "<SimpleType Name='ReadSeperator' Type='string' Value=','/><SimpleType Name='Asign' Type='string' Value='='/><SimpleType Name='Equal' Type='string' Value='='/>" +
                "<ComplexType Name='ObjectInfo'><SimpleType Name='FirmwareVersion' Type='string' Value=''/></ComplexType>" +
                "</ComplexType></ParameterDefList>");
            string objects = Fixtures.Write(dir, "ciobjects.xml",
                "<CIObjects xmlns='http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects' xmlns:p='" + Fixtures.ParameterNs + "' Description='CPX CI objects'>" +
                "<FirmwareDefinitions DeviceFirmwareVersion='3.1'>" +
                "<p:TypeRef Name='DeviceVersion' Type='ctCIObject'><p:ComplexData><p:SimpleData Name='Command' Value='DV'/><p:SimpleData Name='ReadCount' Value='4'/></p:ComplexData></p:TypeRef>" +
                "<p:TypeRef Name='TraceData' Type='ctCIObject'><p:ComplexData><p:SimpleData Name='Command' Value='TD'/><p:SimpleData Name='ReadCount' Value='3'/><p:SimpleData Name='ReadSeperator' Value='='/></p:ComplexData></p:TypeRef>" +
                "</FirmwareDefinitions></CIObjects>");
            var ci = new CICommunicationObjects();
            ci.Load(objects, types);
            return ci;
        }

        [Fact]
        public void CiObjectsAreReadThroughTheCpxRoutedMethod()
        {
            var objects = (CICommunicationObjects)CiObjects();
            Assert.True(objects.IsVersionCompatible("3.2"));
            Assert.False(objects.IsVersionCompatible("4.0"));
            Assert.Equal("DeviceVersion", objects.GetCIObjectByObjectId("DV(0,0,4)").Name);

            var version = new ComplexVar("Version");
            foreach (string name in new[] { "Code", "Id", "Revision", "Text" }) version.Add(new StringVar(name));
            var globals = Fixtures.Variables(version);
            var file = Fixtures.ChannelFile(dir, "Id='Info' Class='GenericCPXPARCommunicationMethod' RuleSet='Zallevia.TORNETOR.PlugInBase.Communication.WeldeRixet' RecvEndSign='17'",
                Fixtures.Item("ast", "Read", "Version", "DeviceVersion"));
            var method = (GenericCPXPARCommunicationMethod)CommunicationChannelFile.CreateMethod(file.Methods[0], globals, objects, new CalculatorFactory());
            method.Prefix = "!49";
            using (var channel = CommunicationChannel.ConnectTcp("127.0.0.1", console.LocalEndPoint.Port))
            {
                Assert.Null(channel.Execute(method));
            }
            Assert.Equal("0x01A4", version["Id"].Value.StringValue);
            Assert.Equal("V3.1 " + terminal.Name, version["Text"].Value.StringValue);
        }

        [Fact]
        public void ACiReadTakesEachValueOfAReplySeparatedByEqualSigns()
        {
            terminal.TraceData = new byte[] { 7, 8, 9 };
            var trace = new ComplexVar("Trace");
            foreach (string name in new[] { "Module", "Trigger", "Mode" }) trace.Add(new StringVar(name));
            var globals = Fixtures.Variables(trace);
            var file = Fixtures.ChannelFile(dir, "Id='Trace' Class='GenericCPXPARCommunicationMethod' RuleSet='Zallevia.TORNETOR.PlugInBase.Communication.WeldeRixet' RecvEndSign='17'",
                Fixtures.Item("ast", "Read", "Trace", "TraceData"));
            var method = (GenericCPXPARCommunicationMethod)CommunicationChannelFile.CreateMethod(file.Methods[0], globals, CiObjects(), new CalculatorFactory());
            method.Prefix = "!49";
            using (var channel = CommunicationChannel.ConnectTcp("127.0.0.1", console.LocalEndPoint.Port))
            {
                Assert.Null(channel.Execute(method));
            }
            Assert.Equal("7", trace["Module"].Value.StringValue);
            Assert.Equal("8", trace["Trigger"].Value.StringValue);
            Assert.Equal("9", trace["Mode"].Value.StringValue);
        }
    }
}
