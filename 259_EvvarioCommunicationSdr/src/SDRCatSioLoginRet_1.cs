/*
 * Login reply carrying a result enum and an int cookie, with the result encoded first; Read must
 * follow the same order as Write to decode correctly.
 */
using Evvario.Communication.Sdr;


namespace Evvario.Communication.Sdr
{
    public class SDRCatSioLoginRet_1 : ISdrElem
    {
        public SDRCatResult result;
        public int cookie;
        
        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteEnum(result);
            aWriter.WriteInt(cookie);
        }

        public void Read(SdrReader aReader)
        {
            result = (SDRCatResult)aReader.ReadEnum(typeof(SDRCatResult));
            cookie = aReader.ReadInt();
        }
    }

}
