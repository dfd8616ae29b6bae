/*
 * Returns a result code and five session limits as ints, in the order local write, remote write,
 * total, local and remote. Because all five are ints, swapping two in Write or Read would not fail
 * but would put values in the wrong fields.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRUserConfigRet_1 : ISdrElem
{
    public SDRUserResult result = 0;
    public int maxLocalWriteSessions = 0;
    public int maxRemoteWriteSessions = 0;
    public int maxSessions = 0;
    public int maxLocalSessions = 0;
    public int maxRemoteSessions = 0;

    public void Write(SdrWriter aWriter)
    {
        // The result enum always precedes the limits, so a reader can check it before using the
        // numbers.
        aWriter.WriteEnum(this.result);
        aWriter.WriteInt(this.maxLocalWriteSessions);
        aWriter.WriteInt(this.maxRemoteWriteSessions);
        aWriter.WriteInt(this.maxSessions);
        aWriter.WriteInt(this.maxLocalSessions);
        aWriter.WriteInt(this.maxRemoteSessions);
    }

    public void Read(SdrReader aReader)
    {
        this.result = (SDRUserResult)aReader.ReadEnum(typeof(SDRUserResult));
        this.maxLocalWriteSessions = aReader.ReadInt();
        this.maxRemoteWriteSessions = aReader.ReadInt();
        this.maxSessions = aReader.ReadInt();
        this.maxLocalSessions = aReader.ReadInt();
        this.maxRemoteSessions = aReader.ReadInt();
    }
}
}
