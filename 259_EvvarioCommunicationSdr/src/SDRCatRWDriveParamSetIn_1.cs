/*
 * Serializes a drive parameter set request as the nested drive data followed by an int cookie, and
 * Read consumes the fields in the same order that Write emits them.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
    public class SDRCatRWDriveParamSetIn_1 : ISdrElem
    {
        public SDRCatRWDriveParamSetData_1 drive;
        public int cookie;

        public void Write(SdrWriter aWriter)
        {
            drive.Write(aWriter);
            aWriter.WriteInt(cookie);
        }

        public void Read(SdrReader aReader)
        {
            drive = new SDRCatRWDriveParamSetData_1();
            drive.Read(aReader);
            cookie = aReader.ReadInt();
        }
    }

}
