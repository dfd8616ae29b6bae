/*
 * Pairs a login id with a user name string, written and read in the same order so both sides stay
 * in step.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRIdString_1 : ISdrElem
{
    public int loginID = 0;
    public string name = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteInt(this.loginID);
        // The name goes out with cSDRAadUserLen, 32, as its limit.
        aWriter.WriteString(this.name, cSDRAadUserLenClass.cSDRAadUserLen);
    }

    public void Read(SdrReader aReader)
    {
        this.loginID = aReader.ReadInt();
        this.name = aReader.ReadString(cSDRAadUserLenClass.cSDRAadUserLen);
    }
}
}
