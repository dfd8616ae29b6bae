/*
 * Decoded reply to one parameter read: an error code enum followed by a variable-length byte array
 * of at most int.MaxValue bytes, written and read in the same order.
 */
namespace Evvario.Communication.Sdr {
    public class TParAdminGetParamResp : ISdrElem {
        public TParAdminParSvcErr errorCode;
        public byte[] value;
        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(errorCode);
            aWriter.WriteVLenOpaque(this.value, int.MaxValue);
        }
        public void Read(SdrReader aReader) {
            this.errorCode = ((TParAdminParSvcErr)(aReader.ReadEnum(typeof(TParAdminParSvcErr))));
            this.value = aReader.ReadVLenOpaque(int.MaxValue);
        }
    }
}
