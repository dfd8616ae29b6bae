using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.ProductDefinition.EngpXmlHandling;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.IoddHandling.Factories;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;

namespace ProductDef.Tests
{
    // The product definition viewer (343, 344) and the shared WPF controls (311) are WPF screens: here they are
    // compiled, and the logic under them that needs no WPF type runs (row wrappers, filters, commands).
    public class ViewerLogicTests
    {
        private static MethodDefinitionWrapper SystemCommandRow()
        {
            var productDefinition = new IoddProductDefinitionFactory(null, null).Create(TestData.Container("Test-PressureSwitch-20240301-IODD1.1.xml", IoddTests.PressureSwitchIodd));
            var method = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyMethodDefinitions>().Single().GetMethodDefinitions().Single();
            return new MethodDefinitionWrapper(null, method);
        }

        [Fact]
        public void MethodList_FiltersItsRowsByNameAndId()
        {
            var row = SystemCommandRow();
            Assert.Equal("System command", row.Name);

            // The name filter tolerates typing mistakes (edit distance), the id filter takes the address parts.
            var nameFilter = new NameFilterViewModel { FilterText = "sytem comand" };
            Assert.True(nameFilter.FilterApply(row));
            Assert.True(nameFilter.IsFilterActive);
            nameFilter.FilterText = "restore";
            Assert.False(nameFilter.FilterApply(row));

            var idFilter = new IdFilterViewModel();
            idFilter.ConfigureFilterSetup(new[] { row });
            Assert.Equal("M", idFilter.AddressPrefix);
            idFilter.FirstIdText = "2";
            Assert.True(idFilter.FilterApply(row));
            idFilter.FirstIdText = "3";
            Assert.False(idFilter.FilterApply(row));
            idFilter.ResetFilter();
            Assert.True(idFilter.FilterApply(row));
        }

        [Fact]
        public void DefaultValueFilter_StaysOffForUnparsableBoundText()
        {
            var filter = new ParameterDefinitionDefaultValueFilterViewModel();
            filter.ResetFilter();

            filter.NumericMinValueText = "abc";
            filter.NumericMaxValueText = "xyz";
            filter.FilterApply(null);

            Assert.False(filter.IsFilterActive);
        }

        [Fact]
        public void MethodList_ShowsOneArgumentRowPerArrayElement()
        {
            var xml = EngpXmlTests.DualAxisDrive.Replace(@"<MethodInstance Id=""12"" ToolGroupId=""1"">",
                @"<MethodInstance Id=""12"" ToolGroupId=""1""><Input><InputOutputData IndexNumber=""1""><ArrayDefinition><Array Size=""3"" /></ArrayDefinition></InputOutputData></Input>");
            var productDefinition = new EngpXmlProductDefinitionFactory(null, null).Create(TestData.Container("4711_DUO-A.xml", xml));
            var method = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyMethodDefinitions>().Single().GetMethodDefinitions().Single();

            Assert.Equal(3, new MethodDefinitionWrapper(null, method).ArgumentsCount);
        }

        [Fact]
        public void RelayCommand_RunsWhileAllowedUntilDisposed()
        {
            var runs = new List<object>();
            var allowed = true;
            var command = new RelayCommand(runs.Add, () => allowed);

            command.Execute("first");
            allowed = false;
            command.Execute("second");
            allowed = true;
            command.Dispose();
            command.Execute("third");

            Assert.Equal(new object[] { "first" }, runs);
            Assert.False(command.CanExecute(null));
            Assert.Equal(3, LevenshteinDistance.Compute("kitten", "sitting"));
        }
    }
}
