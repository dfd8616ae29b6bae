/*
 * Answers a login request with the login id, the request id it refers to and a granted flag,
 * serialized in that fixed order by both Write and Read.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRLoginAck_1 : ISdrElem
{
    public int loginID = 0;
    public int requestID = 0;
    public bool granted = false;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteInt(this.loginID);
        aWriter.WriteInt(this.requestID);
        aWriter.WriteBool(this.granted);
    }

    public void Read(SdrReader aReader)
    {
        this.loginID = aReader.ReadInt();
        this.requestID = aReader.ReadInt();
        this.granted = aReader.ReadBool();
    }
}
}
