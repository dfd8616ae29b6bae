using Xunit;
using Zallevia.CPX.CI;

namespace Cpx.Tests
{
    public class ModuleDiagnosisTests
    {
        [Fact]
        public void DecodesErrorKindChannelAndNumberFromTheTwoBytes()
        {
            var diagnosis = new ModuleDiagnosis(0x85, 0x2A);
            Assert.Equal(ModuleError.Input, diagnosis.Error);
            Assert.Equal(5, diagnosis.ChannelNumber);
            Assert.Equal(0x2A, diagnosis.ErrorNumber);
        }
    }
}
