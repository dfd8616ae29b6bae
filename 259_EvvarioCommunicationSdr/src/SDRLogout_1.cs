/*
 * Sends a login id together with a user attribute set. attrs must be set before Write, and Read
 * always builds a new one.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRLogout_1 : ISdrElem
{
    public int loginID = 0;
    public SDRUserAttrs_1 attrs = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteInt(this.loginID);
        this.attrs.Write(aWriter);
    }

    public void Read(SdrReader aReader)
    {
        this.loginID = aReader.ReadInt();
        this.attrs = new SDRUserAttrs_1();
        this.attrs.Read(aReader);
    }
}
}
