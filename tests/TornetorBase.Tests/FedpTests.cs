using System;
using System.Net;
using FedpDriveStandIn;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;

namespace TornetorBase.Tests
{
    /// <summary>
    /// FEDP: the multi-parameter method (136) with the FEDP rules and messages (301) and the FEDP object list (131), against
    /// the FEDP drive stand-in.
    /// </summary>
    public class FedpTests : IDisposable
    {
        private readonly FedpDrive drive = new FedpDrive(IPAddress.Loopback, 0);
        private readonly string dir = Fixtures.NewDirectory();

        public void Dispose()
        {
            drive.Dispose();
        }

        private FedpCommunicationObjects Objects()
        {
            string types = Fixtures.Write(dir, "fedptypes.xml",
                "<ParameterDefList xmlns='" + Fixtures.ParameterNs + "'><ComplexType Name='ctFedpObject'>" +
                "<SimpleType Name='Index' Type='int' Value='0'/><SimpleType Name='Type' Type='string' Value='UInt32'/>" +
                "</ComplexType></ParameterDefList>");
            Func<string, int, string, string> obj = (name, index, type) =>
                "<TypeRef Name='" + name + "' Type='ctFedpObject'><ComplexData><SimpleData Name='Index' Value='" + index +
                "'/><SimpleData Name='Type' Value='" + type + "'/></ComplexData></TypeRef>";
            return Fixtures.Objects(dir, types, obj("Setpoint", 0x2000, "SInt32"), obj("Time", 0x2000, "UInt16"),
                                    obj("Name", 0x1008, "String16"), obj("Missing", 0x3000, "UInt32"));
        }

        private GenericMultiParameterFedpCommunicationMethod Method(VariableCollection globals, params string[] items)
        {
            var file = Fixtures.ChannelFile(dir, "Id='Fedp' Class='GenericMultiParameterFedpCommunicationMethod' RuleSet='Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.FedpRuleSet'", items);
            return (GenericMultiParameterFedpCommunicationMethod)CommunicationChannelFile.CreateMethod(file.Methods[0], globals, Objects(), new CalculatorFactory());
        }

        private ErrorDescription Run(GenericMultiParameterFedpCommunicationMethod method)
        {
            using (var channel = CommunicationChannel.ConnectTcp("127.0.0.1", drive.Port))
            {
                return channel.Execute(method);
            }
        }

        private static string Ctc(string rule, string variable, string address, int subIndex)
        {
            return Fixtures.Item("Ctc", rule, variable, address, subIndex.ToString());
        }

        [Fact]
        public void ReadsOfOneRuleGoInOneTelegramAndWritesReachTheDrive()
        {
            var globals = Fixtures.Variables(new IntVar("Setpoint"), new UIntVar("Time"), new StringVar("Name"), new IntVar("NewSetpoint"));
            globals["NewSetpoint"].Value = (Variant)(-250);
            int before = drive.Requests;
            var error = Run(Method(globals, Ctc("ReadParameter", "Setpoint", "Setpoint", 1), Ctc("ReadParameter", "Time", "Time", 2),
                                   Ctc("ReadParameter", "Name", "Name", 0)));
            Assert.Null(error);
            Assert.Equal(1000, globals["Setpoint"].Value.IntValue);
            Assert.Equal(50u, globals["Time"].Value.UIntValue);
            Assert.Equal("FEDP stand-in", globals["Name"].Value.StringValue);
            Assert.Equal(before + 1, drive.Requests);

            error = Run(Method(globals, Ctc("WriteParameter", "NewSetpoint", "Setpoint", 1), Ctc("ReadSingleParameter", "Setpoint", "Setpoint", 1)));
            Assert.Null(error);
            Assert.Equal(-250, BitConverter.ToInt32(drive.GetObject(0x2000, 1), 0));
            Assert.Equal(-250, globals["Setpoint"].Value.IntValue);
        }

        [Fact]
        public void ExportCollectsTheWritesAndImportFeedsTheReadsWithoutTheDrive()
        {
            var globals = Fixtures.Variables(new IntVar("Setpoint"), new UIntVar("Time"));
            globals["Setpoint"].Value = (Variant)321;
            globals["Time"].Value = (Variant)7u;
            var exported = Method(globals, Ctc("WriteParameter", "Setpoint", "Setpoint", 1), Ctc("WriteParameter", "Time", "Time", 2)).Export();
            Assert.Equal(2, exported.Count);
            Assert.Equal(0x2000, exported[0].ObjectIndex);
            Assert.Equal(DataType.SInt32, exported[0].DataType);

            var target = Fixtures.Variables(new IntVar("Setpoint"), new UIntVar("Time"));
            int before = drive.Requests;
            Method(target, Ctc("ReadParameter", "Setpoint", "Setpoint", 1), Ctc("ReadParameter", "Time", "Time", 2)).Import(exported);
            Assert.Equal(321, target["Setpoint"].Value.IntValue);
            Assert.Equal(7u, target["Time"].Value.UIntValue);
            Assert.Equal(before, drive.Requests);
        }

        [Fact]
        public void AUInt64ValueBeyondThe32BitRangeIsWrittenWhole()
        {
            string types = Fixtures.Write(dir, "fedptypes.xml",
                "<ParameterDefList xmlns='" + Fixtures.ParameterNs + "'><ComplexType Name='ctFedpObject'>" +
                "<SimpleType Name='Index' Type='int' Value='0'/><SimpleType Name='Type' Type='string' Value='UInt32'/>" +
                "</ComplexType></ParameterDefList>");
            var objects = Fixtures.Objects(dir, types, "<TypeRef Name='Counter' Type='ctFedpObject'><ComplexData><SimpleData Name='Index' Value='8200'/>" +
                                                       "<SimpleData Name='Type' Value='UInt64'/></ComplexData></TypeRef>");
            var globals = Fixtures.Variables(new ULongVar("Counter"));
            globals["Counter"].Value = (Variant)0x123456789UL;
            var file = Fixtures.ChannelFile(dir, "Id='Fedp' Class='GenericMultiParameterFedpCommunicationMethod' RuleSet='Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.FedpRuleSet'",
                                            Ctc("WriteParameter", "Counter", "Counter", 1));
            var method = (GenericMultiParameterFedpCommunicationMethod)CommunicationChannelFile.CreateMethod(file.Methods[0], globals, objects, new CalculatorFactory());
            var exported = method.Export();
            Assert.Equal(DataType.UInt64, exported[0].DataType);
            Assert.Equal(0x123456789UL, exported[0].ObjectData.UInt64);
        }

        [Fact]
        public void AnObjectTheDriveRefusesEndsTheMethodWithItsParameterError()
        {
            var globals = Fixtures.Variables(new UIntVar("Value"));
            var error = Run(Method(globals, Ctc("ReadParameter", "Value", "Missing", 0)));
            Assert.NotNull(error);
            Assert.IsType<FedpParameterErrorDescription>(error);
            Assert.Contains("Index of parameter", error.Description);

            // a value of the wrong type is refused by the drive as well
            globals = Fixtures.Variables(new UIntVar("Value"));
            error = Run(Method(globals, Ctc("WriteParameter", "Value", "Time", 1)));
            Assert.NotNull(error);
            Assert.Contains("Invalid datatype", error.Description);
        }
    }
}
