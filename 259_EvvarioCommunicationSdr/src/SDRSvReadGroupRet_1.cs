/*
 * Serializes a result enum followed by a ushort nrChangedGroupVars, in that order on both sides;
 * as a ushort the count ranges from 0 to 65535, and no length check applies.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvReadGroupRet IDL definition 
    /// </summary>
    public class SDRSvReadGroupRet_1 : ISdrElem {

        public SDRSvResult result;

        public ushort nrChangedGroupVars;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);
            aWriter.WriteUShort(nrChangedGroupVars);
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));
            nrChangedGroupVars = aReader.ReadUShort();
        }
    } // SDRSvReadGroupRet_1
}
