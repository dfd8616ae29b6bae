/*
 * Serializes a batch reply as a master result enum, then an unsigned count of at most 14 per-drive
 * replies, each written with its own result and data.
 */
using System.Collections;
using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
    public class SDRCatReadDriveParamsOut_1 : ISdrElem
    {
        public const int cMaxLen_param = 14;

        public SDRCatResult masterResult;
        /// <summary>
        /// Every entry must be an SDRCatReadDriveParamOut_1, because Write's foreach casts each
        /// element to that type. Read always replaces the list with a new array of that type, sized
        /// to the decoded count.
        /// </summary>
        public IList param; /*SDRCatReadDriveParamOut_1*/

        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteEnum(masterResult);
            SdrBase.CheckVLength(param, cMaxLen_param);
            aWriter.WriteUInt((uint)param.Count);
            foreach (SDRCatReadDriveParamOut_1 elem in param)
            {
              elem.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader)
        {
            masterResult = (SDRCatResult)aReader.ReadEnum(typeof(SDRCatResult));
            uint len = aReader.ReadUInt();
            SdrBase.CheckLength(len, cMaxLen_param);
            param = new SDRCatReadDriveParamOut_1[len];
            for (uint i = 0; i < len; i++)
            {
              ((SDRCatReadDriveParamOut_1[])param)[i] = new SDRCatReadDriveParamOut_1();
              ((SDRCatReadDriveParamOut_1[])param)[i].Read(aReader);
            }
        }
    }

}
