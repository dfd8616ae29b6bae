/*
 * Carries the reply to a drive parameter set as a result enum, then a cookie, then the nested
 * drive result, written and read in that fixed order.
 */
using Evvario.Communication.Sdr;


namespace Evvario.Communication.Sdr
{
    public class SDRCatRWDriveParamSetOut_1 : ISdrElem
    {
        public SDRCatResult result;
        public int cookie;
        public SDRCatRWDriveParamSetResult_1 drive;
        
        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteEnum(result);
            aWriter.WriteInt(cookie);
            drive.Write(aWriter);
        }

        public void Read(SdrReader aReader)
        {
            result = (SDRCatResult)aReader.ReadEnum(typeof(SDRCatResult));
            cookie = aReader.ReadInt();
            // Read always allocates a new drive object, so any instance held before is replaced
            // rather than refilled.
            drive = new SDRCatRWDriveParamSetResult_1();
            drive.Read(aReader);
        }
    }

}
