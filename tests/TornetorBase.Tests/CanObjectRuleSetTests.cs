using System;
using System.Net;
using CmmpAsDriveStandIn;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace TornetorBase.Tests
{
    /// <summary>
    /// The CANopen object rule sets (103 MeldaLixet, 160 WellaBexet, 214 CmmxRuleSet) run by the PAR methods (189, the
    /// generic PAR method) over a TCP channel against the CMMP-AS stand-in's parameter text channel.
    /// </summary>
    public class CanObjectRuleSetTests : IDisposable
    {
        private readonly CmmpAsDrive drive = new CmmpAsDrive(IPAddress.Loopback, 0);
        private readonly ParTextServer par;
        private readonly string dir = Fixtures.NewDirectory();

        public CanObjectRuleSetTests()
        {
            par = new ParTextServer(drive, IPAddress.Loopback, 0);
        }

        public void Dispose()
        {
            par.Dispose();
            drive.Dispose();
        }

        private ErrorDescription Run(string methodClass, string ruleSet, VariableCollection globals, params string[] items)
        {
            var objects = Fixtures.Objects(dir, Fixtures.CanOpenObjectType(dir),
                Fixtures.CanOpenObject("Velocity", "6081", "00", "Unsigned32"),
                Fixtures.CanOpenObject("Offset", "607C", "00", "Signed16"),
                Fixtures.CanOpenObject("DeviceType", "1018", "02", "Unsigned32", "ReadOnly"),
                Fixtures.CanOpenObject("Unknown", "5FFF", "00", "Unsigned16"),
                Fixtures.CanOpenObject("Offset24", "20A1", "00", "Integer24"),
                Fixtures.CanOpenObject("Indirect", "*", "*", "Unsigned32"),
                Fixtures.CanOpenObject("IndirectIndex", "*", "02", "Unsigned32"));
            var file = Fixtures.ChannelFile(dir, "Id='Transfer' Class='" + methodClass + "' RuleSet='" + ruleSet + "' ReceivedTimeout='500' StreamReceiveTimeout='200'", items);
            var method = CommunicationChannelFile.CreateMethod(file.Methods[0], globals, objects, new CalculatorFactory());
            method.RetryCount = 1;
            using (var channel = CommunicationChannel.ConnectTcp("127.0.0.1", par.Port))
            {
                return channel.Execute(method);
            }
        }

        [Fact]
        public void MeldaLixetWritesAndReadsObjectsWithTheChecksumOfTheAnswer()
        {
            var globals = Fixtures.Variables(new UIntVar("Target"), new UIntVar("Readback"), new IntVar("Offset"), new IntVar("OffsetBack"), new UIntVar("Type"));
            globals["Target"].Value = (Variant)1000u;
            globals["Offset"].Value = (Variant)(-5);
            var error = Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.MeldaLixet", globals,
                Fixtures.Item("ast", "Write", "Target", "Velocity"), Fixtures.Item("ast", "Read", "Readback", "Velocity"),
                Fixtures.Item("ast", "Write", "Offset", "Offset"), Fixtures.Item("ast", "Read", "OffsetBack", "Offset"),
                Fixtures.Item("ast", "Read", "Type", "DeviceType"));
            Assert.Null(error);
            Assert.Equal(1000u, globals["Readback"].Value.UIntValue);
            Assert.Equal(-5, globals["OffsetBack"].Value.IntValue);
            Assert.Equal(0x2005u, globals["Type"].Value.UIntValue);
        }

        [Fact]
        public void WellaBexetOverTheCmmpParMethodSendsAndChecksColonChecksums()
        {
            var globals = Fixtures.Variables(new UIntVar("Target"), new UIntVar("Readback"));
            globals["Target"].Value = (Variant)4321u;
            var error = Run("GenericCMMPPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.WellaBexet", globals,
                Fixtures.Item("ast", "Write", "Target", "Velocity"), Fixtures.Item("ast", "Read", "Readback", "Velocity"));
            Assert.Null(error);
            Assert.Equal(4321u, globals["Readback"].Value.UIntValue);
            Assert.Equal(4321, drive.GetValue(0, 0x6081 << 8));
        }

        [Fact]
        public void CmmxRuleSetWritesAndReadsObjectsOfTheChannelFile()
        {
            var globals = Fixtures.Variables(new UIntVar("Target"), new UIntVar("Readback"));
            globals["Target"].Value = (Variant)777u;
            var error = Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.CmmxRules.CmmxRuleSet", globals,
                Fixtures.Item("ast", "Write", "Target", "Velocity"), Fixtures.Item("ast", "Read", "Readback", "Velocity"));
            Assert.Null(error);
            Assert.Equal(777u, globals["Readback"].Value.UIntValue);
        }

        [Fact]
        public void CmmxRuleSetWritesObjectsWhoseIndicesWerePushedAhead()
        {
            // both indices are pushed before the first write; each write takes the next one
            var globals = Fixtures.Variables(new IntVar("First"), new IntVar("Second"), new UIntVar("A"), new UIntVar("B"));
            globals["First"].Value = (Variant)0x0101;
            globals["Second"].Value = (Variant)0x0102;
            globals["A"].Value = (Variant)11u;
            globals["B"].Value = (Variant)22u;
            var error = Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.CmmxRules.CmmxRuleSet", globals,
                Fixtures.Item("local", "Push", "Second"), Fixtures.Item("local", "Push", "First"),
                Fixtures.Item("ast", "WriteOx", "A", "Indirect"), Fixtures.Item("ast", "WriteOx", "B", "Indirect"));
            Assert.Null(error);
            Assert.Equal(11, drive.GetValue(0, 0x0101));
            Assert.Equal(22, drive.GetValue(0, 0x0102));
        }

        public static TheoryData<string, string> CanObjectRuleSets = new TheoryData<string, string>
        {
            { "GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.MeldaLixet" },
            { "GenericCMMPPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.WellaBexet" },
            { "GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.CmmxRules.CmmxRuleSet" },
        };

        [Theory]
        [MemberData(nameof(CanObjectRuleSets))]
        public void NegativeInteger24ValuesAreReadBackWithTheirSign(string methodClass, string ruleSet)
        {
            var globals = Fixtures.Variables(new IntVar("Offset"), new IntVar("OffsetBack"));
            globals["Offset"].Value = (Variant)(-5);
            var error = Run(methodClass, ruleSet, globals,
                Fixtures.Item("ast", "Write", "Offset", "Offset24"), Fixtures.Item("ast", "Read", "OffsetBack", "Offset24"));
            Assert.Null(error);
            Assert.Equal(-5, globals["OffsetBack"].Value.IntValue);
        }

        [Theory]
        [MemberData(nameof(CanObjectRuleSets))]
        public void ObjectsAddressedFromTheStackAreReadFromThatAddress(string methodClass, string ruleSet)
        {
            // index and subindex from the stack: the index is pushed last, so it is taken first
            var globals = Fixtures.Variables(new IntVar("Index"), new IntVar("SubIndex"), new UIntVar("Type"));
            globals["Index"].Value = (Variant)0x1018;
            globals["SubIndex"].Value = (Variant)2;
            var error = Run(methodClass, ruleSet, globals,
                Fixtures.Item("local", "Push", "SubIndex"), Fixtures.Item("local", "Push", "Index"), Fixtures.Item("ast", "Read", "Type", "Indirect"));
            Assert.Null(error);
            Assert.Equal(0x2005u, globals["Type"].Value.UIntValue);

            // the index from the stack, the subindex from the object
            globals["Type"].Value = (Variant)0u;
            error = Run(methodClass, ruleSet, globals,
                Fixtures.Item("local", "Push", "Index"), Fixtures.Item("ast", "Read", "Type", "IndirectIndex"));
            Assert.Null(error);
            Assert.Equal(0x2005u, globals["Type"].Value.UIntValue);
        }

        [Fact]
        public void RefusedObjectsAndWrongChecksumsEndTheMethodWithAnError()
        {
            // a read-only object is refused by the rule before anything is sent
            var globals = Fixtures.Variables(new UIntVar("Value"));
            var error = Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.MeldaLixet", globals,
                Fixtures.Item("ast", "Write", "Value", "DeviceType"));
            Assert.NotNull(error);
            Assert.Contains("read-only", error.Description);
            int requests = drive.Requests;

            // the drive knows no such object: its answer is no valid response
            error = Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.MeldaLixet", globals,
                Fixtures.Item("ast", "Read", "Value", "Unknown"));
            Assert.NotNull(error);
            Assert.Equal(requests + 1, drive.Requests);

            // without checksums from the drive the checked read fails, the unchecked read succeeds
            drive.ChecksumAnswers = false;
            error = Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.MeldaLixet", globals,
                Fixtures.Item("ast", "Read", "Value", "DeviceType"));
            Assert.NotNull(error);
            error = Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.MeldaLixet", globals,
                Fixtures.Item("ast", "ReadUnchecked", "Value", "DeviceType"));
            Assert.Null(error);
            Assert.Equal(0x2005u, globals["Value"].Value.UIntValue);
        }

        [Fact]
        public void ReadsOfAnEmptyOrOverlongPayloadAreRejectedByTheRule()
        {
            var globals = Fixtures.Variables(new UIntVar("Value"));
            foreach (var payload in new[] { "", "11111111111111111" })
            {
                drive.LoadCanObjectLine("5FFF00 '" + payload + "'");
                var error = Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.MeldaLixet", globals,
                    Fixtures.Item("ast", "Read", "Value", "Unknown"));
                Assert.NotNull(error);
                Assert.DoesNotContain("could not be started", error.Description);

                // the CMMX rule set warns about the answer and goes on
                Assert.Null(Run("GenericPARCommunicationMethod", "Zallevia.TORNETOR.PlugInBase.Communication.CmmxRules.CmmxRuleSet", globals,
                    Fixtures.Item("ast", "Read", "Value", "Unknown")));
            }
        }
    }
}
