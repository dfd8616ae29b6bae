using System;
using System.Linq;
using Xunit;
using Zallevia.CPX.OrderCode;

namespace Cpx.Tests
{
    public class OrderCodeTests
    {
        [Fact]
        public void DecodesElectricModulesOptionsAndTheMpaManifold()
        {
            var terminal = new CPXTerminal();
            terminal.Init("50e-F13B2DE-D+Z", "MPA-S-D2-MPE2AB-4MVPJ");

            var e = terminal.ElectricPart;
            Assert.Equal("50E", e.TerminalType);
            Assert.Equal("D", e.PneumaticInterface);
            Assert.Equal("Z", e.Accessories);
            // a quantity repeats the module; "F13" wins over the I/O code "F"
            Assert.Equal(new[] { "F13", "D", "D", "E" }, e.Modules.Select(m => m.OrderCode));
            Assert.Equal(ElectricModule.ModuleTypes.Fieldbus, e.Modules[0].ModuleType);
            Assert.Equal(new[] { "B" }, e.Modules[0].SelectedOptions);

            var mpa = Assert.IsType<MPA>(terminal.PneumaticPart);
            Assert.True(mpa.BaseOptions1.Single(o => o.Key == "S").Value);
            Assert.True(mpa.BaseOptions2.Single(o => o.Key == "D2").Value);
            Assert.Equal("M", mpa.pneumaticInterface);
            Assert.True(mpa.InterfaceOption.Single(o => o.Key == "PE").Value);
            Assert.Equal(new[] { "A", "A", "B" }, mpa.ModuleBlocks.Select(b => b.Type));
            Assert.Equal(new[] { "M", "M", "M", "M", "J" }, mpa.Valves.Select(v => v.Type));
            // options belong to the last valve of a repeated group
            Assert.True(mpa.Valves[3].Options.Single(o => o.Key == "VP").Value);
            Assert.False(mpa.Valves[0].Options.Single(o => o.Key == "VP").Value);
        }

        [Fact]
        public void LeavesThePneumaticPartOutAndRejectsUnknownModules()
        {
            var terminal = new CPXTerminal();
            terminal.Init("50E-F13-Z", null);
            Assert.Null(terminal.PneumaticPart);
            Assert.Equal("", terminal.ElectricPart.Accessories);

            Assert.Throws<InvalidOperationException>(() => new CPXTerminal().Init("50E-F13Q-Z", null));
        }

        [Fact]
        public void ReadsTwoLetterModulesValveTypesAndValveOptions()
        {
            var terminal = new CPXTerminal();
            terminal.Init("50E-F13DBW-D", "MPA-S-D2-MPE2AB-MV05JOVEM");

            Assert.Equal(new[] { "F13", "D", "BW" }, terminal.ElectricPart.Modules.Select(m => m.OrderCode));
            var mpa = Assert.IsType<MPA>(terminal.PneumaticPart);
            Assert.Equal(new[] { "M", "JO", "M" }, mpa.Valves.Select(v => v.Type));
            Assert.True(mpa.Valves[0].Options.Single(o => o.Key == "V05").Value);
            Assert.True(mpa.Valves[1].Options.Single(o => o.Key == "VE").Value);
        }
    }
}
