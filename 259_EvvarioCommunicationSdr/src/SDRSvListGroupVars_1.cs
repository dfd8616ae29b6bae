/*
 * Serializes an int group handle followed by a ushort lastKnownIdx, in that order on both sides;
 * both fields are fixed-size, so Write and Read need no length checks.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvListGroupVars IDL definition 
    /// </summary>
    public class SDRSvListGroupVars_1 : ISdrElem {

        public int groupHdl;

        public ushort lastKnownIdx;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteInt(groupHdl);
            aWriter.WriteUShort(lastKnownIdx);
        }

        public void Read(SdrReader aReader) {
            groupHdl = aReader.ReadInt();
            lastKnownIdx = aReader.ReadUShort();
        }
    } // SDRSvListGroupVars_1
}
