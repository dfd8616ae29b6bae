using System.IO;
using System.Text;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Enums;
using Xunit;
using Zallevia.Libraries.TeachLanguageEditor.Editor;

namespace CmxrComm.Tests
{
    /// <summary>292: the pieces under the editor's dialogs and completion list.</summary>
    public class EditorControlsTests
    {
        [Fact]
        public void TranslationTable_ReadsTheLanguageNameInEitherOrderAndSkipsComments()
        {
            var table = new TranslationTable();
            table.LoadTranslationXml(new MemoryStream(Encoding.UTF8.GetBytes(
                "<Translation><Item Key=\"File\"><!-- menu -->" +
                "<Language Name=\"EN\" Text=\"File\"/><Language Text=\"Datei\" Name=\"DE\"/></Item></Translation>")));
            table.SetLanguage("de");
            Assert.Equal("Datei", table.Translate("File"));
            Assert.Equal(new[] { "EN", "DE" }, table.GetAvailableLanguages());
        }

        [Fact]
        public void ValueTextBox_AcceptsAHexValueInTheHexFormat()
        {
            using (var box = new ValueTextBox { Format = ValueFormat.HEXA })
            {
                box.Text = "16#FF";
                Assert.True(box.ValueMatched);
            }
        }

        [Fact]
        public void LexemComparer_RanksALocalVariableAfterAGlobalOneWithTheSameName()
        {
            var local = new ConfigLexem("speed", string.Empty, FormatType.Custom, false) { FormatName = "VariableLocal" };
            var global = new ConfigLexem("speed", string.Empty, FormatType.Custom, false) { FormatName = "VariableGlobal" };
            var comparer = new LexemComparer();
            Assert.Equal(-1, comparer.Compare(global, local));
            Assert.Equal(1, comparer.Compare(local, global));
        }
    }
}
