/*
 * Login message carrying a user name, password bytes, three flags and an integer address, written
 * and read strictly in that order. Name and password use the shared user and password limits, both
 * 32.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRLogin_1 : ISdrElem
{
    /// <summary>
    /// This has the same value as cSDRAadPwdLen, which the password calls below pass as their
    /// limit.
    /// </summary>
    public const int cMaxLen_password = 32;

    public string name = null;
    public byte[] password = null;
    public bool localLevel = false;
    public bool writeAccess = false;
    public bool force = false;
    public int addr = 0;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteString(this.name, cSDRAadUserLenClass.cSDRAadUserLen);
        aWriter.WriteVLenOpaque(this.password, cSDRAadPwdLenClass.cSDRAadPwdLen);
        // The three booleans are separate values in the order localLevel, writeAccess, force.
        // Swapping two here without swapping them in Read would silently mix up the flags.
        aWriter.WriteBool(this.localLevel);
        aWriter.WriteBool(this.writeAccess);
        aWriter.WriteBool(this.force);
        aWriter.WriteInt(this.addr);
    }

    public void Read(SdrReader aReader)
    {
        this.name = aReader.ReadString(cSDRAadUserLenClass.cSDRAadUserLen);
        this.password = aReader.ReadVLenOpaque(cSDRAadPwdLenClass.cSDRAadPwdLen);
        this.localLevel = aReader.ReadBool();
        this.writeAccess = aReader.ReadBool();
        this.force = aReader.ReadBool();
        this.addr = aReader.ReadInt();
    }
}
}
