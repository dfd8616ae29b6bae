using Xunit;
using Zallevia.Plugin.CPX_AP.Export;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;

namespace CpxAp.Tests
{
    public class RockwellOptionsTests
    {
        [Fact]
        public void TheExportOptionsMakeTheNameFitTheRockwellRules()
        {
            Assert.Equal("CPX_AP_Terminal_1", new RockwellOptions("CPX-AP Terminal 1").Name);
            Assert.Equal("_123", new RockwellOptions("123").Name);
            Assert.Equal("RockwellExport", new RockwellOptions("ab ").Name);
            Assert.Equal("RockwellExport", new RockwellOptions(null).Name);

            var options = new RockwellOptions("Terminal");
            Assert.Equal(RockwellDatatypesFixed.Segmentation, options.DataTypeFixed);
            Assert.Equal(16, options.InputAssemblySize);
            Assert.Equal(RockwellStatusAssembly.StaticAssemblyWithHealthword, options.StatusAssembly);

            options.Name = "a__b";
            Assert.False(options.IsNameValid());
        }
    }
}
