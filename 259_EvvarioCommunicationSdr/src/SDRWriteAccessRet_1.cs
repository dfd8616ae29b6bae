/*
 * Returns a result code with counts of local and remote sessions, written and read in that order.
 * The two counts are both ints, so their order in Write and Read must match exactly.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRWriteAccessRet_1 : ISdrElem
{
    public SDRUserResult result = 0;
    public int localSessionCount = 0;
    public int remoteSessionCount = 0;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteEnum(this.result);
        aWriter.WriteInt(this.localSessionCount);
        aWriter.WriteInt(this.remoteSessionCount);
    }

    public void Read(SdrReader aReader)
    {
        this.result = (SDRUserResult)aReader.ReadEnum(typeof(SDRUserResult));
        this.localSessionCount = aReader.ReadInt();
        this.remoteSessionCount = aReader.ReadInt();
    }
}
}
