/*
 * Serializes a result enum followed by an int group handle; Write and Read use the same order, and
 * both fields are fixed-size, so no length checks are involved.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvGroupIdResult IDL definition 
    /// </summary>
    public class SDRSvGroupIdResult_1 : ISdrElem {

        public SDRSvResult result;

        public int groupHdl;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);
            aWriter.WriteInt(groupHdl);
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));
            groupHdl = aReader.ReadInt();
        }
    } // SDRSvGroupIdResult_1
}
