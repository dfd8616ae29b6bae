using System.Linq;
using Xunit;
using Zallevia.Tool.XMLHandler.InternalTranslationCSVInterpreter;
using Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter;

namespace Xml.Tests
{
    public class TranslationCsvTests
    {
        private const string InternalCsv =
            "# Version: 1.2\n# Language: de\n" +
            "DT1;Modus\nDT1.0;Aus\nDT1.1;Ein\n" +
            "I7;Zeitlimit;\"Wartezeit; in ms\"\n" +
            "U3;Zeit;t\nU3.1;Millisekunde;ms\n";

        [Fact]
        public void InternalTranslationCsv_GroupsTypesUnitsAndParameters()
        {
            var interpreter = new InternalTranslationCsvInterpreter(InternalCsv);

            Assert.False(interpreter.FileNotParsable);
            Assert.Equal("1.2", interpreter.Version);
            Assert.Equal("de", interpreter.Language);
            var type = Assert.Single(interpreter.InternalDataTypeTranslations);
            Assert.Equal("Modus", type.Name);
            Assert.Equal(new[] { "Aus", "Ein" }, type.EnumsList.Select(x => x.Name));
            var parameter = Assert.Single(interpreter.InternalParameterTranslations);
            Assert.Equal("Wartezeit; in ms", parameter.Description);
            var unit = Assert.Single(interpreter.InternalUnitTranslations);
            Assert.Equal("ms", Assert.Single(unit.UnitTranslationItems).Symbol);
        }

        [Fact]
        public void InternalTranslationCsv_StopsAtForeignLine()
        {
            var interpreter = new InternalTranslationCsvInterpreter("DT1;Modus\n<xml/>\nDT2;Zwei\n");

            Assert.True(interpreter.FileNotParsable);
            Assert.Single(interpreter.InternalDataTypeTranslations);
        }

        [Fact]
        public void DeviceTranslationCsv_ReadsAllSections()
        {
            var csv = "# Language: en\n" +
                      "C1;Axis\n" +
                      "DT5;Mode\nDT5.2;Run\n" +
                      "D9;Overcurrent;Current too high\nD9.1;Cause;Short circuit\n" +
                      "P100;Speed;Target speed;Spd\nP100.0;Bit 0;Enable\n" +
                      "M4;Home;Homing run\nM4.I1;Offset;Home offset\nM4.O1;Result;Done\n" +
                      "U2;Velocity;v\nU2.1;Meter per second;m/s\n" +
                      "T3;Motion\n";

            var interpreter = new TranslationCsvInterpreter(csv);

            Assert.False(interpreter.FileNotParsable);
            Assert.Equal("Axis", Assert.Single(interpreter.ComponentTranslations).Name);
            Assert.Equal("Run", Assert.Single(Assert.Single(interpreter.DataTypeTranslations).EnumsList).Name);
            var diagnosis = Assert.Single(interpreter.DiagnosisTranslations);
            Assert.Equal("Short circuit", Assert.Single(diagnosis.DiagnosisInfoTranslationItems).Description);
            var parameter = Assert.Single(interpreter.ParameterTranslations);
            Assert.Equal("Spd", parameter.ShortName);
            Assert.Equal("Bit 0", Assert.Single(parameter.BitDescriptions).Name);
            var method = Assert.Single(interpreter.MethodTranslations);
            Assert.Equal("Offset", Assert.Single(method.InputVars).Name);
            Assert.Equal("Result", Assert.Single(method.OutputVars).Name);
            Assert.Equal("m/s", Assert.Single(Assert.Single(interpreter.UnitTranslations).UnitTranslationItems).Symbol);
            Assert.Equal("Motion", Assert.Single(interpreter.ToolGroupTranslations).Name);
        }

        [Fact]
        public void QuotedFieldEndingWithAnEscapedQuoteLosesItsOuterQuotes()
        {
            const string csv = "P1;Start;\"Press \"\"Go\"\"\"\nP2;Stop;\"\"\n";
            var device = new TranslationCsvInterpreter(csv).ParameterTranslations;
            Assert.Equal("Press \"Go\"", device[0].Description);
            Assert.Equal("", device[1].Description);
            var parameter = Assert.Single(new InternalTranslationCsvInterpreter("I1;Start;\"Press \"\"Go\"\"\"\n").InternalParameterTranslations);
            Assert.Equal("Press \"Go\"", parameter.Description);
        }

        [Fact]
        public void DeviceTranslationCsv_EachAssociationGroupHoldsOnlyItsOwnRows()
        {
            var interpreter = new TranslationCsvInterpreter("A1.1;Standard\nA1.2;Extended\nA2.1;Motion\n");

            var groups = interpreter.AssociationTranslations;
            Assert.Equal(new[] { "A1", "A2" }, groups.Select(x => x.Identifier));
            Assert.Equal(new[] { "A1.1", "A1.2" }, groups[0].TranslationList.Select(x => x.Identifier));
            Assert.Equal("Motion", Assert.Single(groups[1].TranslationList).Value);
        }

        [Fact]
        public void DeviceTranslationCsv_ReportsLineWithOneField()
        {
            var interpreter = new TranslationCsvInterpreter("C1;Axis\nC2\n");

            Assert.True(interpreter.FileNotParsable);
            Assert.Equal("C2", Assert.Single(interpreter.LinesWithError));
        }
    }
}
