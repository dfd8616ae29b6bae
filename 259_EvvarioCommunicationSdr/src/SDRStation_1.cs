/*
 * Identifies a station by an integer address plus a local flag, address first. It is nested inside
 * login requests and sessions.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRStation_1 : ISdrElem
{
    public int addr = 0;
    public bool isLocal = false;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteInt(this.addr);
        aWriter.WriteBool(this.isLocal);
    }

    public void Read(SdrReader aReader)
    {
        this.addr = aReader.ReadInt();
        this.isLocal = aReader.ReadBool();
    }
}
}
