using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database;

namespace TornetorBase.Tests
{
    /// <summary>
    /// Catalogs: the PNU (256) and KO (283) object files, the identcode broker (288) and the CMXR database (276).
    /// </summary>
    public class CatalogTests
    {
        private readonly string dir = Fixtures.NewDirectory();

        private string ObjectTypes()
        {
            return Fixtures.Write(dir, "objtypes.xml",
                "<ParameterDefList xmlns='" + Fixtures.ParameterNs + "'><ComplexType Name='ctObject'>" +
                "<SimpleType Name='Index' Type='string' Value='0'/><SimpleType Name='SubIndex' Type='string' Value='0'/>" +
                "<ComplexType Name='ObjectInfo'><SimpleType Name='FirmwareVersion' Type='string' Value=''/></ComplexType>" +
                "</ComplexType></ParameterDefList>");
        }

        private string ObjectFile(string root, string ns)
        {
            Func<string, string, string> obj = (name, index) =>
                "<p:TypeRef Name='" + name + "' Type='ctObject'><p:ComplexData><p:SimpleData Name='Index' Value='" + index + "'/></p:ComplexData></p:TypeRef>";
            return Fixtures.Write(dir, root + ".xml",
                "<" + root + " xmlns='" + ns + "' xmlns:p='" + Fixtures.ParameterNs + "' Description='test'>" +
                "<FirmwareDefinitions DeviceFirmwareVersion='2.1'>" + obj("Speed", "1020") + "</FirmwareDefinitions>" +
                "<FirmwareDefinitions DeviceFirmwareVersion='2.4'>" + obj("Speed24", "1020") + obj("Torque", "1021") + "</FirmwareDefinitions>" +
                "</" + root + ">");
        }

        [Fact]
        public void PnuObjectsAreLoadedPerFirmwareSectionAndFoundByIndex()
        {
            var pnu = new PNUCommunicationObjects();
            pnu.Load(ObjectFile("PNUObjects", "http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.PNUObjects"), ObjectTypes());
            Assert.Equal(3, pnu.CommunicationObjects.Count);
            Assert.Equal(1, pnu.MinimumFirmwareVersion.Minor);
            Assert.Equal(4, pnu.MaximumFirmwareVersion.Minor);
            Assert.Equal("Torque", pnu.GetPNUObjectByObjectId("1021:0").Name);
            Assert.Equal("2.4", pnu.GetPNUObjectByObjectId("1021:0")["ObjectInfo"]["FirmwareVersion"].Value);
            Assert.True(pnu.IsVersionCompatible("2.3"));
            Assert.False(pnu.IsVersionCompatible("2.0"));
            Assert.False(pnu.IsVersionCompatible("3.1"));
            Assert.Throws<RegularExpressionFirmwareVersionException>(() => pnu.IsVersionCompatible("V2"));
        }

        [Fact]
        public void KoObjectsAreLoadedAndARelativePathIsRefused()
        {
            var ko = new KOCommunicationObjects();
            ko.Load(ObjectFile("KOObjects", "http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.KOObjects"), ObjectTypes());
            Assert.Equal("Speed24", ko.GetKOObjectByObjectId("1020:0").Name);
            Assert.Equal(2, ko.MaximumFirmwareVersion.Major);
            Assert.Throws<Zallevia.TORNETOR.PlugInBase.Communication.PathRootedException>(() => ko.Load("relative.xml", ObjectTypes()));
        }

        /// <summary>A broker as a plug-in writes one: devices are the part numbers, identcode results their characteristics.</summary>
        private class PartNumberBroker : DeviceBroker<string>
        {
            public PartNumberBroker(RepositoryFactory repository, IdentcodeParserAgent agent) : base(repository, agent)
            {
            }

            protected override IList<string> GetDeviceByPartNumberResult(ParseResult result)
            {
                return new List<string> { result.PartNumbers.Optimal };
            }

            protected override IList<string> GetDeviceByIdentcodeResult(ParseResult result)
            {
                return result.Characteristics.Select(c => c.Name + "=" + c.Value).ToList();
            }
        }

        [Fact]
        public void DeviceBrokerFindsVariantsByIdentcodeAndPartNumber()
        {
            Func<string, string, string, string> device = (pn, code, current) =>
                "<Device PartNumber='" + pn + "' Identcode='" + code + "'><Characteristic Name='Family'><Value>CMMP</Value></Characteristic>" +
                "<Characteristic Name='Current'><Value>" + current + "</Value></Characteristic></Device>";
            string catalog = Fixtures.Write(dir, "identcodes.xml", "<IdentcodeCatalog>" + device("001501325", "CMMP-AS-C2-3A", "2") +
                                                                   device("001501326", "CMMP-AS-C5-3A", "5") + "</IdentcodeCatalog>");
            using (var repository = new RepositoryFactory())
            {
                var broker = new PartNumberBroker(repository, new IdentcodeParserAgent(catalog));
                Assert.Equal(new[] { "1501325" }, broker.GetDevice("CMMP-AS-C2-3A"));
                Assert.Equal(new[] { "1501326" }, broker.GetDevice("1501326"));
                // several variants: the characteristics they share
                Assert.Equal(new[] { "Family=CMMP" }, broker.GetDevice("cmmp-as-*-3a"));
                Assert.Null(broker.GetDevice("CMMP-AS-C9-3A"));
                Assert.Null(broker.GetDevice("1501399"));
            }
        }

        [Fact]
        public void CmxrDatabaseServesModulesTemplatesFilesAndTripodSizes()
        {
            using (var db = CmxrDatabase.CreateInstance())
            {
                Assert.Contains("DI260a", db.AvailableModules);
                var module = db.GetModuleDescription("DI260a");
                Assert.Equal(16, System.Xml.Linq.XDocument.Parse(module.XmlTemplate).Root.Element("module-list").Elements("channel").Count());
                Assert.Contains("{CycleTime}", db.GetFileContent("iosystem_system.cfg"));
                Assert.Contains("RcIfIosMapped := TRUE;", db.UpdateOutputsProgram);
                Assert.Equal(db.GetTripodSizeConfig("expt45"), db.GetTripodSizeConfig("Userdefined"));
                Assert.NotEqual(db.GetTripodSizeConfig("expt45"), db.GetTripodSizeConfig("expt120"));
                Assert.ThrowsAny<Exception>(() => db.GetFileContent("missing.cfg"));
            }
        }
    }
}
