using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Xunit;
using Zallevia.Common.ExtensionMethods;
using Zallevia.Common.LanguageSupport.TranslationTable;
using Zallevia.Common.LoggingCore;
using Zallevia.Common.ToolSupport.Forms;
using Zallevia.FlexDoc;

namespace Foundations.Tests
{
    public class TranslationTableTests
    {
        private const string Table =
            "<?xml version=\"1.0\"?><TRANSLATION_TABLE xmlns=\"http://Zallevia.Common.LanguageSupport.TranslationTable\" Version=\"1\">" +
            "<WORD ID=\"1\"><TRANSLATION Language=\"EN\" Content=\"Open\"/><TRANSLATION Language=\"DE\" Content=\"Öffnen\"/></WORD>" +
            "<WORD ID=\"2\"><TRANSLATION Language=\"EN\" Content=\"Close\"/></WORD>" +
            "<WORD ID=\"5\"><TRANSLATION Language=\"FR\" Content=\"Cinq\"/></WORD>" +
            "</TRANSLATION_TABLE>";

        [Fact]
        public void LooksUpWordsByIdAndLanguageWithFallback()
        {
            using (var tmp = new TempDir())
            {
                string file = tmp.File("table.xml", Table);
                var table = new CTranslationTable(file, null, "DE");
                Assert.Equal("Öffnen", table.GetTranslatedWord(1));
                Assert.Equal("Close", table.GetTranslatedWord(2));          // DE missing: fallback EN
                Assert.Equal("Cinq", table.GetTranslatedWord(5, "FR"));      // ID beyond array length: searched from the end
                Assert.Throws<Exception>(() => table.GetTranslatedWord(3));  // unknown ID
                Assert.Throws<Exception>(() => table.GetTranslatedWord(5));  // no DE and no EN
                table.FallBackLanguage(null);
                Assert.Throws<Exception>(() => table.GetTranslatedWord(2));
                Assert.Throws<Exception>(() => new CTranslationTable(file, null, ""));
            }
        }
    }

    public class LoggingCoreTests
    {
        [Fact]
        public void ForwardsMatchingMessagesToRegisteredListeners()
        {
            // the configuration file named by COMMON_LOG4NET_CONFIG is read once, on first use
            string config = Path.Combine(Path.GetTempPath(), "foundations-" + Guid.NewGuid().ToString("N") + ".log4net");
            File.WriteAllText(config, "<log4net><root><level value=\"DEBUG\" /></root></log4net>");
            Environment.SetEnvironmentVariable("COMMON_LOG4NET_CONFIG", "\"" + config + "\"");
            Assert.True(LoggingManager.Configured);
            var seen = new List<string>();
            MessageLoggedEventHandler handler = (time, logger, thread, message) => seen.Add(logger + ":" + message);
            LoggingManager.RegisterListener(LoggingManager.ThresholdWarn, "Foundations.Logging", handler);
            try
            {
                var log = LoggingManager.GetLoggingManager("Foundations.Logging");
                log.Info("too low");
                log.Warn("careful");
                LoggingManager.GetLoggingManager("Foundations.Other").Warn("another logger");
                LoggingManager.UnregisterListener(handler);
                log.Error("after unregister");
            }
            finally
            {
                LoggingManager.UnregisterListener(handler);
            }
            Assert.Equal(new[] { "Foundations.Logging:careful" }, seen);
        }
    }

    public class FolderBrowserFilterTests
    {
        [Fact]
        public void FiltersOnlyItemsThatMatchNoApplicableSpec()
        {
            var filter = new FolderBrowserFilter();
            Assert.False(filter.ShouldFilter("x.txt", false));   // no specs: nothing filtered
            filter.Items.Add(new FileFilterSpecification(@"\.cfg$", true, false));
            filter.Items.Add(new FileFilterSpecification("^bin$", false, true));
            Assert.False(filter.ShouldFilter("device.cfg", false));
            Assert.True(filter.ShouldFilter("notes.txt", false));
            Assert.False(filter.ShouldFilter("bin", true));
            Assert.True(filter.ShouldFilter("obj", true));
        }
    }

    public class FlexDocTests
    {
        public class ProjectV1 : JsonDocument
        {
            public string Name;
            protected override void OpenJsonDocument(JsonReader reader)
            {
                var o = Newtonsoft.Json.Linq.JObject.Load(reader);
                FormatVersion = (string)o["FormatVersion"];
                Name = (string)o["Name"];
            }
            protected override void SaveJsonDocument(JsonWriter writer)
            {
                writer.WriteStartObject();
                writer.WritePropertyName("FormatVersion"); writer.WriteValue("1.0");
                writer.WritePropertyName("Name"); writer.WriteValue(Name);
                writer.WriteEndObject();
            }
        }

        public class ProjectTemplate : JsonDocumentTemplate<ProjectV1>
        {
            public ProjectTemplate() { RegisterDocument("1.0", new ProjectV1()); }
        }

        public class ProjectManager : DocumentManager<string, ProjectV1>
        {
            public ProjectManager() { Template = new ProjectTemplate(); }
        }

        private static Stream Json(string text) => new MemoryStream(Encoding.UTF8.GetBytes(text));

        [Fact]
        public void OpensRegisteredVersionsAndRejectsOthers()
        {
            var saved = new MemoryStream();
            new ProjectV1 { Name = "line 1" }.Save(saved);
            saved.Position = 0;
            var manager = new ProjectManager();
            ProjectV1 doc = manager.OpenDocument(saved);
            Assert.Equal("line 1", doc.Name);
            Assert.Equal("1.0", doc.FormatVersion);

        }

        [Fact]
        public void RejectsUnknownMissingAndCorruptVersions()
        {
            var manager = new ProjectManager();
            Assert.Throws<UnknownDocumentVersionException>(() => manager.OpenDocument(Json("{\"FormatVersion\":\"9.9\"}")));
            Assert.Throws<DocumentException>(() => manager.OpenDocument(Json("{\"Name\":\"x\"}")));
            Assert.ThrowsAny<DocumentException>(() => manager.OpenDocument(Json("{\"Name\":")));
            Assert.Throws<CorruptDocumentException>(() => manager.OpenDocument(Json("{\"Name\" 1")));
        }

        [Fact]
        public void RejectsANumericFormatVersionAsADocumentError()
        {
            var manager = new ProjectManager();
            Assert.Throws<DocumentException>(() => manager.OpenDocument(Json("{\"FormatVersion\":1.0,\"Name\":\"x\"}")));
        }
    }

    public class DeviceSettings : XmlDocumentSerializer<DeviceSettings>
    {
        public string Name;
        public int Port;
    }

    public class XmlDocumentSerializerTests
    {
        [Fact]
        public void SerializesItselfToXmlAndBack()
        {
            System.Xml.Linq.XDocument doc = new DeviceSettings { Name = "cpx", Port = 991 }.Serialize();
            Assert.Equal("DeviceSettings", doc.Root.Name.LocalName);
            DeviceSettings back = new DeviceSettings().Deserialize(doc);
            Assert.Equal("cpx", back.Name);
            Assert.Equal(991, back.Port);
            Assert.Throws<InvalidXmlDocumentException>(() => new DeviceSettings().Deserialize(new System.Xml.Linq.XDocument()));
        }
    }

    public class ExtensionMethodTests
    {
        public enum Mode { Off, On }

        [Fact]
        public void ConvertsStringsStreamsAndObjects()
        {
            Assert.Equal(Mode.On, "On".ToEnum<Mode>());
            Assert.Equal(Mode.Off, "".ToEnum<Mode>());
            Assert.True("123".IsNumeric());
            Assert.False("12a".IsNumeric());
            Assert.Equal(42, "42".ToInt32());
            Assert.Throws<FormatException>(() => "-1".ToInt32());
            byte[] data = { 1, 2, 3 };
            Stream stream = data.ToStream();
            stream.Reset();                                  // ToStream leaves the position at the end
            Assert.Equal(data, stream.ToBytes());
            Assert.Contains("\"Mode\"", new Dictionary<string, int> { { "Mode", 1 } }.SerialiseToJson());
        }

        [Fact]
        public void LinkerTimeIsTheBuildTime()
        {
            var assembly = typeof(AssemblyExtensions).Assembly;
            var written = File.GetLastWriteTime(assembly.Location);

            Assert.InRange(assembly.GetLinkerTime(), written.AddDays(-1), written.AddDays(1));
        }
    }
}
