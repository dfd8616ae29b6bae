/*
 * Write request that pairs a drive selection with its parameter data, with the selection
 * serialized first; Read creates fresh nested objects in the same order and fills each one.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
    public class SDRCatWriteDriveParamIn_1 : ISdrElem
    {
        public SDRCatDriveSelection_1 drive;
        public SDRCatDriveParamData_1 data;

        public void Write(SdrWriter aWriter)
        {
            drive.Write(aWriter);
            data.Write(aWriter);
        }

        public void Read(SdrReader aReader)
        {
            drive = new SDRCatDriveSelection_1();
            drive.Read(aReader);
            data = new SDRCatDriveParamData_1();
            data.Read(aReader);
        }
    }

}
