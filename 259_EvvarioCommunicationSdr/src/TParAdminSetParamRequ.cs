/*
 * Wire form of one parameter write request: index and subindex as unsigned shorts, then the new
 * value as a variable-length byte array; Write and Read must keep this field order.
 */
namespace Evvario.Communication.Sdr {
    public class TParAdminSetParamRequ : ISdrElem {
        public ushort index;
        public ushort subindex;
        public byte[] value;
        public void Write(SdrWriter aWriter) {
            aWriter.WriteUShort(this.index);
            aWriter.WriteUShort(this.subindex);
            aWriter.WriteVLenOpaque(this.value, int.MaxValue);
        }
        public void Read(SdrReader aReader) {
            this.index = aReader.ReadUShort();
            this.subindex = aReader.ReadUShort();
            this.value = aReader.ReadVLenOpaque(int.MaxValue);
        }
    }
}
