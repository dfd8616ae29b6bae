using System.Globalization;
using System.Linq;
using CmmtAs.Tests;
using Xunit;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.ConfigValueContainer;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Net45;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Drives.Tests
{
    /// <summary>060/062: ulong arithmetic, surplus decimals, text limits with the termination sign, gear parameters missing.</summary>
    public class ValueConversionTests
    {
        [Fact]
        public void NegativeOperandsWrapAnUlongLikeALongDoes()
        {
            var sum = new BasicParameterValue<ulong>(null, null, 10, 0, "Sum", "Sum");
            Assert.True(Calculator.Add(sum, new BasicParameterValue<int>(null, null, -1, 0, "Step", "Step")));
            Assert.Equal(9ul, sum.ObjectValue);
            Assert.True(Calculator.Substract(sum, new BasicParameterValue<sbyte>(null, null, -2, 0, "Step", "Step")));
            Assert.Equal(11ul, sum.ObjectValue);
            Assert.True(Calculator.Multiply(sum, new BasicParameterValue<short>(null, null, -1, 0, "Factor", "Factor")));
            Assert.Equal(unchecked((ulong)-11L), sum.ObjectValue);
        }

        [Theory]
        [InlineData("1.2100", 121)]
        [InlineData("1.296", 130)]
        [InlineData("9.995", 1000)]
        public void SurplusDecimalsRoundIntoTheLastKeptPlace(string text, long expected)
        {
            var unit = new PhysicalUnitDefinition(12, "Millimetre", "mm"); // two decimal places
            long signed = 0;
            ulong unsigned = 0;
            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<long>().TryParse(text, ref signed, unit, null, CultureInfo.InvariantCulture));
            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<ulong>().TryParse(text, ref unsigned, unit, null, CultureInfo.InvariantCulture));
            Assert.Equal(expected, signed);
            Assert.Equal((ulong)expected, unsigned);
            Assert.Equal("1.00", DataTypeKnowledgeFactory.GetKnowledge<ulong>().ClearText(".995", unit, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void TextThatFillsTheBufferLeavesNoByteForTheTerminationSign()
        {
            var type = new DataTypeDefinition(9, "CHAR", typeof(string), 1, false, null, FileSourceEnum.Default);
            var info = new ParameterInfo<string>(type, null, "Label", "", "", "", null, null, null, 0, true, true, null, null, 0,
                "Label", new ParameterIdentifier(type, 0, 300, 0, 0), null, null, null, size: 5);
            var config = new ConfigValueContainer<string>(info, 1);
            var text = new TextToolParameterValueContainer(info, null);

            Assert.Equal(4, config.GetMaxCharactersLength("abcde"));
            Assert.Equal(4, text.GetMaxCharactersLength("abcde"));
            Assert.True(config.GetMaxCharactersLength("abcd") >= 4);
            Assert.True(text.GetMaxCharactersLength("abcd") >= 4);
        }

        [Fact]
        public void ADeviceDescriptionWithoutAFeedParameterStillLoads()
        {
            var xml = string.Join("\n", DataModelTests.DeviceXml.Split('\n').Where(l => !l.Contains("Id=\"203\"")));
            var model = new DataModelTests.DriveDataModel { Messenger = TestLogger.Messenger() };
            model.DeviceXmlInterpreterMerger = new DeviceXmlInterpreterMerger(new SchemaValidatorFactory(),
                new System.Collections.Generic.KeyValuePair<string, byte[]>("Default.xml", System.Text.Encoding.UTF8.GetBytes(xml)));

            Assert.Equal(5, model.GetToolParameterList()?.Count);
            Assert.Equal((ushort)1500, model.GetToolParameter(0, 100, 0, 0, false).ProjectValue);
        }
    }
}
