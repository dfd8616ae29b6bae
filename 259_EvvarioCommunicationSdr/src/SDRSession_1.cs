/*
 * Describes one session: user name, station, a level and two flags. The station record is nested
 * between name and level in both Write and Read, so its own field order is part of this layout.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRSession_1 : ISdrElem
{
    public string name = null;
    public SDRStation_1 station = null;
    public int level = 0;
    public bool writeAccess = false;
    public bool overridden = false;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteString(this.name, cSDRAadUserLenClass.cSDRAadUserLen);
        // station must be set before Write, and Read creates a new SDRStation_1 each time.
        this.station.Write(aWriter);
        aWriter.WriteInt(this.level);
        aWriter.WriteBool(this.writeAccess);
        aWriter.WriteBool(this.overridden);
    }

    public void Read(SdrReader aReader)
    {
        this.name = aReader.ReadString(cSDRAadUserLenClass.cSDRAadUserLen);
        this.station = new SDRStation_1();
        this.station.Read(aReader);
        this.level = aReader.ReadInt();
        this.writeAccess = aReader.ReadBool();
        this.overridden = aReader.ReadBool();
    }
}
}
