/*
 * Writes and reads an int group handle then a ushort lastGroupIndex, in that fixed order on both
 * sides; both fields are fixed-size, so no length checks are involved.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRGetChgBasicGrpVars IDL definition 
    /// </summary>
    public class SDRGetChgBasicGrpVars_1 : ISdrElem {

        public int groupHdl;

        public ushort lastGroupIndex;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteInt(groupHdl);
            aWriter.WriteUShort(lastGroupIndex);
        }

        public void Read(SdrReader aReader) {
            groupHdl = aReader.ReadInt();
            lastGroupIndex = aReader.ReadUShort();
        }
    } // SDRGetChgBasicGrpVars_1
}
