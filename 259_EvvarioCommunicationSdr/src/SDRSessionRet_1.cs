/*
 * Carries a result code followed by one session record. Write needs session to be non-null, and
 * Read replaces it with a freshly read SDRSession_1.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRSessionRet_1 : ISdrElem
{
    public SDRUserResult result = 0;
    public SDRSession_1 session = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteEnum(this.result);
        this.session.Write(aWriter);
    }

    public void Read(SdrReader aReader)
    {
        this.result = (SDRUserResult)aReader.ReadEnum(typeof(SDRUserResult));
        this.session = new SDRSession_1();
        this.session.Read(aReader);
    }
}
}
