using System.Globalization;
using System.Linq;
using Xunit;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.ConfigValueContainer;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Drives.Tests
{
    /// <summary>060: values per data type, value containers, arithmetic, fractions, computed trace channels, axis search.</summary>
    public class CommonLibTests
    {
        [Fact]
        public void KnowledgeParsesFormatsAndLimitsValuesPerDataType()
        {
            var knowledge = DataTypeKnowledgeFactory.GetKnowledge<int>();
            var value = 0;
            Assert.True(knowledge.TryParse("-1234", ref value, null, null, CultureInfo.InvariantCulture));
            Assert.Equal(-1234, value);
            Assert.Equal("-1234", knowledge.ValueToString(value, null, false, false, CultureInfo.InvariantCulture));
            Assert.Equal(int.MaxValue, knowledge.GetTypeMaximumValue(null));
            Assert.False(knowledge.TryParse("12a", ref value, null, null, CultureInfo.InvariantCulture));

            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<uint>().HasIllegalSign("-5", null, CultureInfo.InvariantCulture));
            Assert.Equal("0000002A", DataTypeKnowledgeFactory.GetKnowledge<uint>().ValueToHexString(42u));

            var flag = false;
            Assert.True(DataTypeKnowledgeFactory.GetKnowledge<bool>().TryParse("true", ref flag, null, null, CultureInfo.InvariantCulture));
            Assert.True(flag);
        }

        [Fact]
        public void ConfigValueContainersHoldTheValueOfAParameterDefinitionAndCalculateWithIt()
        {
            var identifier = new ParameterIdentifier(TestParameters.UInt32, 0, 77, 0, 0);
            var info = new ParameterInfo<uint>(TestParameters.UInt32, null, "Gear numerator", 3, 1, 1000, null, null, null, 0, true, true, null, null, 0,
                "Numerator of the gear", identifier, null, null, null);
            var numerator = new ConfigValueContainer<uint>(info, 1);
            var other = new ConfigValueContainer<uint>(info, 1);

            Assert.Equal(3u, numerator.ObjectValue);
            Assert.Equal(identifier, numerator.ParameterIdentifier);
            numerator.ObjectValue = 40u;
            other.ObjectValue = 2u;
            Assert.True(Calculator.Add(numerator, other));
            Assert.Equal(42u, numerator.ObjectValue);
            Assert.True(Calculator.Multiply(numerator, other));
            Assert.Equal(84u, numerator.ObjectValue);
            Assert.Equal(84.0, 84u.ConvertTo<double>().Key);
        }

        [Fact]
        public void FractionsApproximateGearFactorsWithinTheirLimits()
        {
            var fraction = new ContinuedFraction(3.14159265);
            var best = fraction.GetBestApproximation(400, 200);
            Assert.Equal("355/113", best.ToString());
            Assert.Equal("22/7", new ContinuedFraction(3.14159265).GetBestApproximation(100, 10).ToString());
            Assert.Equal("7/3", new ContinuedFraction(new Ufraction(14, 6)).GetOriginalFraction().ToString());

            MathHelper.ReduceFraction(6, 8, out var n, out var d);
            Assert.Equal(new[] { 3, 4 }, new[] { n, d });
        }

        [Fact]
        public void AComputedTraceChannelDerivesItsValuesFromItsSource()
        {
            var source = new TraceChannelResult(1) { Name = "Status", DataTypeDefinition = TestParameters.UInt32 };
            source.Initialise(new object[] { 0u, 5u, 4u, 7u });

            var bit = source.ExtractNewComputedTraceChannelResult("Status bit 2", "", 10, Computations.BitMask);
            bit.ComputeChannelValues(new BitMaskComputationMetaInfo(2, source));
            Assert.Equal(new object[] { 0u, 1u, 1u, 1u }, bit.RawValues.ToArray());

            var scaled = source.ExtractNewComputedTraceChannelResult("Status x3", "", 11, Computations.Multiplication);
            scaled.ComputeChannelValues(new MultiplicationComputationMetaInfo(3, source));
            Assert.Equal(new object[] { 0u, 15u, 12u, 21u }, scaled.RawValues.ToArray());
            Assert.Equal("Status x3", scaled.Name);
        }

        [Fact]
        public void TheAxisSearchFindsCodesWithTheirStrokePlaceholder()
        {
            var search = new AxisWizardSearch();
            Assert.True(search.NocCodeContains("ELGC-TB-KF-60-%%", "KF-60"));
            Assert.True(search.NocCodeContains("ELGC-TB-KF-60-%%", "ELGC-TB-KF-60-500"));
            Assert.False(search.NocCodeContains("ELGC-TB-KF-60-%%", "ELGC-BS-KF-80"));
            Assert.False(search.NocCodeContains("ELGC-TB-KF-60-%%", "ELGC-TB-KF-60-abc"));
        }
    }
}
