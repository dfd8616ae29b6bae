using System;
using System.Globalization;
using Xunit;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.DateTimeDefinition;

namespace Commissioning.Tests
{
    // 316: parse, format and range-check values by data type.
    public class KnowledgeTests
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        [Fact]
        public void Knowledges_ParseFormatAndCheckTheTypeRange()
        {
            int number = 0;
            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<int>().TryParse("42", ref number, ci: Invariant));
            Assert.Equal(42, number);
            Assert.Equal("0000002A", DataTypeKnowledgeFactory.GetKnowledge<int>().ValueToHexString(42));

            bool flag = false;
            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<bool>().TryParse("True", ref flag, ci: Invariant));
            Assert.True(flag);

            double real = 0;
            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<double>().TryParse("2.25", ref real, ci: Invariant));
            Assert.Equal(2.25, real);
            Assert.Equal("1.50", DataTypeKnowledgeFactory.GetKnowledge<float>().ValueToString(1.5f, null, null, null, null, ci: Invariant));
            Assert.Equal("3FC00000", DataTypeKnowledgeFactory.GetKnowledge<float>().ValueToHexString(1.5f));

            string text = null;
            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<string>().TryParse("abc", ref text, ci: Invariant));
            Assert.Equal("abc", text);

            Assert.Equal((sbyte)-128, DataTypeKnowledgeFactory.GetKnowledge<sbyte>().GetTypeMinimumValue());
            Assert.Equal(ulong.MaxValue, DataTypeKnowledgeFactory.GetKnowledge<ulong>().GetTypeMaximumValue());
        }

        [Fact]
        public void Knowledges_RefuseTextOutsideTheTypeAndIllegalSigns()
        {
            ushort value = 7;
            Assert.False(DataTypeKnowledgeFactory.GetKnowledge<ushort>().TryParse("70000", ref value, ci: Invariant));
            Assert.False(DataTypeKnowledgeFactory.GetKnowledge<ushort>().TryParse("-1", ref value, ci: Invariant));
            Assert.Equal(0, value);

            int number = 0;
            Assert.False(DataTypeKnowledgeFactory.GetKnowledge<int>().TryParse("4x2", ref number, ci: Invariant));
            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<int>().HasIllegalSign("4x2", null, null, null, null, Invariant));
            Assert.Equal("42", DataTypeKnowledgeFactory.GetKnowledge<int>().ClearText(" 42 ", ci: Invariant));
        }

        [Fact]
        public void DateTimes_WithoutUnitConverter_KeepTheParsedAndTheGivenStamp()
        {
            var knowledge = DataTypeKnowledgeFactory.GetKnowledge<UtcDateTimeStamp>();
            var date = new DateTime(2024, 3, 1, 12, 30, 0);

            var stamp = default(UtcDateTimeStamp);
            Assert.True(knowledge.TryParse("2024-03-01 12:30:00", ref stamp, ci: Invariant));
            Assert.Equal((ulong)date.Ticks, stamp.Value);
            Assert.Equal(date.ToString(Invariant), knowledge.ValueToString(new UtcDateTimeStamp((ulong)date.Ticks), null, null, null, null, ci: Invariant));
        }

        [Fact]
        public void SmallNegativeDouble_KeepsItsSignificantDigits()
        {
            Assert.Equal("-0.00000001234", DataTypeKnowledgeFactory.GetKnowledge<double>().ValueToString(-0.00000001234, null, null, null, null, ci: Invariant));
        }

        [Fact]
        public void PointShiftedText_RoundsTheSurplusDecimalsIntoTheLastKeptDigit()
        {
            var twoPlaces = new CustomSeparatorPlacesPhysicalUnitDefinition(1, null, null, null, null, 2);

            // The surplus "056" begins with the kept zero: 0.56 rounds it up to 1.
            Assert.Equal("1.21", DataModelCommonValueKnowledge.RemoveOversizeText("1.2056", null, twoPlaces, null, null, Invariant.NumberFormat));
            // 9.6 rounds to ten, which carries into the integer part.
            Assert.Equal("2.00", DataModelCommonValueKnowledge.RemoveOversizeText("1.996", null, twoPlaces, null, null, Invariant.NumberFormat));
        }

        [Fact]
        public void PointShiftedDouble_StoredInvariantText_IsShownInACommaCulture()
        {
            var twoPlaces = new CustomSeparatorPlacesPhysicalUnitDefinition(1, null, null, null, null, 2);

            Assert.Equal("12,345", DataTypeKnowledgeFactory.GetKnowledge<double>().RawValueTextToBindableValueText("1234.5", null, twoPlaces, null, null, null, new CultureInfo("de-DE")));
        }
    }
}
