using System;
using Xunit;
using Zallevia.Plugin.CPX_AP.Logic.AssemblyView;

namespace CpxAp.Tests
{
    public class AssemblyExportGeneratorTests
    {
        [Fact]
        public void AQuoteInAModuleNameIsDoubledInTheCsvCell()
        {
            var entry = new AssemblyEntry(0, 8, 1, 0, "USINT", "Module 1 - Valve \"A\" - Channel");

            var row = AssemblyExportGenerator.GetCsvData(new[] { entry }).Split(new[] { "\r\n" }, StringSplitOptions.None)[1];

            Assert.Equal("\"0\",\"8\",\"1\",\"0\",\"USINT\",\"Module 1 - Valve \"\"A\"\" - Channel\"", row);
        }
    }
}
