/*
 * Start request holding three ints in the fixed wire order cookie, pos, bufferSize; reordering the
 * fields in either method would misalign decoding on the other side.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
    public class SDRCatSioStartParam_1 : ISdrElem
    {
        public int cookie;
        public int pos;
        public int bufferSize;

        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteInt(cookie);
            aWriter.WriteInt(pos);
            aWriter.WriteInt(bufferSize);
        }

        public void Read(SdrReader aReader)
        {
            cookie = aReader.ReadInt();
            pos = aReader.ReadInt();
            bufferSize = aReader.ReadInt();
        }
    }

}
