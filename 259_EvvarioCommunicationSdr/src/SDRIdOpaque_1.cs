/*
 * Pairs a login id with a password byte array and writes or reads them in that order, id first.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRIdOpaque_1 : ISdrElem
{
    public const int cMaxLen_password = 32;

    public int loginID = 0;
    public byte[] password = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteInt(this.loginID);
        // The password length limit passed here is cSDRAadPwdLen, which is 32.
        aWriter.WriteVLenOpaque(this.password, cSDRAadPwdLenClass.cSDRAadPwdLen);
    }

    public void Read(SdrReader aReader)
    {
        this.loginID = aReader.ReadInt();
        this.password = aReader.ReadVLenOpaque(cSDRAadPwdLenClass.cSDRAadPwdLen);
    }
}
}
