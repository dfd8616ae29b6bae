using Xunit;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Net45;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9;

namespace Xml.Tests
{
    public class DeviceSchemaTests
    {
        private static string DeviceXml(string version, string body = "<Common /><FirmwareVersionList />") =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            (version == null ? "" : "<?zallevia xsdVersion=\"" + version + "\" paramsetHash=\"ab12\"?>\n") +
            "<ZalleviaMotorcontrollerDescription>" + body + "</ZalleviaMotorcontrollerDescription>";

        [Fact]
        public void HeaderInfo_IsReadFromZalleviaInstruction()
        {
            var header = XMLImporterBase.ReadHeaderInfo(DeviceXml("0.10"));

            Assert.Equal("0.10", header["xsdVersion"]);
            Assert.Equal("ab12", header["paramsetHash"]);
            Assert.Null(XMLImporterBase.ReadXsdVersion(DeviceXml(null)));
        }

        [Fact]
        public void SchemaValidator_ChecksVersionThenStructure()
        {
            var validator = new SchemaValidatorXSD0_10();

            Assert.Equal("0.10", validator.Version);
            Assert.Equal(ValidationResult.Valid, validator.Validate(DeviceXml("0.10")));
            Assert.Equal(ValidationResult.VersionMismatch, validator.Validate(DeviceXml("0.11")));
            Assert.Equal(ValidationResult.NotParable, validator.Validate(DeviceXml("0.10", "<Common />")));
            Assert.NotNull(validator.Exception);
            Assert.Equal(ValidationResult.Valid, new SchemaValidatorXSD0_11().Validate(DeviceXml("0.11")));
        }

        [Fact]
        public void SchemaValidatorFactory_PicksValidatorByFileVersion()
        {
            var factory = new SchemaValidatorFactory();

            Assert.Equal(new[] { "0.12", "0.9", "0.10" }, factory.SupportedDeviceEngPXsdVersions);
            Assert.Equal("0.9", factory.GetSchemaValidatorFor(DeviceXml("0.9")).Version);
            Assert.Equal("0.10", factory.GetSchemaValidatorFor(DeviceXml("0.10")).Version);
            var fallback = factory.GetSchemaValidatorFor(DeviceXml("7.0"));
            Assert.IsType<SchemaValidatorActual>(fallback);
            Assert.Equal(ValidationResult.VersionMismatch, fallback.Validate(DeviceXml("7.0")));
            Assert.Equal(ValidationResult.Valid, fallback.Validate(DeviceXml("0.12")));
        }

        [Fact]
        public void SchemaValidator_FromSchemaTextTakesItsVersion()
        {
            const string schema = "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" version=\"0.10\"><xs:element name=\"ZalleviaMotorcontrollerDescription\" /></xs:schema>";

            Assert.Equal(ValidationResult.Valid, new SchemaValidatorActual(schema).Validate(DeviceXml("0.10")));
            Assert.Equal(ValidationResult.Valid, new SchemaValidatorXSD0_9(schema).Validate(DeviceXml("0.10")));
            Assert.Equal(ValidationResult.Valid, new SchemaValidatorXSD0_10(schema).Validate(DeviceXml("0.10")));
            Assert.Equal(ValidationResult.Valid, new SchemaValidatorXSD0_11(schema).Validate(DeviceXml("0.10")));
        }

        [Fact]
        public void SchemaValidator_ForgetsTheErrorOfAnEarlierFile()
        {
            var validator = new SchemaValidatorActual();
            validator.Validate(DeviceXml("0.12", "<Common />"));

            Assert.Equal(ValidationResult.Valid, validator.Validate(DeviceXml("0.12")));
            Assert.Null(validator.Exception);
        }
    }
}
