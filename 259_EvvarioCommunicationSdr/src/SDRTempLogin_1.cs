/*
 * Login variant that sends a whole SDRUser_1 record in place of name and password, followed by the
 * same three flags and address as SDRLogin_1. The user record, including its nested attributes,
 * comes first on the wire.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRTempLogin_1 : ISdrElem
{
    public SDRUser_1 user = null;
    public bool localLevel = false;
    public bool writeAccess = false;
    public bool force = false;
    public int addr = 0;

    public void Write(SdrWriter aWriter)
    {
        // user must be non-null before Write. Read always replaces it with a new instance.
        this.user.Write(aWriter);
        aWriter.WriteBool(this.localLevel);
        aWriter.WriteBool(this.writeAccess);
        aWriter.WriteBool(this.force);
        aWriter.WriteInt(this.addr);
    }

    public void Read(SdrReader aReader)
    {
        this.user = new SDRUser_1();
        this.user.Read(aReader);
        this.localLevel = aReader.ReadBool();
        this.writeAccess = aReader.ReadBool();
        this.force = aReader.ReadBool();
        this.addr = aReader.ReadInt();
    }
}
}
