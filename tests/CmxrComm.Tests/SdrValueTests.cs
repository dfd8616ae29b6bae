using System.Text;
using Evvario.Communication.Sdr;
using Xunit;

namespace CmxrComm.Tests
{
    /// <summary>259: the SDR value unions, written and read back as a request or reply carries them.</summary>
    public class SdrValueTests
    {
        private static T RoundTrip<T>(ISdrElem value) where T : ISdrElem, new()
        {
            using (SdrWriter writer = new SdrWriter(Encoding.Default))
            {
                value.Write(writer);
                SdrReader reader = new SdrReader(writer.ToArray(), Encoding.Default);
                T read = new T();
                read.Read(reader);
                Assert.True(reader.EndReading());
                return read;
            }
        }

        [Fact]
        public void BasicValue_SetToInvalidAfterANumber_IsWrittenAsTheInvalidTagAlone()
        {
            SDRIecBasicValue_1 value = new SDRIecBasicValue_1();
            value[SDRSovType.eSV_DINT] = 42;
            value[SDRSovType.eSV_INVALID] = null;

            SDRIecBasicValue_1 read = RoundTrip<SDRIecBasicValue_1>(value);
            Assert.Equal(SDRSovType.eSV_INVALID, read.UnionKind);
        }

        [Fact]
        public void IecValue_SetToInvalidAfterAString_IsWrittenAsTheInvalidTagAlone()
        {
            SDRIecValue value = new SDRIecValue();
            value[SDRSovType.eSV_STRING] = "motor";
            value[SDRSovType.eSV_INVALID] = null;

            SDRIecValue read = RoundTrip<SDRIecValue>(value);
            Assert.Equal(SDRSovType.eSV_INVALID, read.UnionKind);
        }
    }
}
