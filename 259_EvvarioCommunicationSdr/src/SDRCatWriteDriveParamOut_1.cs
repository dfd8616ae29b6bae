/*
 * Reply to a drive parameter write as a result enum followed by the nested write-result data;
 * Write needs drive to be non-null, while Read always creates a new one.
 */
using Evvario.Communication.Sdr;


namespace Evvario.Communication.Sdr
{
    public class SDRCatWriteDriveParamOut_1 : ISdrElem
    {
        public SDRCatResult result;
        public SDRCatWriteDriveResultData_1 drive;
        
        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteEnum(result);
            drive.Write(aWriter);
        }

        public void Read(SdrReader aReader)
        {
            result = (SDRCatResult)aReader.ReadEnum(typeof(SDRCatResult));
            drive = new SDRCatWriteDriveResultData_1();
            drive.Read(aReader);
        }
    }

}
