using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;

namespace CmxrComm.Tests
{
    /// <summary>292: the editor's parser of the system declarations (system.ttu) on declarations it must get through.</summary>
    public class FtlParserTests
    {
        private static FTLParserContext Parse(string text)
        {
            FTLSystemParser parser = new FTLSystemParser(new MemoryStream(Encoding.Default.GetBytes(text)));
            Task parse = Task.Run(() => parser.Parse());
            Assert.True(parse.Wait(30000), "the parse did not end");
            return parser.Context;
        }

        [Fact]
        public void SystemParser_EndsOnAVarBlockCutOffAtTheEndOfTheFile()
        {
            FTLParserContext context = Parse("GLOBAL\r\nVAR\r\n  speed : DINT := 100;\r\n");
            Assert.Equal(new[] { "speed" }, context.SymbolTree.Variables.Select(v => v.Name));
            Assert.Contains("MAP", context.SymbolTree.Routines.Select(r => r.Name)); // the built-in routines follow the parse
        }

        [Fact]
        public void SystemParser_EndsOnAnUnknownSectionWithAnError()
        {
            FTLParserContext context = Parse("GLOBAL\r\nVAR\r\n  speed : DINT;\r\nEND_VAR\r\nMOTION\r\nEND_GLOBAL\r\n");
            Assert.Single(context.Errors);
            Assert.Equal(new[] { "speed" }, context.SymbolTree.Variables.Select(v => v.Name));
        }

        [Fact]
        public void SystemParser_ReportsADeclarationItCannotRead()
        {
            FTLParserContext context = Parse("GLOBAL\r\nVAR\r\n  speed DINT;\r\nEND_VAR\r\nEND_GLOBAL\r\n");
            Assert.NotEmpty(context.Errors); // the editor warns of a faulty system library on any error
        }

        [Fact]
        public void SystemParser_ReportsALastStructureMemberWithoutSemicolonAndReadsOn()
        {
            FTLParserContext context = Parse("GLOBAL\r\nTYPE\r\n  Pair : STRUCT\r\n    a : DINT;\r\n    b : DINT\r\n  END_STRUCT;\r\nEND_TYPE\r\n"
                + "VAR\r\n  speed : DINT;\r\nEND_VAR\r\nEND_GLOBAL\r\n");
            Assert.NotEmpty(context.Errors);
            Assert.Equal(new[] { "speed" }, context.SymbolTree.Variables.Select(v => v.Name));
        }

        [Fact]
        public void SystemParser_ReportsAnEmptyDintRangeAndReadsOn()
        {
            FTLParserContext context = Parse("GLOBAL\r\nTYPE\r\n  Percent : DINT (100..0);\r\nEND_TYPE\r\nVAR\r\n  speed : DINT;\r\nEND_VAR\r\nEND_GLOBAL\r\n");
            Assert.Single(context.Errors);
            Assert.Equal(new[] { "speed" }, context.SymbolTree.Variables.Select(v => v.Name));
        }

        [Fact]
        public void SystemParser_ResolvesAnAliasOfATypeDeclaredLater()
        {
            FTLParserContext context = Parse("GLOBAL\r\nTYPE\r\n  Speed : Velocity;\r\n  Velocity : DINT;\r\nEND_TYPE\r\nVAR\r\n  v : Speed;\r\nEND_VAR\r\nEND_GLOBAL\r\n");
            Assert.Empty(context.Errors);
            Assert.Empty(context.UnknownTypes);
            Assert.Equal("Speed", context.SymbolTree.Variables.Single(v => v.Name == "v").Type.Name);
        }

        [Fact]
        public void SystemParser_ReadsTheStartValueOfAStructureHoldingAStructure()
        {
            FTLParserContext context = Parse("GLOBAL\r\nTYPE\r\n  Pair : STRUCT\r\n    a : DINT;\r\n    b : DINT;\r\n  END_STRUCT;\r\n"
                + "  Frame : STRUCT\r\n    p : Pair;\r\n    c : DINT;\r\n  END_STRUCT;\r\nEND_TYPE\r\n"
                + "VAR\r\n  f : Frame := ((1, 2), 3);\r\nEND_VAR\r\nEND_GLOBAL\r\n");
            Assert.Empty(context.Errors);
            Assert.Equal("((1, 2), 3)", context.SymbolTree.Variables.Single(v => v.Name == "f").InitializationValue.InitString);
        }
    }
}
