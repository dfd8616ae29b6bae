/*
 * Carries a result code followed by one full SDRUser_1. user must be set before Write, and Read
 * always creates a new one.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRUserRet_1 : ISdrElem
{
    public SDRUserResult result = 0;
    public SDRUser_1 user = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteEnum(this.result);
        this.user.Write(aWriter);
    }

    public void Read(SdrReader aReader)
    {
        this.result = (SDRUserResult)aReader.ReadEnum(typeof(SDRUserResult));
        this.user = new SDRUser_1();
        this.user.Read(aReader);
    }
}
}
