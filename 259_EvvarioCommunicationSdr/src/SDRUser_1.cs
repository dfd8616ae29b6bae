/*
 * Full user record made of name, password bytes, local and remote levels, a deletable flag and a
 * nested attribute set, serialized in that order. It is embedded in SDRIdUser_1, SDRTempLogin_1
 * and SDRUserRet_1, so changing its layout changes all three messages.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRUser_1 : ISdrElem
{
    public const int cMaxLen_password = 32;

    public string name = null;
    public byte[] password = null;
    public int localLevel = 0;
    public int remoteLevel = 0;
    public bool deletable = false;
    public SDRUserAttrs_1 attrs = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteString(this.name, cSDRAadUserLenClass.cSDRAadUserLen);
        aWriter.WriteVLenOpaque(this.password, cSDRAadPwdLenClass.cSDRAadPwdLen);
        aWriter.WriteInt(this.localLevel);
        aWriter.WriteInt(this.remoteLevel);
        aWriter.WriteBool(this.deletable);
        // attrs must be set before Write. Read always creates a new SDRUserAttrs_1, so any attrs
        // assigned beforehand is replaced.
        this.attrs.Write(aWriter);
    }

    public void Read(SdrReader aReader)
    {
        this.name = aReader.ReadString(cSDRAadUserLenClass.cSDRAadUserLen);
        this.password = aReader.ReadVLenOpaque(cSDRAadPwdLenClass.cSDRAadPwdLen);
        this.localLevel = aReader.ReadInt();
        this.remoteLevel = aReader.ReadInt();
        this.deletable = aReader.ReadBool();
        this.attrs = new SDRUserAttrs_1();
        this.attrs.Read(aReader);
    }
}
}
