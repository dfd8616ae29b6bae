/*
 * Answers a login with a result code, a login status and a login id. The two enums come first and
 * then the id, in the same order for Write and Read.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRLoginRet_1 : ISdrElem
{
    public SDRUserResult result;
    public SDRUserLoginStatus status;
    public int loginID = 0;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteEnum(this.result);
        aWriter.WriteEnum(this.status);
        aWriter.WriteInt(this.loginID);
    }

    public void Read(SdrReader aReader)
    {
        this.result = (SDRUserResult)aReader.ReadEnum(typeof(SDRUserResult));
        this.status = (SDRUserLoginStatus)aReader.ReadEnum(typeof(SDRUserLoginStatus));
        this.loginID = aReader.ReadInt();
    }
}
}
