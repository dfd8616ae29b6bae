/*
 * Sends a single int cookie on its own, and Write and Read each handle only that one field.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
    public class SDRCatSioCookieParam_1 : ISdrElem
    {
        public int cookie;

        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteInt(cookie);
        }

        public void Read(SdrReader aReader)
        {
            cookie = aReader.ReadInt();
        }
    }

}
