/*
 * Pairs a user name with password bytes, name first. The name uses the user length limit and the
 * password uses the password limit, both 32.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRUserPassword_1 : ISdrElem
{
    public const int cMaxLen_password = 32;

    public string name = null;
    public byte[] password = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteString(this.name, cSDRAadUserLenClass.cSDRAadUserLen);
        // The password is sent as variable-length opaque bytes, not as a string.
        aWriter.WriteVLenOpaque(this.password, cSDRAadPwdLenClass.cSDRAadPwdLen);
    }

    public void Read(SdrReader aReader)
    {
        this.name = aReader.ReadString(cSDRAadUserLenClass.cSDRAadUserLen);
        this.password = aReader.ReadVLenOpaque(cSDRAadPwdLenClass.cSDRAadPwdLen);
    }
}
}
