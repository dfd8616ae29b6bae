/*
 * Wraps a single drive selection for a read request, and both directions hand off entirely to the
 * nested selection's own Write and Read.
 */
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
    public class SDRCatReadDriveParamIn_1 : ISdrElem
    {
        public SDRCatDriveSelection_1 drive;

        public void Write(SdrWriter aWriter)
        {
            drive.Write(aWriter);
        }

        public void Read(SdrReader aReader)
        {
            drive = new SDRCatDriveSelection_1();
            drive.Read(aReader);
        }
    }

}
