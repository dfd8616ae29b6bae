/*
 * Encodes a list of up to 14 drive selections as an unsigned count followed by each element, and
 * both directions check that same limit before any element is handled.
 */
using System.Collections;

namespace Evvario.Communication.Sdr
{
    public class SDRCatReadDriveParamsIn_1 : ISdrElem
    {
        public const int cMaxLen_drive = 14;

        public IList drive; /*SDRCatDriveSelection_1*/

        public void Write(SdrWriter aWriter)
        {
            SdrBase.CheckVLength(drive, cMaxLen_drive);
            aWriter.WriteUInt((uint)drive.Count);
            foreach (SDRCatDriveSelection_1 elem in drive)
            {
              elem.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader)
        {
            uint len = aReader.ReadUInt();
            SdrBase.CheckLength(len, cMaxLen_drive);
            // Read always stores an array here, whatever IList type was written. Every entry must
            // be an SDRCatDriveSelection_1, because the foreach in Write casts each element to
            // that type and throws on any other.
            drive = new SDRCatDriveSelection_1[len];
            for (uint i = 0; i < len; i++)
            {
              ((SDRCatDriveSelection_1[])drive)[i] = new SDRCatDriveSelection_1();
              ((SDRCatDriveSelection_1[])drive)[i].Read(aReader);
            }
        }
    }

}
