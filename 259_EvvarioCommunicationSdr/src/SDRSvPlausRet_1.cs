/*
 * Serializes a result enum followed by a bool plaus flag, in that order on both sides; it also
 * serves as the element type of the list in SDRSvPlausesRet_1.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvPlausRet IDL definition 
    /// </summary>
    public class SDRSvPlausRet_1 : ISdrElem {

        public SDRSvResult result;

        public bool plaus;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);
            aWriter.WriteBool(plaus);
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));
            plaus = aReader.ReadBool();
        }
    } // SDRSvPlausRet_1
}
