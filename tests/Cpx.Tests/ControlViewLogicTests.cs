using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.CPX.Control;
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.Control.View;
using Zallevia.CPX.Control.View.PropertyEditorVMs;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.CPX.IniParser;

namespace Cpx.Tests
{
    /// <summary>The logic under the 003 screens (catalog, system table, property editors) without WPF.</summary>
    public class ControlViewLogicTests
    {
        [Fact]
        public void BrowsesTheCatalogAndBuildsTheSystemTable()
        {
            var system = StandInCatalog.CreateSystem();
            var catalog = new Catalog(system);
            Assert.Equal(new[] { Catalog.All, "Bus nodes and I/O", "Interfaces" }, catalog.ModulLists.Keys);
            Assert.Equal(new[] { "CPI", "2CI2DO" }, catalog.ModulLists["Interfaces"].Select(m => m.Type));

            var table = new SystemViewTextViewModel(system);
            var all = catalog.ModulLists[Catalog.All];
            var node = table.Add(all[0], true);
            table.Add(all[2], true);
            system.SelectedModule = node;
            // dropped without "at end": right behind the selected module, and selected
            var di = table.Add(all[1], false);
            Assert.Equal(new[] { "FB13", "8DE", "8DA" }, system.Modules.Select(m => m.Type));
            Assert.Same(di, system.SelectedModule);
            Assert.NotSame(all[1], di);
            system.Modules.Remove(di);
            Assert.Null(system.SelectedModule);
            table.IsReadOnly = true;
            Assert.Null(table.Add(all[1], true));
        }

        [Fact]
        public void EditorsReadAndWriteChannelParameterAndObjectValues()
        {
            var system = StandInCatalog.CreateSystem();
            var factory = new ModuleInstanceFactory(system);

            // text list parameter: entries by text, numbers only where an entry exists
            var debounce = factory.CreateInstance(factory.Find(37, 0)).Parameters[0];
            Assert.Equal("3 ms", debounce.ToString());
            string error;
            Assert.True(debounce.TryParse("20 ms", out error));
            Assert.Equal(3, debounce.Value);
            Assert.False(debounce.TryParse("7", out error));
            Assert.Equal("Please enter a value from 0 to 3.", error);

            // hex channel format (the text box editor of a forced channel) (analogue input channel section), range of the channel width
            var ai = factory.CreateInstance(factory.Find(48, 2));
            ai.ChannelIndex = 1;
            var ch = ai.ChannelSettings.ForceIChannels[0];
            ch.Format.SetEditText(ch, "0x1F4");
            Assert.Equal(500ul, ch.Value);
            Assert.Equal("0x1F4", ch.Format.GetDisplayText(ch));
            Assert.Throws<InvalidValueException>(() => ch.Format.SetEditText(ch, "0x10000"));
            Assert.Throws<InvalidValueException>(() => ch.Format.SetEditText(ch, "1G"));

            var cpi = (ModuleInstanceCPI)factory.CreateInstance(factory.Find(195, 0));
            var selector = new CPISelectorVM(system.IniParser, cpi, 2, 1);
            Assert.Equal(3, selector.Items.Cast<CPXIniCPModule>().Count());
            selector.SelectedItem = system.IniParser.CPIModules[1];
            Assert.Equal("CP-E16", cpi.GetCPModule(2, 1).ToString());

            // the bit strip of a module: 8 one-bit outputs take one byte
            var strip = new IOModuleVM(factory.CreateInstance(factory.Find(38, 0)), IOViewIOType.Output);
            Assert.Equal(1, strip.ByteSize);
            Assert.Equal(40, strip.PxSize);
        }
    }
}
