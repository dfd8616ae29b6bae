/*
 * Holds a drive parameter read reply as a result enum followed by the nested result data, and Read
 * allocates a new data object before filling it.
 */
using Evvario.Communication.Sdr;


namespace Evvario.Communication.Sdr
{
    public class SDRCatReadDriveParamOut_1 : ISdrElem
    {
        public SDRCatResult result;
        public SDRCatDriveResultData_1 data;

        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteEnum(result);
            data.Write(aWriter);
        }

        public void Read(SdrReader aReader)
        {
            result = (SDRCatResult)aReader.ReadEnum(typeof(SDRCatResult));
            data = new SDRCatDriveResultData_1();
            data.Read(aReader);
        }
    }

}
