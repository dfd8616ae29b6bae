using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Logic;
using Zallevia.ProductDefinition.IoddHandling;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;

namespace IoLink.Tests
{
    /// <summary>
    /// 041: choosing a variant of the installed IODD: the device's product ID takes the variant's ID and an empty product
    /// name its name, as the device reports them once online.
    /// </summary>
    public class VariantsTests
    {
        private const string IoddKey = "Test-PressureSwitch-20240301-IODD1.1.xml";

        [Fact]
        public void ChosenVariantSetsProductIdAndName()
        {
            // the test IODD with the product ID variable of the standard in its menu
            var iodd = IoddRepositoryTests.PressureSwitchIodd.Replace("crc=\"1337\"", "crc=\"0\"")
                .Replace("<StdVariableRef id=\"V_ProductName\" />", "<StdVariableRef id=\"V_ProductName\" />\n        <StdVariableRef id=\"V_ProductID\" />")
                .Replace("<VariableRef variableId=\"V_ProductName\" />", "<VariableRef variableId=\"V_ProductName\" /><VariableRef variableId=\"V_ProductID\" />");
            var bytes = Encoding.UTF8.GetBytes(iodd);
            var dataModel = new IoddDataModel(new[] { (IoddKey, 1u) }) { Messenger = new Messenger(new object(), null, null) };
            dataModel.Initialize();
            Assert.True(dataModel.SetProductDescriptionDataContainers((IoddKey, new DataContainerLazyStream(IoddKey, () => new MemoryStream(bytes), null))));
            // the role the plug-in's logic gives the user
            dataModel.RoleDefinition = dataModel.GetRoleDefinitions().OfType<IoddRoleDefinition>().Single(r => r.Role == IoddRole.Specialist);
            var variants = new VariantsManager(() => dataModel);

            variants.Update(out var changed);
            Assert.False(changed);

            var variant = dataModel.GetVariantDefinitions().Single(v => v.Address.ToString() == "PS-16");
            dataModel.VariantDefinition = variant;
            variants.Update(out changed);

            Assert.True(changed);
            Assert.Equal("PS-16", dataModel.GetParameter(IoddParameterAddresses.ProductIdParameterAddress, true).GetAs<string>());
            Assert.Equal(variant.Name.DefaultValue, dataModel.GetParameter(IoddParameterAddresses.ProductNameParameterAddress, true).GetAs<string>());

            // the variant taken away again is one change, and the next update none
            dataModel.VariantDefinition = null;
            variants.Update(out changed);
            Assert.True(changed);
            variants.Update(out changed);
            Assert.False(changed);
        }
    }
}
