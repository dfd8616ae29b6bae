/*
 * Wraps a single user name, sent as one string with the limit cSDRAadUserLen, 32. It is the
 * element type of SDRUserNameArrRet_1.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRUserName_1 : ISdrElem
{
    public string userName = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteString(this.userName, cSDRAadUserLenClass.cSDRAadUserLen);
    }

    public void Read(SdrReader aReader)
    {
        this.userName = aReader.ReadString(cSDRAadUserLenClass.cSDRAadUserLen);
    }
}
}
