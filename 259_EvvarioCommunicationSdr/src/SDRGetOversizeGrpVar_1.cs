/*
 * Writes and reads an int group handle then one ushort idxOfOversizeSovId, in the same fixed order
 * on both sides; both fields are fixed-size, so no length checks are involved.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRGetOversizeGrpVar IDL definition 
    /// </summary>
    public class SDRGetOversizeGrpVar_1 : ISdrElem {

        public int groupHdl;

        public ushort idxOfOversizeSovId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteInt(groupHdl);
            aWriter.WriteUShort(idxOfOversizeSovId);
        }

        public void Read(SdrReader aReader) {
            groupHdl = aReader.ReadInt();
            idxOfOversizeSovId = aReader.ReadUShort();
        }
    } // SDRGetOversizeGrpVar_1
}
