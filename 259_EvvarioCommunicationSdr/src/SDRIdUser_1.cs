/*
 * Pairs a login id with a full SDRUser_1 record. The id is written first and the nested user
 * handles the rest.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRIdUser_1 : ISdrElem
{
    public int loginID = 0;
    public SDRUser_1 user = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteInt(this.loginID);
        // user must be set before Write, because it is dereferenced here.
        this.user.Write(aWriter);
    }

    public void Read(SdrReader aReader)
    {
        this.loginID = aReader.ReadInt();
        this.user = new SDRUser_1();
        this.user.Read(aReader);
    }
}
}
