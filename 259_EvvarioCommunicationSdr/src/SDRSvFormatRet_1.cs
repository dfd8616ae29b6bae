/*
 * Serializes a result enum followed by a nested SDRSvFormat_1; Write needs format to be non-null,
 * and Read always replaces it with a new instance filled from the stream.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvFormatRet IDL definition 
    /// </summary>
    public class SDRSvFormatRet_1 : ISdrElem {

        public SDRSvResult result;

        public SDRSvFormat_1 format;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);
            format.Write(aWriter);
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            format = new SDRSvFormat_1();
            format.Read(aReader);
        }
    } // SDRSvFormatRet_1
}
