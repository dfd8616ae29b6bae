/*
 * Describes one login request: request id, user name, originating station, a level and two access
 * flags. Write and Read walk the fields in the same order, with the station record serialized
 * inline between name and level.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRLoginRequest_1 : ISdrElem
{
    public int requestID = 0;
    public string name = null;
    public SDRStation_1 station = null;
    public int level = 0;
    public bool writeAccess = false;
    public bool force = false;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteInt(this.requestID);
        aWriter.WriteString(this.name, cSDRAadUserLenClass.cSDRAadUserLen);
        // station must be non-null here, while Read always builds a fresh SDRStation_1 instead of
        // reusing an existing one.
        this.station.Write(aWriter);
        aWriter.WriteInt(this.level);
        aWriter.WriteBool(this.writeAccess);
        aWriter.WriteBool(this.force);
    }

    public void Read(SdrReader aReader)
    {
        this.requestID = aReader.ReadInt();
        this.name = aReader.ReadString(cSDRAadUserLenClass.cSDRAadUserLen);
        this.station = new SDRStation_1();
        this.station.Read(aReader);
        this.level = aReader.ReadInt();
        this.writeAccess = aReader.ReadBool();
        this.force = aReader.ReadBool();
    }
}
}
