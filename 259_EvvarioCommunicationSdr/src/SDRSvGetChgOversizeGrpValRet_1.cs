/*
 * Serializes a result enum, a nested SDRIecOversizeValue_1 and a ushort index in that order; the
 * index is read only after the nested value has consumed its own bytes, and Write needs value to
 * be non-null.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvGetChgOversizeGrpValRet IDL definition 
    /// </summary>
    public class SDRSvGetChgOversizeGrpValRet_1 : ISdrElem {

        public SDRSvResult result;

        public SDRIecOversizeValue_1 value;

        public ushort idxOfSovId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);
            value.Write(aWriter);
            aWriter.WriteUShort(idxOfSovId);
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            value = new SDRIecOversizeValue_1();
            value.Read(aReader);

            idxOfSovId = aReader.ReadUShort();
        }
    } // SDRSvGetChgOversizeGrpValRet_1
}
