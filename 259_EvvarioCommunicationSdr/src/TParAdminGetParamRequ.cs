/*
 * Wire form of one parameter read request: index, subindex and size are written as fixed-width
 * unsigned integers, and Read takes them back in the same order.
 */
namespace Evvario.Communication.Sdr {
    public class TParAdminGetParamRequ : ISdrElem {
        public ushort index;
        public ushort subindex;
        public uint size;
        public void Write(SdrWriter aWriter) {
            aWriter.WriteUShort(this.index);
            aWriter.WriteUShort(this.subindex);
            aWriter.WriteUInt(this.size);
        }
        public void Read(SdrReader aReader) {
            this.index = aReader.ReadUShort();
            this.subindex = aReader.ReadUShort();
            this.size = aReader.ReadUInt();
        }
    }
}
