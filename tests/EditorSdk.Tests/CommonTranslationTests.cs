using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using Xunit;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.Common.Xml;

namespace EditorSdk.Tests
{
    public class CommonTranslationTests
    {
        const string TableXml =
            "<TranslationTable xmlns='http://Zallevia.Common.Translation' Version='1'>" +
            "<Language ID='EN' Description='English'/><Language ID='DE' Description='Deutsch'/>" +
            "<Item ID='Hello'><Translation Language='EN' Content='Hello'/><Translation Language='DE' Content='Hallo'/></Item>" +
            "<Item ID='Lines' Esc='true'><Translation Language='EN' Content='a\\nb'/></Item>" +
            "<Item ID='Count'><Translation Language='EN' Content='{0} of {1}'/><Translation Language='DE' Content='{0} von {1}'/></Item>" +
            "</TranslationTable>";

        static TranslationTable Load()
        {
            return new TranslationTable(new MemoryStream(Encoding.UTF8.GetBytes(TableXml)), Zallevia.Common.Xml.Uri.Empty);
        }

        [Fact]
        public void TranslatorFollowsLanguageOfTable()
        {
            TranslationTable table = Load();
            Assert.Equal(2, table.Languages.Count);
            Label label = new Label();
            Translator translator = new Translator(label);
            translator.BeginInit();
            translator.TranslationKey = "Hello";
            translator.TransTable = table;
            translator.EndInit();
            Assert.Equal("Hello", label.Text);
            table.CurrentLanguage = 1;
            Assert.Equal("Hallo", label.Text);
            Assert.Equal("a\nb", table.Translate("Lines"));   // no DE text: first language, escapes replaced

            translator.TranslationKey = "Unknown";
            Assert.True(translator.TranslationError);
            Assert.Equal("Unknown", table.Translate("Unknown"));
            Assert.Throws<ArgumentOutOfRangeException>(() => table.CurrentLanguage = 2);
            Assert.Equal("3 von 4", table.Translate("Count", 3, 4));
            table.SetLanguage("EN");
            Assert.Equal("Hello", table.Translate("Hello"));
            Assert.ThrowsAny<ArgumentException>(() => table.SetLanguage("FR"));
        }

        [Fact]
        public void ValidatorChecksMergedDocument()
        {
            string dir = Path.Combine(Path.GetTempPath(), "EditorSdkTests", "val");
            Directory.CreateDirectory(dir);
            string xsd = Path.Combine(dir, "s.xsd");
            File.WriteAllText(xsd, "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='r'><xs:complexType><xs:sequence><xs:element name='i' type='xs:int' maxOccurs='unbounded'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
            File.WriteAllText(Path.Combine(dir, "part.xml"), "<i>4</i>");
            File.WriteAllText(Path.Combine(dir, "bad.xml"), "<i>x</i>");
            string good = Path.Combine(dir, "good.xml");
            File.WriteAllText(good, "<r xmlns:xi='http://www.w3.org/2001/XInclude'><i>1</i><xi:include href='part.xml'/></r>");
            XmlValidator.Validate(good, xsd);

            string wrong = Path.Combine(dir, "wrong.xml");
            File.WriteAllText(wrong, "<r xmlns:xi='http://www.w3.org/2001/XInclude'><i>1</i><xi:include href='bad.xml'/></r>");
            Assert.ThrowsAny<XmlSchemaException>(() => XmlValidator.Validate(wrong, xsd));
            Assert.True(File.Exists(wrong + ".debug"));
        }

        [Fact]
        public void LoggerReachesListener()
        {
            string got = null;
            LoggingEventHandler handler = (time, logger, thread, message) => got = logger + ":" + message;
            LoggerFactory.AddListener(LogLevel.Info, "EditorSdk", handler);
            try
            {
                ILogger log = LoggerFactory.GetLogger("EditorSdk.Test");
                log.Debug("hidden");
                Assert.Null(got);
                log.Warn("shown");
                Assert.Equal("EditorSdk.Test:shown", got);
                got = null;
                LoggerFactory.GetLogger("Other").Error("filtered");
                Assert.Null(got);
            }
            finally
            {
                LoggerFactory.RemoveListener(handler);
            }
        }
    }
}
